// Stand-in for UnityEngine.AudioSource (Unity engine): plays nothing, but records what was played.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Component
	{
		// Names of the clips played by any AudioSource (Play and PlayOneShot), oldest first; keeps the last 200.
		public static readonly List<string> PlayLog = new List<string>();

		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		bool playing;
		double playEnd;

		public bool isPlaying
		{
			get { return playing && Time.time < playEnd; }
		}

		public void Play()
		{
			if (clip == null)
			{
				return;
			}
			playing = true;
			playEnd = Time.time + clip.length / (pitch > 0f ? pitch : 1f);
			Log(clip);
		}

		public void Stop()
		{
			playing = false;
		}

		public void PlayOneShot(AudioClip oneShot, float volumeScale)
		{
			Log(oneShot);
		}

		public void PlayOneShot(AudioClip oneShot)
		{
			Log(oneShot);
		}

		static void Log(AudioClip played)
		{
			if (played == null)
			{
				return;
			}
			if (PlayLog.Count >= 200)
			{
				PlayLog.RemoveAt(0);
			}
			PlayLog.Add(played.name);
		}
	}
}
