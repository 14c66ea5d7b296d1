// Stand-in for the Prime31 Play Game Services real-time multiplayer room description. The
// game only constructs it and passes it around.
namespace Prime31
{
	public class GPGRoom
	{
	}
}
