// Stand-in for UnityEngine.MonoBehaviour (Unity engine): a scripted component; the host calls its Awake/Start/Update/OnGUI messages.
using System;
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		public bool useGUILayout = true;

		internal bool started;
		internal Action startCall;
		internal Action updateCall;
		internal Action guiCall;
		internal Action<bool> pauseCall;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return UnityHost.StartCoroutine(this, routine);
		}

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}
}
