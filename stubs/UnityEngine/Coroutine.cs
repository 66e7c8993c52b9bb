// Stand-in for the Unity engine's coroutine types: what a coroutine can yield and the running coroutine
// itself; EngineLoop resumes them each frame.
using System;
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

	public sealed class WaitForSecondsRealtime : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSecondsRealtime(float time) { seconds = time; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForFixedUpdate : YieldInstruction { }

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public void Reset() { }
	}

	public sealed class WaitUntil : CustomYieldInstruction
	{
		readonly Func<bool> predicate;
		public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
		public override bool keepWaiting { get { return !predicate(); } }
	}

	public sealed class WaitWhile : CustomYieldInstruction
	{
		readonly Func<bool> predicate;
		public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
		public override bool keepWaiting { get { return predicate(); } }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; } = true;
		public float progress { get { return isDone ? 1f : 0f; } }
		public bool allowSceneActivation { get; set; } = true;
		public int priority { get; set; }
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
		bool realtime;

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
			if (instruction is WaitForSeconds s) { wakeAt = Time.time + s.seconds; realtime = false; }
			else if (instruction is WaitForSecondsRealtime r) { wakeAt = Time.unscaledTime + r.seconds; realtime = true; }
			else if (instruction is WaitForEndOfFrame) atEndOfFrame = true;
		}

		/// <summary>Whether what it waits for is over, so it resumes this frame.</summary>
		internal bool Ready()
		{
			object w = waitingFor;
			if (waitFrame == Time.frameCount && !(w is WaitForEndOfFrame)) return false;
			if (w is WaitForSeconds || w is WaitForSecondsRealtime) return (realtime ? Time.unscaledTime : Time.time) >= wakeAt;
			if (w is Coroutine other) return other.done;
			if (w is AsyncOperation op) return op.isDone;
			return true;
		}
	}
}
