// Stand-in for the Prime31 Play Game Services real-time multiplayer plugin (rooms and
// messages). Instead of Google's servers, two game processes on this machine meet over
// loopback: createRoomProgrammatically goes to 127.0.0.1 on the port in the setting `port`
// (environment variable QUIZ_MULTIPLAYER_PORT). The first process finds nobody there and
// waits (its room is created); the second finds it and joins; then both rooms are connected.
// Messages sent to all reach the other process, and leaveRoom (or the other process ending)
// tells the other side. No matchmaking rules, accounts or internet.
// The plugin calls the game's listeners on the main thread, from its manager object's Update;
// here the socket thread queues each event and a manager object, made with the first room,
// raises them in its Update.
// The game picks host and client by comparing participantId.GetHashCode() on both sides. On
// the device every process hashes a string alike; .NET seeds the hash per process. So each
// side names the two players so that its own comparison makes the waiting process the host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Prime31
{
	public static class GPGMultiplayer
	{
		public const int DefaultPort = 47583;

		// Setting: the loopback port the two processes meet on.
		public static int port = ReadPort();

		// Events the game's listener subscribes to.
		public static event Action<GPGRoom, GPGRoomUpdateStatus> onRoomCreatedEvent;
		public static event Action<GPGRoom, GPGRoomUpdateStatus> onJoinedRoomEvent;
		public static event Action<GPGRoom> onRoomConnectingEvent;
		public static event Action<GPGRoom, GPGRoomUpdateStatus> onRoomConnectedEvent;
		public static event Action onPeerLeftRoomEvent;
		public static event Action<string, byte[]> onRealTimeMessageReceivedEvent;	// sender, message

		static readonly object gate = new object();
		// the room this process is in (null when none), and its sockets
		static object room;
		static TcpListener listener;
		static TcpClient peer;
		// events from the socket thread, each with the room it belongs to
		static readonly Queue<KeyValuePair<object, Action>> pending = new Queue<KeyValuePair<object, Action>>();
		static UnityEngine.GameObject manager;

		// the players, as the main thread sees them
		static string selfId = string.Empty;
		static string otherId = string.Empty;
		static bool otherPresent;

		static int ReadPort()
		{
			int value;
			if (int.TryParse(Environment.GetEnvironmentVariable("QUIZ_MULTIPLAYER_PORT"), out value))
			{
				return value;
			}
			return DefaultPort;
		}

		public static void createRoomProgrammatically(int minAutoMatchPlayers, int maxAutoMatchPlayers, int variant, int exclusiveBitMask)
		{
			leaveRoom();
			if (manager == null)
			{
				manager = new UnityEngine.GameObject("GPGMultiplayerManager");
				manager.AddComponent<Manager>();
			}
			object token = new object();
			lock (gate)
			{
				room = token;
			}
			Thread thread = new Thread(() => RunRoom(token));
			thread.IsBackground = true;
			thread.Start();
		}

		public static void leaveRoom()
		{
			lock (gate)
			{
				if (room == null)
				{
					return;
				}
				room = null;
				if (listener != null)
				{
					listener.Stop();
					listener = null;
				}
				if (peer != null)
				{
					peer.Close();
					peer = null;
				}
			}
			selfId = string.Empty;
			otherId = string.Empty;
			otherPresent = false;
		}

		public static void sendReliableRealtimeMessageToAll(byte[] data)
		{
			Send(data);
		}

		public static void sendUnreliableRealtimeMessageToAll(byte[] data)
		{
			Send(data);
		}

		public static List<GPGMultiplayerParticipant> getParticipants(bool includeSelf)
		{
			List<GPGMultiplayerParticipant> players = new List<GPGMultiplayerParticipant>();
			if (includeSelf && selfId != string.Empty)
			{
				players.Add(new GPGMultiplayerParticipant(selfId));
			}
			if (otherPresent)
			{
				players.Add(new GPGMultiplayerParticipant(otherId));
			}
			return players;
		}

		public static string getCurrentPlayerParticipantId()
		{
			return selfId;
		}

		sealed class Manager : UnityEngine.MonoBehaviour
		{
			void Update()
			{
				DeliverQueuedEvents();
			}
		}

		/// <summary>
		/// Raises, on the frame thread, the events that arrived since the last frame.
		/// </summary>
		static void DeliverQueuedEvents()
		{
			while (true)
			{
				Action next;
				lock (gate)
				{
					if (pending.Count == 0)
					{
						return;
					}
					KeyValuePair<object, Action> item = pending.Dequeue();
					if (item.Key != room)
					{
						continue;
					}
					next = item.Value;
				}
				next();
			}
		}

		static void Post(object token, Action raise)
		{
			lock (gate)
			{
				pending.Enqueue(new KeyValuePair<object, Action>(token, raise));
			}
		}

		static bool IsCurrent(object token)
		{
			lock (gate)
			{
				return room == token;
			}
		}

		// The socket thread: join the process already waiting on the port, or wait there for one.
		static void RunRoom(object token)
		{
			TcpClient client = null;
			bool waited = false;
			while (client == null && IsCurrent(token))
			{
				client = new TcpClient();
				try
				{
					client.Connect(IPAddress.Loopback, port);
					break;
				}
				catch (SocketException)
				{
					client.Close();
					client = null;
				}
				TcpListener waiting = new TcpListener(IPAddress.Loopback, port);
				try
				{
					waiting.Start();
				}
				catch (SocketException)
				{
					// another process took the port between the two tries: join it
					Thread.Sleep(50);
					continue;
				}
				lock (gate)
				{
					if (room != token)
					{
						waiting.Stop();
						return;
					}
					listener = waiting;
				}
				Post(token, () => Raise(onRoomCreatedEvent));
				try
				{
					client = waiting.AcceptTcpClient();
					waited = true;
				}
				catch (SocketException)
				{
					return;
				}
				catch (ObjectDisposedException)
				{
					return;
				}
				finally
				{
					waiting.Stop();
					lock (gate)
					{
						if (listener == waiting)
						{
							listener = null;
						}
					}
				}
			}
			if (client == null)
			{
				return;
			}
			client.NoDelay = true;
			lock (gate)
			{
				if (room != token)
				{
					client.Close();
					return;
				}
				peer = client;
			}
			Post(token, () => Connected(waited));
			Read(token, client);
		}

		static void Connected(bool waited)
		{
			// the waiting process is the host: its own id must hash higher on both sides
			string a = "player-a";
			string b = "player-b";
			bool aHigher = a.GetHashCode() > b.GetHashCode();
			selfId = waited == aHigher ? a : b;
			otherId = waited == aHigher ? b : a;
			otherPresent = true;
			if (!waited)
			{
				Raise(onJoinedRoomEvent);
			}
			if (onRoomConnectingEvent != null)
			{
				onRoomConnectingEvent(new GPGRoom());
			}
			Raise(onRoomConnectedEvent);
		}

		static void Raise(Action<GPGRoom, GPGRoomUpdateStatus> roomEvent)
		{
			if (roomEvent != null)
			{
				roomEvent(new GPGRoom(), new GPGRoomUpdateStatus());
			}
		}

		// Each message travels as its length (4 bytes, big-endian) and its bytes.
		static void Send(byte[] data)
		{
			TcpClient client;
			lock (gate)
			{
				client = peer;
			}
			if (client == null)
			{
				return;
			}
			byte[] frame = new byte[4 + data.Length];
			frame[0] = (byte)(data.Length >> 24);
			frame[1] = (byte)(data.Length >> 16);
			frame[2] = (byte)(data.Length >> 8);
			frame[3] = (byte)data.Length;
			Array.Copy(data, 0, frame, 4, data.Length);
			try
			{
				client.GetStream().Write(frame, 0, frame.Length);
			}
			catch (IOException)
			{
			}
			catch (ObjectDisposedException)
			{
			}
			catch (InvalidOperationException)
			{
			}
		}

		static void Read(object token, TcpClient client)
		{
			try
			{
				NetworkStream stream = client.GetStream();
				byte[] header = new byte[4];
				while (ReadFully(stream, header))
				{
					byte[] data = new byte[(header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3]];
					if (!ReadFully(stream, data))
					{
						break;
					}
					Post(token, () =>
					{
						if (onRealTimeMessageReceivedEvent != null)
						{
							onRealTimeMessageReceivedEvent(otherId, data);
						}
					});
				}
			}
			catch (IOException)
			{
			}
			catch (ObjectDisposedException)
			{
			}
			catch (InvalidOperationException)
			{
			}
			// the other process left the room or ended
			Post(token, () =>
			{
				otherPresent = false;
				if (onPeerLeftRoomEvent != null)
				{
					onPeerLeftRoomEvent();
				}
			});
		}

		static bool ReadFully(NetworkStream stream, byte[] buffer)
		{
			int done = 0;
			while (done < buffer.Length)
			{
				int n = stream.Read(buffer, done, buffer.Length - done);
				if (n <= 0)
				{
					return false;
				}
				done += n;
			}
			return true;
		}
	}
}
