/*
 * Sorting order values Building 1, Battle 3, BattleSkill 10 and Popup 20; within a layer, higher
 * values draw on top.
 */
using UnityEngine;

public static class SortingOrder 
{
	public const int Building = 1;
	public const int Battle = 3;
	public const int BattleSkill = 10;
	public const int Popup = 20;
}
