// Stand-in for the Prime31 Play Game Services real-time multiplayer participant: a player in
// the room. The game reads participantId.
namespace Prime31
{
	public class GPGMultiplayerParticipant
	{
		public string participantId = string.Empty;

		public GPGMultiplayerParticipant(string id)
		{
			participantId = id;
		}
	}
}
