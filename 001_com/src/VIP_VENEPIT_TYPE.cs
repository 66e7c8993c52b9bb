/// <summary>
/// Kinds pinned to explicit IDs, running consecutively from 2870 to 2886 and then taking 2888,
/// 3285, 3336 and 3337. 2887 is skipped, so no member maps to it, and casting that number gives an
/// unnamed value.
/// </summary>
public enum VIP_VENEPIT_TYPE
{
	DAY_ENERGY_CHANCE 		= 2870,
	DAY_MORALE_CHANCE 		= 2871,
	DAY_BATTLE_CHANCE 		= 2872,
	BATTLE_SKIP 			= 2873,
	CITY_DEV_PEOPLE 		= 2874,
	PLATINUM_PREMIUM 		= 2875,
	LAB_ADD 				= 2876,
	MISSION_ADD 			= 2877,
	HERO_TO_ADD 			= 2878,
	DAY_QUEST_REWARD_ADD 	= 2879,
	FRIEND_USE_ADD 			= 2880,
	DAY_GOLD 				= 2881,
	VISITOR_SCROLL 			= 2882,
	RUNE_BUY_BONUS 			= 2883,
	FREE_COMPLETE 			= 2884,
	SHIP_GRADE 				= 2885,
	DAY_FOOD 				= 2886,
	DAY_ENERGY  			= 2888,
	INCLUDE_VIP  			= 3285,
	VIP_LAB_MISSION			= 3336, // 캠페인 전략수행 미션
	MISSION_DAY_PLAY		= 3337, // 캠페인 토벌 미션
}
