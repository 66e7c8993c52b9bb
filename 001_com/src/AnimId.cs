/*
 * Defines the fixed set of animation ids as static instances of an EnumClass, each built from a
 * clip name string. AttackState, for example, passes SKILL_ATTACK.ToString() to a skeleton's
 * IsExistAnim check. The private constructor keeps new ids from being made outside this class.
 */
using UnityEngine;

public class AnimId: EnumClass<AnimId>{
	private AnimId(string id): base(id){}
	public static readonly AnimId IDLE = new AnimId("idle");
	public static readonly AnimId SKILL = new AnimId("skill");
	public static readonly AnimId ATTACK = new AnimId("attack");
	public static readonly AnimId ATTACKED = new AnimId("attacked");
	public static readonly AnimId VICTORY = new AnimId("victory");
	public static readonly AnimId DIE = new AnimId("die");
	public static readonly AnimId INTRO = new AnimId("intro");
	public static readonly AnimId SKILL_ATTACK = new AnimId("skill_attack");
	public static readonly AnimId IN = new AnimId("in");
	public static readonly AnimId MOVE = new AnimId("move");
	public static readonly AnimId PASSIVE_1 = new AnimId("passive1");
	public static readonly AnimId PASSIVE_2 = new AnimId("passive2");
	public static readonly AnimId PASSIVE_3 = new AnimId("passive3");
	public static readonly AnimId PASSIVE_4 = new AnimId("passive4");
	public static readonly AnimId DODGE = new AnimId("dodge");
}
