// Replacement for the Spine runtime's AnimationState: plays clips on tracks, queues the next
// clip after a delay, advances each track's time by the (scaled) frame time, and raises the
// start, event, complete and end callbacks of the state and of each track entry.
using System;
using System.Text;

namespace Spine
{
	public delegate void StartEndDelegate(AnimationState state, int trackIndex);
	public delegate void EventDelegate(AnimationState state, int trackIndex, Event e);
	public delegate void CompleteDelegate(AnimationState state, int trackIndex, int loopCount);

	public class AnimationState
	{
		readonly SkeletonData data;
		readonly ExposedList<TrackEntry> tracks = new ExposedList<TrackEntry>();
		readonly ExposedList<Event> events = new ExposedList<Event>();

		public float TimeScale { get; set; }

		public SkeletonData Data {
			get { return data; }
		}

		public event StartEndDelegate Start;
		public event StartEndDelegate End;
		public event EventDelegate Event;
		public event CompleteDelegate Complete;

		public AnimationState(SkeletonData data) {
			if (data == null) throw new ArgumentNullException("data");
			this.data = data;
			TimeScale = 1;
		}

		/// <summary>Drops every handler of the state's own callbacks.</summary>
		public void ClearCallbacks() {
			Start = null;
			End = null;
			Event = null;
			Complete = null;
		}

		/// <summary>
		/// Advances every track. A queued entry takes over once the current one has played up to
		/// the queued entry's delay; a clip that doesn't loop is cleared once it has played out.
		/// </summary>
		public void Update(float delta) {
			delta *= TimeScale;
			for (int i = 0; i < tracks.Count; i++) {
				TrackEntry current = tracks[i];
				if (current == null) {
					continue;
				}
				current.Time += delta * current.TimeScale;
				TrackEntry next = current.next;
				if (next != null) {
					if (current.LastTime >= next.Delay) {
						next.Time = current.LastTime - next.Delay;
						SetCurrent(i, next);
					}
				} else if (!current.Loop && current.LastTime >= current.EndTime) {
					ClearTrack(i);
				}
			}
		}

		/// <summary>
		/// Poses the skeleton from every track and raises the events passed since the last apply,
		/// then the completion of a clip that reached its end (or another loop).
		/// </summary>
		public void Apply(Skeleton skeleton) {
			for (int i = 0; i < tracks.Count; i++) {
				TrackEntry current = tracks[i];
				if (current == null) {
					continue;
				}
				events.Clear();
				float time = current.Time;
				float lastTime = current.LastTime;
				float endTime = current.EndTime;
				bool loop = current.Loop;
				if (!loop && time > endTime) {
					time = endTime;
				}
				current.Animation.Apply(skeleton, lastTime, time, loop, events);
				foreach (Event e in events.ToArray()) {
					current.OnEvent(this, i, e);
					if (Event != null) {
						Event(this, i, e);
					}
				}
				if (tracks.Count <= i || tracks[i] != current) {
					continue;
				}
				bool completed = loop
					? endTime > 0 && (lastTime < 0 ? 0 : lastTime % endTime) > time % endTime
					: lastTime < endTime && time >= endTime;
				if (completed) {
					int count = endTime > 0 ? (int)(time / endTime) : 1;
					current.OnComplete(this, i, count);
					if (Complete != null) {
						Complete(this, i, count);
					}
				}
				if (tracks.Count > i && tracks[i] == current) {
					current.LastTime = current.Time;
				}
			}
		}

		public void ClearTracks() {
			for (int i = 0; i < tracks.Count; i++) {
				ClearTrack(i);
			}
			tracks.Clear();
		}

		public void ClearTrack(int trackIndex) {
			if (trackIndex >= tracks.Count) {
				return;
			}
			TrackEntry current = tracks[trackIndex];
			if (current == null) {
				return;
			}
			tracks[trackIndex] = null;
			current.OnEnd(this, trackIndex);
			if (End != null) {
				End(this, trackIndex);
			}
		}

