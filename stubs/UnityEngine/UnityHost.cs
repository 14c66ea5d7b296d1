// Host side of the UnityEngine stand-in (no Unity counterpart): the scene registry, the fixed-step frame loop, taps and the back key.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class UnityHost
	{
		public static float FrameStep = 1f / 30f;

		// What the last frame's OnGUI drew, in order.
		public static List<DrawnItem> Drawn = new List<DrawnItem>();

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, double>> pendingDestroys = new List<KeyValuePair<Object, double>>();
		static readonly List<Vector2> queuedTaps = new List<Vector2>();
		static readonly List<Vector2> frameTaps = new List<Vector2>();
		static readonly Dictionary<Type, TypeInfo> typeInfos = new Dictionary<Type, TypeInfo>();
		static bool backQueued;
		static double clock;
		// time spent in the background (Pause), which only the real-time clock counts
		static double background;
		static long frame;
		internal static bool backThisFrame;
		internal static bool inFrame;

		sealed class TypeInfo
		{
			public MethodInfo awake, start, update, onGui, pause;
			public FieldInfo[] serialized;
		}

		public static void Reset()
		{
			for (int i = objects.Count - 1; i >= 0; i--)
			{
				objects[i].destroyed = true;
				foreach (Component c in objects[i].components)
				{
					c.destroyed = true;
				}
			}
			objects.Clear();
			behaviours.Clear();
			coroutines.Clear();
			pendingDestroys.Clear();
			queuedTaps.Clear();
			frameTaps.Clear();
			Drawn.Clear();
			Resources.loaded.Clear();
			backQueued = false;
			backThisFrame = false;
			inFrame = false;
			clock = 0;
			Time.time = 0f;
			Time.deltaTime = 0f;
			Time.realtimeSinceStartup = 0f;
			Application.quitRequested = false;
			AudioSource.played.Clear();
			background = 0;
			GUI.color = new Color(1f, 1f, 1f, 1f);
			PlayerPrefs.Unload();
		}

		public static void RunFrame()
		{
			frame++;
			clock += FrameStep;
			// Every frame lasts exactly FrameStep (1/30 s by default), unlike Unity, where
			// deltaTime is the measured length of the last frame.
			Time.deltaTime = FrameStep;
			Time.time = (float)clock;
			Time.realtimeSinceStartup = (float)(clock + background);
			frameTaps.Clear();
			frameTaps.AddRange(queuedTaps);
			queuedTaps.Clear();
			backThisFrame = backQueued;
			backQueued = false;
			inFrame = true;
			try
			{
				for (int i = 0; i < pendingDestroys.Count; i++)
				{
					if (pendingDestroys[i].Value <= clock + 1e-6)
					{
						Object target = pendingDestroys[i].Key;
						pendingDestroys.RemoveAt(i--);
						DestroyNow(target);
					}
				}
				int count = behaviours.Count;
				for (int i = 0; i < count; i++)
				{
					MonoBehaviour b = behaviours[i];
					if (!b.destroyed && !b.started)
					{
						b.started = true;
						b.startCall?.Invoke();
					}
					if (!b.destroyed)
					{
						b.updateCall?.Invoke();
					}
				}
				count = coroutines.Count;
				for (int i = 0; i < count; i++)
				{
					Coroutine c = coroutines[i];
					if (!c.done && !c.owner.destroyed && c.startedInFrame != frame)
					{
						c.Step(clock);
					}
				}
				coroutines.RemoveAll(c => c.done || c.owner.destroyed);
				Drawn.Clear();
				count = behaviours.Count;
				for (int i = 0; i < count; i++)
				{
					MonoBehaviour b = behaviours[i];
					if (!b.destroyed && b.started && b.guiCall != null)
					{
						// This runs once a frame. Unity may call OnGUI several times in a frame,
						// once for each GUI event such as layout and repaint.
						b.guiCall();
					}
				}
			}
			finally
			{
				frameTaps.Clear();
				backThisFrame = false;
				inFrame = false;
				behaviours.RemoveAll(b => b.destroyed);
				PlayerPrefs.Flush();
			}
		}

		public static void RunFrames(int n)
		{
			for (int i = 0; i < n; i++)
			{
				RunFrame();
			}
		}

		public static void QueueTap(float x, float y)
		{
			queuedTaps.Add(new Vector2(x, y));
		}

		public static void PressBack()
		{
			backQueued = true;
		}

		/// <summary>
		/// The app goes to the background (paused) or comes back; seconds (on coming back) is how
		/// long it was away, which the real-time clock counts as on a device.
		/// </summary>
		public static void Pause(bool paused, float seconds = 0f)
		{
			background += seconds;
			Time.realtimeSinceStartup = (float)(clock + background);
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (!b.destroyed && b.pauseCall != null)
				{
					b.pauseCall(paused);
				}
			}
			PlayerPrefs.Flush();
		}

		internal static void Register(GameObject go)
		{
			objects.Add(go);
		}

		internal static GameObject FindObject(string name)
		{
			foreach (GameObject go in objects)
			{
				if (!go.destroyed && go.name == name)
				{
					return go;
				}
			}
			return null;
		}

		// Fills null public GUIStyle and one-dimensional array fields as Unity's serializer would, then runs Awake.
		internal static void AttachBehaviour(MonoBehaviour b)
		{
			TypeInfo info = GetInfo(b.GetType());
			foreach (FieldInfo f in info.serialized)
			{
				if (f.GetValue(b) == null)
				{
					f.SetValue(b, f.FieldType.IsArray ? Array.CreateInstance(f.FieldType.GetElementType(), 0) : new GUIStyle());
				}
			}
			b.startCall = MakeCall(b, info.start);
			b.updateCall = MakeCall(b, info.update);
			b.guiCall = MakeCall(b, info.onGui);
			if (info.pause != null)
			{
				b.pauseCall = (Action<bool>)info.pause.CreateDelegate(typeof(Action<bool>), b);
			}
			behaviours.Add(b);
			MakeCall(b, info.awake)?.Invoke();
		}

		static Action MakeCall(MonoBehaviour b, MethodInfo m)
		{
			if (m == null)
			{
				return null;
			}
			if (m.ReturnType == typeof(void))
			{
				return (Action)m.CreateDelegate(typeof(Action), b);
			}
			Func<object> call = (Func<object>)Delegate.CreateDelegate(typeof(Func<object>), b, m, false);
			if (call == null)
			{
				return () => m.Invoke(b, null);
			}
			return () =>
			{
				if (call() is IEnumerator routine)
				{
					b.StartCoroutine(routine);
				}
			};
		}

		static TypeInfo GetInfo(Type type)
		{
			if (typeInfos.TryGetValue(type, out TypeInfo info))
			{
				return info;
			}
			info = new TypeInfo
			{
				awake = FindMethod(type, "Awake", Type.EmptyTypes),
				start = FindMethod(type, "Start", Type.EmptyTypes),
				update = FindMethod(type, "Update", Type.EmptyTypes),
				onGui = FindMethod(type, "OnGUI", Type.EmptyTypes),
				pause = FindMethod(type, "OnApplicationPause", new Type[] { typeof(bool) })
			};
			List<FieldInfo> fields = new List<FieldInfo>();
			foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				Type t = f.FieldType;
				bool array = t.IsArray && t.GetArrayRank() == 1 && !t.GetElementType().IsArray;
				if (!f.IsInitOnly && !f.IsNotSerialized && (t == typeof(GUIStyle) || array))
				{
					fields.Add(f);
				}
			}
			info.serialized = fields.ToArray();
			typeInfos[type] = info;
			return info;
		}

		static MethodInfo FindMethod(Type type, string name, Type[] parameters)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(name, flags, null, parameters, null);
				if (m != null)
				{
					return m;
				}
			}
			return null;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine(owner, routine);
			c.startedInFrame = inFrame ? frame : -1;
			if (c.Step(clock))
			{
				coroutines.Add(c);
			}
			return c;
		}

		internal static void DestroyLater(Object target, float delay)
		{
			if ((object)target != null)
			{
				pendingDestroys.Add(new KeyValuePair<Object, double>(target, clock + delay));
			}
		}

		internal static void DestroyNow(Object target)
		{
			if ((object)target == null || target.destroyed)
			{
				return;
			}
			if (target is GameObject go)
			{
				// Unity puts off destruction until after the current Update loop. Here the object
				// compares equal to null at once, and its children and components go with it.
				go.destroyed = true;
				foreach (Transform child in go.transform.children.ToArray())
				{
					DestroyNow(child.gameObject);
				}
				go.transform.parent = null;
				foreach (Component c in go.components)
				{
					c.destroyed = true;
				}
				objects.Remove(go);
			}
			else if (target is Transform t)
			{
				DestroyNow(t.gameObject);
			}
			else
			{
				target.destroyed = true;
				if (target is Component c && c.gameObject != null)
				{
					c.gameObject.components.Remove(c);
				}
			}
		}

		internal static void Record(Rect rect, string text, Texture texture, bool button)
		{
			Drawn.Add(new DrawnItem { rect = rect, text = text, texture = (object)texture == null ? null : texture.name, button = button });
		}

		internal static bool ConsumeTap(Rect rect)
		{
			for (int i = 0; i < frameTaps.Count; i++)
			{
				if (rect.Contains(frameTaps[i]))
				{
					frameTaps.RemoveAt(i);
					return true;
				}
			}
			return false;
		}
	}
}
