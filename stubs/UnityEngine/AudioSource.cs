// Stand-in for UnityEngine.AudioSource (Unity engine): a sound player; there is no sound device here, so it records the name of each clip it is asked to play.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Component
	{
		// every clip played since the scene was built, in order
		public static readonly List<string> played = new List<string>();

		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;

		public void Play()
		{
			played.Add(clip == null ? "(no clip)" : clip.name);
		}

		public void Stop()
		{
		}

		public void PlayOneShot(AudioClip oneShot, float volumeScale)
		{
			played.Add(oneShot == null ? "(no clip)" : oneShot.name);
		}
	}
}
