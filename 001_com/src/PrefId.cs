/*
 * Defines a fixed set of named preference keys and reads and writes typed settings under them.
 * Each static field wraps a key string passed to the EnumClass base. Every getter and setter
 * passes ToString() of the instance to GamePrefs as the key, so callers never handle raw key
 * strings. ClearAll walks the base class's Values and deletes each key through PlayerPrefs. It
 * then also deletes the per-city keys built from CITY_GUIDE.
 */
using config.ex;
using UnityEngine;

public class PrefId : EnumClass<PrefId>
{
	/// <summary>
	/// Private, so the only instances are the ones this class creates in its own static fields; no
	/// other code can add keys.
	/// </summary>
	private PrefId(string id) : base(id) { }

	public static readonly PrefId LANG = new PrefId("LANG");
	public static readonly PrefId AGREEMENT = new PrefId ("AGREEMENT");
	public static readonly PrefId IS_NEWBIE = new PrefId ("IS_NEWBIE");
	public static readonly PrefId RESOURCE_VER	= new PrefId("RESOURCE_VER");
    public static readonly PrefId SETTING_BGM = new PrefId("SETTING_BGM");
    public static readonly PrefId SETTING_SFX = new PrefId("SETTING_SFX");
	public static readonly PrefId SETTING_DEV = new PrefId("SETTING_DEV");
	public static readonly PrefId SETTING_PUSH = new PrefId("SETTING_PUS");
    public static readonly PrefId SETTING_PERSUADE = new PrefId("SETTING_PERSUADE");
	public static readonly PrefId SETTING_SCREEN_SLEEP	= new PrefId("SETTING_SCREEN_SLEEP");
	public static readonly PrefId SETTING_POWER_SAVE	= new PrefId("SETTING_POWER_SAVE");
	public static readonly PrefId SETTING_ENERGY	= new PrefId("SETTING_ENERGY");
	public static readonly PrefId SETTING_AUTO	= new PrefId("SETTING_AUTO");
	public static readonly PrefId TROOP_REPLACEMENT	= new PrefId("TROOP_REPLACEMENT");
	public static readonly PrefId HERO_SEARCH	= new PrefId("HERO_SEARCH");
	public static readonly PrefId VIDEO	= new PrefId("VIDEO");
	public static readonly PrefId EXPRESS_MODE	= new PrefId("EXPRESS_MODE");
	/// <summary>
	/// The field name and the constructor string differ here, as they also do in MAIN_QUEST,
	/// MISSION_QUEST, ENTER_COLOSSEUM and COLOSSEUM_BEST_WIN. Only the string is handed to the base
	/// class, so the field can be renamed without touching it.
	/// </summary>
	public static readonly PrefId CHAT_CHANNEL = new PrefId("NEW_CHAT_CHANNEL");
	public static readonly PrefId NOTICE_DATE = new PrefId("NOTICE_DATE");
    public static readonly PrefId HERO_NEW = new PrefId("HERO_NEW");
    public static readonly PrefId EQUIP_NEW = new PrefId("EQUIP_NEW");
	public static readonly PrefId NOTICE_TIME = new PrefId("NOTICE_TIME");
	public static readonly PrefId SERVER_NAME	= new PrefId("SERVER_NAME");
    public static readonly PrefId SERVER_NO = new PrefId("SERVER_NO");
	public static readonly PrefId AUTO_LOGIN	= new PrefId("AUTO_LOGIN");
	public static readonly PrefId BATTLE_SPEED	= new PrefId("BATTLE_SPEED");
	public static readonly PrefId PORTAL_ZOOM	= new PrefId("PORTAL_ZOOM");
	public static readonly PrefId BATTLE_AUTO	= new PrefId("BATTLE_AUTO");
	public static readonly PrefId SETTING_AUTO_CONFIRM	= new PrefId("SETTING_AUTO_CONFIRM");
	public static readonly PrefId SORT_DEPLOY_SELECT_VIEW	= new PrefId("SORT_DEPLOY_SELECT_VIEW");
	public static readonly PrefId SORT_HERO_SELECT_VIEW	= new PrefId("SORT_HERO_SELECT_VIEW");
	public static readonly PrefId SORT_HERO_EQUIP	= new PrefId("SORT_HERO_EQUIP");
	public static readonly PrefId SORT_UPGRADE_ENCHANT	= new PrefId("SORT_UPGRADE_ENCHANT");
	public static readonly PrefId SORT_ITEM_POPUP	= new PrefId("SORT_ITEM_POPUP");
	public static readonly PrefId SORT_EQUIP_TYPE	= new PrefId("SORT_EQUIP_TYPE");
	public static readonly PrefId MAIL_REVENGE_ONLY	= new PrefId("MAIL_REVENGE_ONLY");
	public static readonly PrefId REVIEW_CHECK = new PrefId("REVIEW_CHECK");
	public static readonly PrefId GUILD_HERO_SORT_VIEW = new PrefId("GUILD_HERO_SORT_VIEW");
    /// <summary>
    /// Besides its own entry, CITY_GUIDE serves as the prefix of the per-city keys that ClearAll
    /// rebuilds and deletes.
    /// </summary>
    public static readonly PrefId CITY_GUIDE = new PrefId("CITY_GUIDE");
    public static readonly PrefId MAIN_QUEST = new PrefId("MAIN");
    public static readonly PrefId MISSION_QUEST = new PrefId("RND");
	public static readonly PrefId ENTER_COLOSSEUM = new PrefId("COLOSSEUM");
	public static readonly PrefId COLOSSEUM_BEST_WIN = new PrefId("COLO_WIN_BEST");
    public static readonly PrefId BOTTOM_MENU_VISIBLE = new PrefId("BOTTOM_MENU_VISIBLE");
    public static readonly PrefId SPOTLIGHT = new PrefId("SPOTLIGHT");
    public static readonly PrefId FIRST_TUT = new PrefId("FIRST_TUT");
    public static readonly PrefId ENTER_PORTAL = new PrefId("ENTER_PORTAL");
    public static readonly PrefId FIRST_PEACE = new PrefId("FIRST_PEACE");
    public static readonly PrefId FIRST_ENEMY = new PrefId("FIRST_ENEMY");
    public static readonly PrefId FIRST_NEUTRAL = new PrefId("FIRST_NEUTRAL");
    public static readonly PrefId FIRST_ALLY = new PrefId("FIRST_ALLY");
    public static readonly PrefId INTRO = new PrefId("INTRO");
    public static readonly PrefId BOAST_COOL = new PrefId("BOAST_COOL");
    public static readonly PrefId GROUP_INVITATION_DAY = new PrefId("GROUP_INVITATION_DAY");
    public static readonly PrefId GROUP_INVITATION_COUNT = new PrefId("GROUP_INVITATION_COUNT");
    public static readonly PrefId PROVIDER = new PrefId("PROVIDER");
	public static readonly PrefId IS_TUTORIAL_END = new PrefId("IS_TUTORIAL_END");

