/*
 * Sorting layer names for default and battle drawing, which Unity matches to layers by name.
 */
using UnityEngine;

public static class SortLayer 
{
	public const string DEFAULT 	= "Default";
	public const string BATTLE    	= "bg5";
	public const string BATTLE_SKILL_BG	= "bg3";
	public const string BATTLE_SKILL	= "bg1";
}
