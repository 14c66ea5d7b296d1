/*
 * Connects the multiplayer plugin's room and message events to static QuizScriptNetworking
 * handlers while this component lives: Awake subscribes and OnDestroy unsubscribes. The subscribed
 * flag keeps one component from attaching its handlers twice, and stops Unsubscribe from acting
 * before any Subscribe. The handlers are static, so each live listener adds its own copy, and with
 * two listeners every event reaches them twice.
 */
using UnityEngine;
using Prime31;

/// <summary>
/// Listens to the real-time multiplayer plugin's room and message events and hands them to
/// QuizScriptNetworking.
/// </summary>
public class GPGSMultiplayerCustomEventListener : MonoBehaviour
{
	/// <summary>
	/// Guards against double subscription: Subscribe sets it, Unsubscribe clears it.
	/// </summary>
	private bool subscribed;

	void Awake()
	{
		Subscribe();
	}

	void OnDestroy()
	{
		Unsubscribe();
	}

	private void Subscribe()
	{
		if (subscribed)
		{
			return;
		}
		subscribed = true;
		GPGMultiplayer.onRoomCreatedEvent += QuizScriptNetworking.NetworkingCreatedARoom;
		GPGMultiplayer.onJoinedRoomEvent += QuizScriptNetworking.NetworkingJoinedARoom;
		GPGMultiplayer.onRoomConnectingEvent += QuizScriptNetworking.NetworkingConnectaRoom;
		GPGMultiplayer.onRoomConnectedEvent += QuizScriptNetworking.NetworkingConnectedARoom;
		// The room-connected event gets two handlers, and they run in the order they are added
		// here.
		GPGMultiplayer.onRoomConnectedEvent += QuizScriptNetworking.onRoomConnectedEvent;
		GPGMultiplayer.onPeerLeftRoomEvent += QuizScriptNetworking.onDisconnectedOrLeftRoomEvent;
		GPGMultiplayer.onRealTimeMessageReceivedEvent += QuizScriptNetworking.onRealTimeMessageReceivedEvent;
	}

	private void Unsubscribe()
	{
		if (!subscribed)
		{
			return;
		}
		subscribed = false;
		GPGMultiplayer.onRoomCreatedEvent -= QuizScriptNetworking.NetworkingCreatedARoom;
		GPGMultiplayer.onJoinedRoomEvent -= QuizScriptNetworking.NetworkingJoinedARoom;
		GPGMultiplayer.onRoomConnectingEvent -= QuizScriptNetworking.NetworkingConnectaRoom;
		GPGMultiplayer.onRoomConnectedEvent -= QuizScriptNetworking.NetworkingConnectedARoom;
		GPGMultiplayer.onRoomConnectedEvent -= QuizScriptNetworking.onRoomConnectedEvent;
		GPGMultiplayer.onPeerLeftRoomEvent -= QuizScriptNetworking.onDisconnectedOrLeftRoomEvent;
		GPGMultiplayer.onRealTimeMessageReceivedEvent -= QuizScriptNetworking.onRealTimeMessageReceivedEvent;
	}
}