    /// <summary>
    /// Five hero slot keys are held in an array, so slot index 0 to 4 selects MY_HERO1 to MY_HERO5;
    /// index 5 or above throws IndexOutOfRangeException.
    /// </summary>
    public static readonly PrefId[] MY_HEROS = new PrefId[]{ new PrefId("MY_HERO1"), new PrefId("MY_HERO2"), new PrefId("MY_HERO3"), new PrefId("MY_HERO4"), new PrefId("MY_HERO5") }; 
    public static readonly PrefId MSG_SERIAL_GROUP = new PrefId("MSG_SERIAL_GROUP");
    public static readonly PrefId MSG_SERIAL_GROUP_TIME = new PrefId ("MSG_SERIAL_GROUP_TIME");
	public static readonly PrefId QUEST_NUM = new PrefId("QUEST_NUM");
    public static readonly PrefId IS_AUTO_COMPETE = new PrefId ("IS_AUTO_COMPETE");
    public static readonly PrefId IS_AUTO_COMPETE_ING = new PrefId ("IS_AUTO_COMPETE_ING");
    public static readonly PrefId VFC_TACTIC_1_ATK = new PrefId ("VFC_TACTIC_1_ATK");
    public static readonly PrefId VFC_TACTIC_2_ATK = new PrefId ("VFC_TACTIC_2_ATK");
    public static readonly PrefId VFC_TACTIC_1_DEF = new PrefId ("VFC_TACTIC_1_DEF");
    public static readonly PrefId VFC_TACTIC_2_DEF = new PrefId ("VFC_TACTIC_2_DEF");
    public static readonly PrefId USE_AP_ITEM = new PrefId ("USE_AP_ITEM");

	/// <summary>
	/// Only GetBool supplies its own fallback, false; the other getters make the caller pass the
	/// fallback value explicitly.
	/// </summary>
	public bool GetBool(bool def = false)
	{
		return config.ex.GamePrefs.GetBool(ToString(), def);
	}
		
	public int GetInt(int def)
	{
		return config.ex.GamePrefs.GetInt(ToString(), def);
	}

    public string GetString(string def)
    {
        return config.ex.GamePrefs.GetString(ToString(), def);
    }

    public float GetFloat(float def)
	{
		return config.ex.GamePrefs.GetFloat(ToString(), def);
	}

	/// <summary>
	/// Each setter uses the same ToString() key as its getter, and the type is not part of the key,
	/// so SetInt and SetFloat on one PrefId target the same key name.
	/// </summary>
	public void SetBool(bool val)
	{
		config.ex.GamePrefs.SetBool(ToString(), val);
	}

	public void SetInt(int val)
	{
		config.ex.GamePrefs.SetInt(ToString(), val);
	}

    public void SetString(string val)
    {
        config.ex.GamePrefs.SetString(ToString(), val);
    }

    public void SetFloat(float val)
	{
		config.ex.GamePrefs.SetFloat(ToString(), val);
	}

    /// <summary>
    /// Resets every key listed in Values plus one guide key per city, deleting through Unity's
    /// PlayerPrefs directly rather than through GamePrefs.
    /// </summary>
    public static void ClearAll()
    {
        // Values comes from EnumClass<PrefId>, so the MY_HEROS entries are deleted only if the
        // base class lists them there too.
        foreach(PrefId pref in Values)
        {
            PlayerPrefs.DeleteKey(pref.ToString());
        }

        foreach(CityId city_id in EnumClass<CityId>.Values)
        {
            // Per-city keys are CITY_GUIDE's string followed directly by the city's, with no
            // separator; if they print as "CITY_GUIDE" and "A", the key deleted is "CITY_GUIDEA".
            PlayerPrefs.DeleteKey(CITY_GUIDE.ToString() + city_id.ToString());
        }
    }
}
