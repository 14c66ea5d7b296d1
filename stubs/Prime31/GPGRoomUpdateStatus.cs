// Stand-in for the Prime31 Play Game Services real-time multiplayer room status code. The
// game only constructs it and passes it around; it is a class so `new` works.
namespace Prime31
{
	public class GPGRoomUpdateStatus
	{
	}
}
