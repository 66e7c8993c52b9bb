using UnityEngine;

// temporary defines(1차 도달 목표들)
public enum TrackCategory
{
	/// <summary>
	/// Ordinals are implicit, so Legacy entries stay in place to keep later values stable. Removing
	/// SUPPORTER would shift PORTAL and every member after it down by one, altering anything that
	/// stores or compares these values.
	/// </summary>
	QUEST			,
	FRIEND			,
	SUPPORTER		,	// Legacy.
	PORTAL			,
	LORD			,
	ITEM			,
	SHOP			,
	RUNE			,
    AP,
	HERO			,
	GOLD			,	
	FOOD			,
	BUILDING		,
	EQUIP			,
	ARMY			,
	PIONEER			,	// Legacy.
	PIONEER_DUNGEON	,	// Legacy.
	PRISON			,
	USER_INFO		,
	HARVEST			,
	HARVEST_PORTAL	,
	PRESENT			,
	BUILDING_DEVELOP,
	TIME_CUT		,
	DEVAN			,
    DUNGEON_BOSS,   // Legacy.
    DUNGEON_REFRESH,// Legacy.
	TAG				,
	SKILL_POINT     ,
	GEM,
	STAT,//스텟 추가의 이력을 남김으로 일기능
	RESOURCE,
	HERO_EVENT		,
	MISSION_INVADER	,
	TOWER,// 타워 클리어 보상 등과 관련된 log.
}
