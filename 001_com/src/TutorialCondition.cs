/// <summary>
/// String keys naming tutorial conditions, each a constant with a C_ prefix. Many come in opposite
/// pairs, such as LOCAL_TAG and NO_LOCAL_TAG, POPUP_EXIST and POPUP_NOT_EXIST, ITEM_OVER and
/// ITEM_UNDER, or MAIL_EMPTY and MAIL_NOT_EMPTY. Because they are const, their values are compiled
/// into every assembly that uses them, so changing a string means rebuilding those assemblies too.
/// Field names don't always echo their strings: OPTION holds C_Quarter, OBJECT holds C_ObjExist,
/// LORD_LEVEL holds C_LordLvAbove and ENEMYHERO_CONDITION holds C_EnemyCondition, so search by
/// value when matching data.
/// </summary>
public static class TutorialCondition {
	public const string IS_NOT_SAVE_TAG 			= "C_IsNotSaveTag";
	public const string OBJECT 			  			= "C_ObjExist";
	public const string LOCAL_TAG 			  		= "C_LocalTag";
	public const string NO_LOCAL_TAG 			  	= "C_NoLocalTag";
	public const string START 			  			= "C_Start";
	public const string LORD_LEVEL 		  			= "C_LordLvAbove";
	public const string READY_CHAPTER 	  			= "C_ReadyChapter";
	public const string END_CHAPTER 	 			= "C_EndChapter";
	public const string MAIN_QUEST_END 	 			= "C_MainQuestEnd";
	public const string POPUP_EXIST 	 			= "C_PopupExist";
	public const string POPUP_NOT_EXIST  			= "C_PopupNotExist";
	public const string BATTLE_TURN 	 			= "C_BattleTurn";
	public const string BATTLE_TURN_OVER 	 		= "C_BattleTurnOver";
	public const string BATTLE_CONTINUED 	 		= "C_BattleContinued";
	public const string OPTION 		  				= "C_Quarter";
	public const string STAGE_CLEAR 	  			= "C_StageClear";
	public const string INTRO 			  			= "C_Intro";
	public const string SCENE_NAME 		  			= "C_SceneName";
	public const string QUEST_ID 		  			= "C_QuestId";
	public const string PRISON_OVER 	  			= "C_PrisonOver";
	public const string PRISON_UNDER 	  			= "C_PrisonUnder";
	public const string STAGE_CURRENT 	  			= "C_StageCurrent";
	public const string STAGE_PASSED 	  			= "C_StagePassed";
	public const string STAGE_READY 	  			= "C_StageReady";
	public const string ENEMYHERO_CONDITION  		= "C_EnemyCondition";
	public const string ITEM_OVER 		  			= "C_ItemOver";
	public const string ITEM_UNDER 		  			= "C_ItemUnder";
	public const string EQUIP 			  			= "C_Equip";
	public const string NO_EQUIP 		  			= "C_NoEquip";
	public const string BOSS_DEAD		  			= "C_BossDead";
	public const string BOSS_HP			  			= "C_BossHp";
	public const string BATTLE_START	  			= "C_BattleStart";
	public const string ISBOSS			  			= "C_IsBoss";
	public const string VICTORY			  			= "C_Victory";
	public const string LOSE			  			= "C_Lose";
	public const string BATTLE_END			  		= "C_BattleEnd";
	public const string BATTLE_SKILL		  		= "C_BattleSkill";
	public const string LEVEL_OVER 		 			= "C_LevelOver";
	public const string FIELD_CURRENT	 			= "C_FieldCurrent";
	public const string PARTY_EXIST		 			= "C_PartyExist";
	public const string PARTY_NOT_EXIST	 		 	= "C_PartyNotExist";
	public const string NOT_SCENE_NAME	 			= "C_NotSceneName";
	public const string CURRENT_HERO	 			= "C_CurrentHero";
	public const string MISSION_STATUS			 	= "C_MissionStatus";
	public const string MISSION_BATTLE_INVADER	 	= "C_MissionBattleInvader";
	public const string MISSION_ACCEPTED 			= "C_MissionAccepted";
	public const string HAS_QUEST_ID				= "C_HasQuestId";
	public const string HAS_NOT_QUEST_ID 			= "C_HasNotQuestId";
	public const string SPAWN_NOT_EXIST				= "C_SpawnNotExist";
	public const string SPAWN_EXIST					= "C_SpawnExist";
	public const string SPAWN_CLEARED				= "C_SpawnCleared";
	public const string PROGRESS_EXCEED 			= "C_ProgressExceed";
	public const string BANNER_STATUS				= "C_BannerStatus";
	public const string DRAG 						= "C_Drag";
	public const string CONDITION_EXIST 			= "C_ConditionExist";
	public const string CONDITION_NOT_EXIST			= "C_ConditionNotExist";
	public const string ANIM_END					= "C_AnimEnd";
	public const string MAIL_EMPTY					= "C_MailEmpty";
	public const string MAIL_NOT_EMPTY				= "C_MailNotEmpty";
	public const string HERO_SKILL_LEVEL			= "C_HeroSkillLevel";
	public const string HERO_UNIT					= "C_HeroUnit";
	public const string COLOSSEUM					= "C_Colosseum";
}
