// Stand-in for the Prime31 Play Game Services real-time multiplayer room description.
// The game only constructs it and passes it around; a room id is kept for the later
// loopback room server.
namespace Prime31
{
	public class GPGRoom
	{
		public string roomId = string.Empty;
	}
}
