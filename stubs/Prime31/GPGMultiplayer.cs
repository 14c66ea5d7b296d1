// Stand-in for the Prime31 Play Game Services real-time multiplayer plugin (rooms and
// messages). For now compile-level only: there is no room, so nothing is sent and nobody
// is in it. Another developer will turn this into a loopback room server.
using System.Collections.Generic;

namespace Prime31
{
	public static class GPGMultiplayer
	{
		public const string LocalParticipantId = "local";

		public static void leaveRoom()
		{
		}

		public static void sendReliableRealtimeMessageToAll(byte[] data)
		{
		}

		public static void sendUnreliableRealtimeMessageToAll(byte[] data)
		{
		}

		public static List<GPGMultiplayerParticipant> getParticipants(bool includeSelf)
		{
			return new List<GPGMultiplayerParticipant>();
		}

		public static string getCurrentPlayerParticipantId()
		{
			return LocalParticipantId;
		}

		public static void createRoomProgrammatically(int minAutoMatchPlayers, int maxAutoMatchPlayers, int variant, int exclusiveBitMask)
		{
		}
	}
}
