// Stand-in for UnityEngine.Coroutine (Unity engine): a running IEnumerator the host steps once a frame.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		double resumeAt;
		Coroutine waitFor;
		internal bool done;
		internal long startedInFrame;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			stack.Push(routine);
		}

		// Runs until the next yield; returns false once the routine has finished.
		internal bool Step(double now)
		{
			while (stack.Count > 0)
			{
				if (now + 1e-6 < resumeAt || (waitFor != null && !waitFor.done))
				{
					return true;
				}
				waitFor = null;
				IEnumerator top = stack.Peek();
				if (!top.MoveNext())
				{
					stack.Pop();
					continue;
				}
				object current = top.Current;
				if (current is WaitForSeconds wait)
				{
					resumeAt = now + wait.seconds;
					return true;
				}
				if (current is IEnumerator nested)
				{
					stack.Push(nested);
					continue;
				}
				waitFor = current as Coroutine;
				return true;
			}
			done = true;
			return false;
		}
	}
}
