/*
 * Names skeleton bones as a closed set of EnumClass instances whose ids are the bone name strings.
 * Three arrays group the numbered variants of the idle, ready and sub effect bones.
 */
namespace com.evlalix.fsm {
	public class BoneId : EnumClass<BoneId> {
		BoneId(string id) : base(id) { }
		public static readonly BoneId
			ROOT = new BoneId("root"),
			BODY = new BoneId("body"),
			HEAD = new BoneId("head"),
			IDLE = new BoneId("idle_fx"),
			IDLE2 = new BoneId("idle_fx2"),
			IDLE3 = new BoneId("idle_fx3"),
			READY = new BoneId("ready_fx"),
			READY2 = new BoneId("ready_fx2"),
			READY3 = new BoneId("ready_fx3"),
			MOVE = new BoneId("move_fx"),
			SUB = new BoneId("sub_fx"),
			SUB2 = new BoneId("sub_fx2"),
			SUB3 = new BoneId("sub_fx3"),
			WEAPON = new BoneId("weapon_fx"),
			HAND_RIGHT = new BoneId("hand_r"),
			HAND_LEFT = new BoneId("hand_l");
		/// <summary>
		/// Each list holds the plain bone first and then its numbered variants 2 and 3, in that
		/// order.
		/// </summary>
		public static readonly BoneId[] IDLE_LIST = new BoneId[]{
				IDLE, IDLE2, IDLE3
		};
		public static readonly BoneId[] READY_LIST = new BoneId[]{
				READY, READY2, READY3
		};
		public static readonly BoneId[] SUB_LIST = new BoneId[]{
				SUB, SUB2, SUB3
		};
	}	// BoneId
}
