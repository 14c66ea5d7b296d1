// Stand-in for UnityEngine.AudioClip (Unity engine): a sound asset; only its name and length in seconds.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length;

		public AudioClip()
		{
		}

		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}
}
