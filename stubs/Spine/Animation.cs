// Replacement for the Spine runtime's animations: a named clip with a duration and its
// timelines, of which the event timeline fires the clip's events as playback passes their times.
using System;
using System.Collections.Generic;

namespace Spine
{
	/// <summary>An event of a clip and the time it fires at; e is null when there is none.</summary>
	public struct EventTime
	{
		public float time;
		public Event e;
	}

	public class Animation
	{
		public string name;
		ExposedList<Timeline> timelines;

		public string Name {
			get { return name; }
		}

		public ExposedList<Timeline> Timelines {
			get { return timelines; }
		}

		public float Duration { get; set; }

		public Animation(string name, ExposedList<Timeline> timelines, float duration) {
			if (name == null) throw new ArgumentNullException("name");
			this.name = name;
			this.timelines = timelines ?? new ExposedList<Timeline>();
			Duration = duration;
		}

		/// <summary>
		/// Poses the skeleton at time and collects the events between lastTime (exclusive) and
		/// time (inclusive). A looping clip wraps both times into one pass of its duration.
		/// </summary>
		public void Apply(Skeleton skeleton, float lastTime, float time, bool loop, ExposedList<Event> events) {
			if (loop && Duration != 0) {
				time %= Duration;
				if (lastTime > 0) {
					lastTime %= Duration;
				}
			}
			foreach (Timeline timeline in timelines) {
				timeline.Apply(skeleton, lastTime, time, events, 1);
			}
		}

		EventTimeline GetEventTimeline() {
			foreach (Timeline timeline in timelines) {
				if (timeline is EventTimeline) {
					return (EventTimeline)timeline;
				}
			}
			return null;
		}

		/// <summary>The first event of that name; an empty EventTime when the clip has none.</summary>
		public EventTime GetEvent(string eventName) {
			EventTimeline timeline = GetEventTimeline();
			if (timeline != null) {
				foreach (Event e in timeline.Events) {
					if (e.Data.Name == eventName) {
						return new EventTime { time = e.Time, e = e };
					}
				}
			}
			return new EventTime();
		}

		public int GetEventCount(string eventName) {
			EventTimeline timeline = GetEventTimeline();
			int count = 0;
			if (timeline != null) {
				foreach (Event e in timeline.Events) {
					if (e.Data.Name == eventName) {
						count++;
					}
				}
			}
			return count;
		}

		/// <summary>Adds an event to the clip, in time order.</summary>
		public void AddEvent(EventTime eventTime) {
			EventTimeline timeline = GetEventTimeline();
			if (timeline == null) {
				timeline = new EventTimeline();
				timelines.Add(timeline);
			}
			eventTime.e.Time = eventTime.time;
			timeline.Add(eventTime.e);
		}

		public override string ToString() {
			return name;
		}
	}

	/// <summary>The events of a clip, in time order.</summary>
	public class EventTimeline : Timeline
	{
		readonly List<Event> events = new List<Event>();

		public IList<Event> Events {
			get { return events; }
		}

		public int FrameCount {
			get { return events.Count; }
		}

		public void Add(Event e) {
			int i = events.Count;
			while (i > 0 && events[i - 1].Time > e.Time) {
				i--;
			}
			events.Insert(i, e);
		}

		/// <summary>
		/// Collects the events after lastTime up to time. When time is below lastTime the clip
		/// has wrapped round: the events to the end of the pass are collected, then from the
		/// start. A lastTime below zero takes events at time zero too.
		/// </summary>
		public void Apply(Skeleton skeleton, float lastTime, float time, ExposedList<Event> firedEvents, float alpha) {
			if (firedEvents == null) {
				return;
			}
			if (lastTime > time) {
				Apply(skeleton, lastTime, float.MaxValue, firedEvents, alpha);
				lastTime = -1;
			}
			foreach (Event e in events) {
				if (e.Time > lastTime && e.Time <= time) {
					firedEvents.Add(e);
				}
			}
		}
	}
}
