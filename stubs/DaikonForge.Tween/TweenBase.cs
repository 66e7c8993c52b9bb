// Replacement for DaikonForge Tween's base tween: state, callbacks and the frame step that
// TweenManager drives from the engine's Update with Time.deltaTime.
namespace DaikonForge.Tween
{
	public delegate void TweenCallback(TweenBase sender);

	public delegate float TweenEasingCallback(float time);

	public delegate void TweenAssignmentCallback<T>(T currentValue);

	public enum TweenState
	{
		Idle,
		Playing,
		Stopped
	}

	public enum TweenLoopType
	{
		None,
		Loop,
		PingPong
	}

	public abstract class TweenBase
	{
		/// <summary>Raised once the tween runs to its end (not on Stop).</summary>
		public event TweenCallback TweenCompleted;

		protected TweenCallback stoppedCallback;
		protected TweenCallback startedCallback;
		protected TweenCallback loopCompletedCallback;

		/// <summary>The group that steps this tween; null when TweenManager does.</summary>
		internal TweenGroup group;

		public TweenState State { get; protected set; }

		public string Name { get; set; }

		/// <summary>When true the callbacks are dropped once the tween has run to its end.</summary>
		public bool AutoCleanup { get; set; }

		/// <summary>Starts from the beginning unless already playing.</summary>
		public TweenBase Play() {
			if (State == TweenState.Playing) {
				return this;
			}
			Begin();
			if (group == null) {
				TweenManager.Instance.Register(this);
			}
			return this;
		}

		/// <summary>Stops a playing tween where it is and raises the stopped callback.</summary>
		public virtual void Stop() {
			if (State != TweenState.Playing) {
				return;
			}
			State = TweenState.Stopped;
			TweenManager.Instance.Unregister(this);
			if (stoppedCallback != null) {
				stoppedCallback(this);
			}
		}

		/// <summary>Jumps a playing tween to its end and completes it.</summary>
		public void FastForward() {
			if (State != TweenState.Playing) {
				return;
			}
			TweenManager.Instance.Unregister(this);
			Finish();
			Complete();
		}

		/// <summary>Stops without callbacks and goes back to the start.</summary>
		public virtual void Rewind() {
			TweenManager.Instance.Unregister(this);
			State = TweenState.Idle;
			Reset();
		}

		/// <summary>Stops without callbacks and drops every callback.</summary>
		public virtual void Release() {
			TweenManager.Instance.Unregister(this);
			State = TweenState.Stopped;
			stoppedCallback = null;
			startedCallback = null;
			loopCompletedCallback = null;
			TweenCompleted = null;
		}

		public TweenBase OnStopped(TweenCallback callback) {
			stoppedCallback = callback;
			return this;
		}

		public TweenBase OnStarted(TweenCallback callback) {
			startedCallback = callback;
			return this;
		}

		public TweenBase OnLoopCompleted(TweenCallback callback) {
			loopCompletedCallback = callback;
			return this;
		}

		/// <summary>Sets up the first step and raises the started callback.</summary>
		internal void Begin() {
			State = TweenState.Playing;
			Reset();
			Start();
			if (startedCallback != null) {
				startedCallback(this);
			}
		}

		/// <summary>Advances by deltaTime; false once the tween has ended.</summary>
		internal abstract bool Step(float deltaTime);

		protected abstract void Reset();

		/// <summary>Moves to the end state (FastForward then completes the tween).</summary>
		protected abstract void Finish();

		protected virtual void Start() {
		}

		protected void RaiseLoopCompleted() {
			if (loopCompletedCallback != null) {
				loopCompletedCallback(this);
			}
		}

		/// <summary>Ends the tween at its last step: completed, then stopped.</summary>
		internal void Complete() {
			State = TweenState.Stopped;
			if (TweenCompleted != null) {
				TweenCompleted(this);
			}
			if (stoppedCallback != null) {
				stoppedCallback(this);
			}
			if (AutoCleanup) {
				stoppedCallback = null;
				startedCallback = null;
				loopCompletedCallback = null;
				TweenCompleted = null;
			}
		}
	}
}
