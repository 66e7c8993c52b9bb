/*
 * Render queue constants. In Unity, higher queues draw later, so battle skills (3200) come after
 * battle objects (3100).
 */
using UnityEngine;

public static class RenderQueueNo
{
	public const int Building		= 100;
	
	public const int BattleObj		= 3100;
	public const int BattleSkill	= 3200;
}
