// Stand-in for UnityEngine.WaitForSeconds (Unity engine): a coroutine yield that resumes after some seconds of the host clock.
namespace UnityEngine
{
	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