		TrackEntry ExpandToIndex(int index) {
			while (tracks.Count <= index) {
				tracks.Add(null);
			}
			return tracks[index];
		}

		void SetCurrent(int index, TrackEntry entry) {
			TrackEntry current = ExpandToIndex(index);
			if (current != null) {
				tracks[index] = null;
				current.OnEnd(this, index);
				if (End != null) {
					End(this, index);
				}
			}
			tracks[index] = entry;
			entry.OnStart(this, index);
			if (Start != null) {
				Start(this, index);
			}
		}

		public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop) {
			return SetAnimation(trackIndex, FindAnimation(animationName), loop);
		}

		/// <summary>Replaces the track's clip at once, dropping whatever was queued after it.</summary>
		public TrackEntry SetAnimation(int trackIndex, Animation animation, bool loop) {
			TrackEntry entry = new TrackEntry(animation, loop);
			SetCurrent(trackIndex, entry);
			return entry;
		}

		public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay) {
			return AddAnimation(trackIndex, FindAnimation(animationName), loop, delay);
		}

		/// <summary>
		/// Queues a clip after the track's last one. A delay of zero or less counts from the end
		/// of that clip.
		/// </summary>
		public TrackEntry AddAnimation(int trackIndex, Animation animation, bool loop, float delay) {
			TrackEntry entry = new TrackEntry(animation, loop);
			TrackEntry last = ExpandToIndex(trackIndex);
			if (last != null) {
				while (last.next != null) {
					last = last.next;
				}
				last.next = entry;
			} else {
				tracks[trackIndex] = entry;
			}
			if (delay <= 0) {
				delay = last != null ? delay + last.EndTime : 0;
			}
			entry.Delay = delay;
			if (last == null) {
				entry.OnStart(this, trackIndex);
				if (Start != null) {
					Start(this, trackIndex);
				}
			}
			return entry;
		}

		/// <summary>The entry playing on the track, or null.</summary>
		public TrackEntry GetCurrent(int trackIndex) {
			return trackIndex < tracks.Count ? tracks[trackIndex] : null;
		}

		Animation FindAnimation(string animationName) {
			Animation animation = data.FindAnimation(animationName);
			if (animation == null) throw new ArgumentException("Animation not found: " + animationName);
			return animation;
		}

		public override string ToString() {
			StringBuilder buffer = new StringBuilder();
			foreach (TrackEntry entry in tracks) {
				if (entry == null) continue;
				if (buffer.Length > 0) buffer.Append(", ");
				buffer.Append(entry);
			}
			return buffer.Length == 0 ? "<none>" : buffer.ToString();
		}
	}

	/// <summary>One clip playing (or queued) on a track, with its own time and callbacks.</summary>
	public class TrackEntry
	{
		internal TrackEntry next;

		public Animation Animation { get; private set; }
		public bool Loop { get; set; }
		public float Delay { get; set; }
		public float Time { get; set; }
		public float LastTime { get; set; }
		public float EndTime { get; set; }
		public float TimeScale { get; set; }

		public event StartEndDelegate Start;
		public event StartEndDelegate End;
		public event EventDelegate Event;
		public event CompleteDelegate Complete;

		internal TrackEntry(Animation animation, bool loop) {
			Animation = animation;
			Loop = loop;
			EndTime = animation.Duration;
			LastTime = -1;
			TimeScale = 1;
		}

		internal void OnStart(AnimationState state, int index) {
			if (Start != null) Start(state, index);
		}

		internal void OnEnd(AnimationState state, int index) {
			if (End != null) End(state, index);
		}

		internal void OnEvent(AnimationState state, int index, Event e) {
			if (Event != null) Event(state, index, e);
		}

		internal void OnComplete(AnimationState state, int index, int loopCount) {
			if (Complete != null) Complete(state, index, loopCount);
		}

		public override string ToString() {
			return Animation == null ? "<none>" : Animation.Name;
		}
	}
}
