/*
 * Animation event names as lowercase strings covering ready, move, hit, sub, forward and backward
 * start and end, sound and pre-hit events. Names and values mostly match, but the BACKWARD
 * constants hold back_start and back_end, and PRE_HIT holds prehit without an underscore, so
 * compare against the values. C# string equality is case-sensitive by default, so casing matters.
 */
using UnityEngine;

namespace com.evlalix.fsm
{
    public static class AnimEventId
    {
		public const string READY			= "ready";
		public const string READY2			= "ready2";
		public const string READY3			= "ready3";
        public const string MOVE            = "move";
        public const string HIT             = "hit";
		public const string SUB				= "sub";
		public const string SUB2			= "sub2";
		public const string SUB3			= "sub3";
        public const string FORWARD_START   = "forward_start";
        public const string FORWARD_END     = "forward_end";
        public const string BACKWARD_START  = "back_start";
        public const string BACKWARD_END    = "back_end";
		public const string READY_SOUND		= "ready_sound";
		public const string MOVE_SOUND		= "move_sound";
		public const string HIT_SOUND		= "hit_sound";
		public const string PRE_HIT			= "prehit";
    }
}
