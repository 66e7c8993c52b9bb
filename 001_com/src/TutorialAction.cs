/// <summary>
/// Action keys start with A_, except STORY, which uses the T_ prefix of talk types. The strings are
/// matched as written, so renaming a value breaks every place that refers to the old string.
/// Constant names do not always mirror values: TUTO_END_FLAG maps to A_InitialTutoEnd,
/// FOCUS_ATKPOPUP to A_FocusAttackPopup.
/// </summary>
public static class TutorialAction  {
	public const string PLAY_BATTLE 			= "A_PlayBattle";
	public const string BATTLE_SPEED 			= "A_BattleSpeed";
	public const string FOCUS_DOWN 				= "A_FocusDown";
	public const string FOCUS_UP 				= "A_FocusUp";
	public const string FOCUS_LEFT 				= "A_FocusLeft";
	public const string FOCUS_CIRCLE			= "A_FocusCircle";
	public const string FOCUS_HERO				= "A_FocusHero";
	public const string FOCUS_NONE 				= "A_FocusNone";
	public const string SELECT_QUARTER 			= "A_SelectQuarter";
	public const string CHANGE_SCENE 			= "A_ChangeScene";
	public const string SAVE_LOCALTAG 			= "A_SaveLocalTag";
	public const string UNLOCK					= "A_Unlock";
	public const string MOVE_CURRENT			= "A_MoveCurrent";
	public const string OPEN_POPUP				= "A_OpenPopup";
	public const string INTRO					= "A_Intro";
	public const string DRAG					= "A_Drag";
	public const string TWINKLE_START			= "A_TwinkleStart";
	public const string TWINKLE_REMOVE			= "A_TwinkleRemove";
	public const string SOFT_FOCUS_DOWN			= "A_SoftFocusDown";
	public const string SOFT_FOCUS_UP 			= "A_SoftFocusUp";
	public const string SOFT_FOCUS_LEFT 		= "A_SoftFocusLeft";
	public const string SOFT_FOCUS_CIRCLE		= "A_SoftFocusCircle";
	public const string REMOVE_SOFT_FOCUS		= "A_RemoveSoftFocus";
	public const string OPEN_BUILDING			= "A_OpenBuilding";
	public const string FOCUS_ATKPOPUP			= "A_FocusAttackPopup";
	public const string FOCUS_SPAWN				= "A_FocusSpawn";			// 보스 버튼 포커싱 등, 소환 이펙트 버튼 포커싱
	public const string CAM_SHAKE				= "A_CamShake";				// 카메라 흔들기 연출 필요 시
	public const string CHANGE_NAME				= "A_ChangeName";			// 경험축적. 장수 이름 변경 연출 필요 시 사용.
	public const string STORY					= "T_Story"; 				// 텍스트 대사. 작명 시점부터.
	public const string MENU_VISIBLE			= "A_MenuVisible";
	public const string ADD_CONDITION			= "A_AddCondition";
	public const string REMOVE_CONDITION		= "A_RemoveCondition";
	public const string AUTO_BATTLE_OFF			= "A_AutoBattleOff";
	public const string MUTE					= "A_Mute";					// 튜토리얼 중의 설명시 등. 뮤트 처리 필요 시
	public const string ALERT					= "A_Alert"; 				// 빌드버전 이름 지정 시 이외에 클리어데이터 존재검사로 인한 특수 팝업 예외 처리
	public const string CITY_OVERVIEW			= "A_CityOverview";
	public const string TUTO_END_FLAG			= "A_InitialTutoEnd";		// 초기 튜토가 종료된 flag인지 구분
	public const string INIT_HERO_SELECT_POPUP  = "A_InitialHeroSelectPopup";// 초기 튜토시 팝업
	public const string HELP_INFO_POPUP			= "A_HelpInfoPopup";		// 초기 튜토시 팝업
}
