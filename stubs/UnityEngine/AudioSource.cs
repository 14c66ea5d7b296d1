// Stand-in for UnityEngine.AudioSource (Unity engine): a sound player; there is no sound device here, so it plays nothing.
namespace UnityEngine
{
	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;

		public void Play()
		{
		}

		public void Stop()
		{
		}

		public void PlayOneShot(AudioClip oneShot, float volumeScale)
		{
		}
	}
}
