// Stand-in for the Unity engine's coroutine types: what a coroutine can yield and the running coroutine
// itself; EngineLoop resumes them each frame.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForFixedUpdate : YieldInstruction { }

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; } = true;
		/// <summary>Raised when the operation is done.</summary>
		public event System.Action<AsyncOperation> completed;
		internal void Complete() { isDone = true; completed?.Invoke(this); }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal readonly string methodName;
		internal bool done, atEndOfFrame;
		object waitingFor;
		float wakeAt;
		int waitFrame;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			this.owner = owner;
			this.methodName = methodName;
			stack.Push(routine);
		}

		internal bool Runs(IEnumerator routine) { return stack.Contains(routine); }

		internal void Wait(object instruction)
		{
			waitingFor = instruction;
			waitFrame = Time.frameCount;
			if (instruction is WaitForSeconds s) wakeAt = Time.time + s.seconds;
			else if (instruction is WaitForEndOfFrame) atEndOfFrame = true;
		}

		/// <summary>Whether what it waits for is over, so it resumes this frame.</summary>
		internal bool Ready()
		{
			object w = waitingFor;
			if (waitFrame == Time.frameCount && !(w is WaitForEndOfFrame)) return false;
			if (w is WaitForSeconds) return Time.time >= wakeAt;
			if (w is Coroutine other) return other.done;
			if (w is AsyncOperation op) return op.isDone;
			return true;
		}
	}
}
