// Stand-in for the Prime31 Play Game Services real-time multiplayer participant.
// The game reads participantId; displayName is kept for the later loopback room server.
namespace Prime31
{
	public class GPGMultiplayerParticipant
	{
		public string participantId = string.Empty;
		public string displayName = string.Empty;

		public GPGMultiplayerParticipant()
		{
		}

		public GPGMultiplayerParticipant(string id, string name)
		{
			participantId = id;
			displayName = name;
		}
	}
}
