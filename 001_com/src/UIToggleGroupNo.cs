/// <summary>
/// Toggle group numbers where DropDown is 1 and Request through BattleHero run from 11 to 33 with
/// no gaps. Keep the values unique so that no two groups share a number.
/// </summary>
public enum UIToggleGroupNo
{
	DropDown		= 1,
	Request 		= 11,
	Research 		= 12,
	Prison 			= 13,
	Emblem1 		= 14,
	Emblem2 		= 15,
	Emblem3 		= 16,
	TacticItem 		= 17,
	DefenseHero 	= 18,
	HeroSearch 		= 19,
	HeroUnit 		= 20,
	HeroEquipSlot 	= 21,
	SortOrder 		= 22,
	Attendance 		= 23,
	HeroCollection 	= 24,
	WorldBossPart 	= 25,
	HeroSkillSlot 	= 26,
	BarracksSelect	= 27,
	HeroGridSelect	= 28,
	InventorySlot	= 29,
	LanguageSetting	= 30,
	HeroPickSelect	= 31,
	AttackPopup	= 32,
	BattleHero	= 33
}
