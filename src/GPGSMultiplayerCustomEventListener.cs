using UnityEngine;

/// <summary>
/// Listener for the real-time multiplayer plugin's room events. Empty for now: the room
/// wiring to QuizScriptNetworking comes with the loopback room server.
/// </summary>
public class GPGSMultiplayerCustomEventListener : MonoBehaviour
{
}
