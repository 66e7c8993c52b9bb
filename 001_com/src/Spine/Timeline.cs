/*
 * Spine timeline contract: apply to a skeleton given the last and current time, an event list and
 * alpha.
 */
namespace Spine
{
	public interface Timeline
	  {
		void Apply (Skeleton skeleton, float lastTime, float time, ExposedList<Event> events, float alpha);
	  }
}
