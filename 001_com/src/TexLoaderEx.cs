/*
 * Extension methods that pick an icon or background for a TexLoader from game data such as heroes,
 * rewards, costs, units, reports and shop entries. Most methods choose a URL template whose path
 * begins with a ${CDN} placeholder, work out a name to put in its {0} slot, and pass both to
 * tex.Load. A few build the whole string first, through Cdn.ReplaceVariable or
 * HeroThumbnailType.S.GetPath, and pass only that string. GetRewardIconUrl, GetCostIconUrl,
 * GetBuildingIcon and GetUnitType return names or paths without loading anything, and the Set
 * methods build on them. Null handling differs from method to method: some clear the texture, some
 * do nothing, and some throw.
 */
using UnityEngine;
using System;
using valvanor.ngui;
using com.evlalix.network;


/// <summary>
/// Holds no state. Every method works only from its arguments, the templates below and the settings
/// reached through Net.Instance.
/// </summary>
public static class TexLoaderEx {
	/// <summary>
	/// Has no {0} slot. Every hero thumbnail fallback in this class loads this same fixed path.
	/// </summary>
	const string DEFAULT_THUMB_URL= "${CDN}/res/ui/icon/icon_character_square.asset";
	public const string SKILL_ICON_URL = "${CDN}/res/download/icon_skill/{0}.asset";
	public const string LEAGUE_ICON_URL = "${CDN}/res/download/icon_league/{0}.asset";
	public const string UNIT_ICON_URL = "${CDN}/res/download/icon_unit/{0}.asset";
	public const string ITEM_URL_LOCAL = "${CDN}/res/ui/icon/icon_{0}.asset";
	public const string ITEM_URL = "${CDN}/res/download/icon_item/{0}.asset";
	public const string GEM_URL = "${CDN}/res/download/icon_gem/{0}.asset";
	public const string VFC_URL = "${CDN}/res/download/icon_vfc/{0}.asset";
	public const string EQUIP_ICON_URL = "${CDN}/res/download/icon_equip/{0}.asset";
	/// <summary>
	/// Has the same value as SHOP_ICON_URL2, so the shop background and shop icon methods read the
	/// same folder.
	/// </summary>
	public const string SHOPBG_URL="${CDN}/res/download/shop/{0}.asset"; 
	public const string SHOP_ICON_URL2="${CDN}/res/download/shop/{0}.asset";
	public const string SPAWN_URL="${CDN}/res/download/icon_spawn/{0}.asset";
	public const string DUNGEON_FIELD_URL = "${CDN}/res/download/dungeon/banner_dungeon{0}.asset";
	public const string MISSION_ICON_URL= "${CDN}/res/download/icon_mission/{0}.asset";
	public const string RESEARCH_ICON_URL = "${CDN}/res/download/icon_research/{0}.asset";
	const string COST_URL = "${CDN}/res/ui/icon/{0}.asset";
	const string TACTICS_URL = "${CDN}/res/download/icon_tactics/{0}.asset";
	public const string LANG_URL = "${CDN}/res/download/icon_flag/{0}";
	public const string UNITTYPE_ICON_URL = "${CDN}/res/ui/battle/{0}.asset";
	public const string UNITTYPE_GROUND_URL = "${CDN}/res/ui/battle/icon_circle_{0}.asset";
	public const string PRISON_BG_URL =  "${CDN}/res/download/battle_bg/box_capture_{0}.asset";
	public const string RAID_BUF_URL =  "${CDN}/res/download/raid_buff/{0}.asset";
	public const string BOOSTER_FEVER_URL =  "${CDN}/res/download/icon_booster_fever/{0}.asset";
	public const string REPORT_URL = "${CDN}/res/download/icon_mail/{0}.asset";
	public const string LEGION_SKILL_ICON_URL = "${CDN}/res/download/icon_guildskill/{0}.asset";
	public const string CONQUEST_ICON_URL = "${CDN}/res/ui/atlas/conquer/icon_{0}.asset";
	/// <summary>
	/// The {0:D2} pads the fort id to two digits, so id 7 becomes castle_07.asset.
	/// </summary>
	public const string CONQUEST_FORT_NORMAL_URL = "${CDN}/res/download/conquer_castle/castle_{0:D2}.asset";
	public const string CONQUEST_FORT_DESTROYED_URL = "${CDN}/res/download/conquer_castle/castle_{0:D2}_broken.asset";
	public const string CONQUEST_BG_URL = "${CDN}/res/download/window_bg/{0}.asset";
	/// <summary>
	/// Has the same value as CONQUEST_BG_URL. The conquest background methods load from this one.
	/// </summary>
	public const string  WINDOW_BG_URL = "${CDN}/res/download/window_bg/{0}.asset";
	private const string SHOP_LABEL_URL = "${CDN}/res/ui/icon/shop_icon_{0}.asset";
	private const string SHOP_LABEL_URL2 = "${CDN}/res/ui/icon/banner_shop_{0}.asset";
	/// <summary>
	/// These are static readonly fields, not const, so they are read at run time and cannot be used
	/// where a compile-time constant is required.
	/// </summary>
	public static readonly string SLOTMACHINE_ICON_URL = "${CDN}/res/CrytexIcon/{0}.asset";
	public static readonly string TASK_ICON_URL = "${CDN}/res/ui/icon/city_building/{0}.asset";
	public static readonly string VIP_DONATION_ICON_URL = "${CDN}/Legionz/Res/Textruer/{0}.asset";
	public static readonly string BUILDING_MENU_ICON_URL = "${CDN}/res/ui/icon/city_building/icon_{0}.asset";
	/// <summary>
	/// The literal 0 before {0} means a grade "3" becomes icon_crown_03, while "10" becomes
	/// icon_crown_010.
	/// </summary>
	public static readonly string LEGION_GRADE_ICON_URL = "${CDN}/res/ui/icon/icon_crown_0{0}.asset";
	public static readonly string LOADING_BG_URL = "${CDN}/res/download/loading/pic_loading_bg_{0:D2}.asset";

	/// <summary>
	/// A null hero loads the default thumbnail right away. Otherwise the hero's thumbnail path is
	/// loaded with a callback that switches to the default if the target still has no mainTexture
	/// when the callback runs.
	/// </summary>
	public static void SetHeroThumbnail(this TexLoader tex, MsgHero hero) {
		if(hero==null) {
			tex.Load(DEFAULT_THUMB_URL);
		}else {
			string url = HeroThumbnailType.S.GetPath(hero);
			tex.Load(()=>{ 
				if(null==tex.Target.mainTexture) {
					tex.SetDefaultThumb();
				}
			}, url);
		}
	}

	/// <summary>
	/// Same fallback callback as the MsgHero overload, but it resolves the path from a hero type
	/// string and has no null check of its own.
	/// </summary>
	public static void SetHeroThumbnail(this TexLoader tex, string heroType) {
		string url = HeroThumbnailType.S.GetPath(heroType);
		tex.Load(()=>{ 
			if(null==tex.Target.mainTexture) {
				tex.SetDefaultThumb();
			}
		}, url);
	}
	
	public static void SetDefaultThumb(this TexLoader tex) {
		tex.Load(DEFAULT_THUMB_URL);
	}

	public static void SetBossIcon(this TexLoader tex, MsgField field) {
		// A non-null Super_boss_card_id is enough to choose the super boss icon. The template here
		// ends in .png, unlike the .asset constants.
		BossType type = (field.Super_boss_card_id!=null)? BossType.SUPER_BOSS : BossType.NORMAL_BOSS;
		tex.Load("${CDN}/res/download/icon_spawn/{0}.png", BossType.GetIconName(type));
	}
	

	/// <summary>
	/// A null skill clears the loader, so no earlier icon is left showing.
	/// </summary>
	public static void SetSkillIcon(this TexLoader tex, MsgTrait skill) {
		if(skill!=null) {
			tex.Load(SKILL_ICON_URL, skill.Id.ToLower());
		}else {
			tex.Clear();
		}
	}

	/// <summary>
	/// Does not check for null. A null itemName throws at ToLower.
	/// </summary>
	public static void SetSkillIcon(this TexLoader tex, string itemName) {
		tex.Load(SKILL_ICON_URL, itemName.ToLower());
	}


	/// <summary>
	/// Matching is exact and case-sensitive. A null or unlisted name loads nothing and does not
	/// clear, so the previous texture stays. For example, "GOLD" loads icon_league_03.
	/// </summary>
	public static void SetLeagueIcon(this TexLoader tex, string name)
	{
		if(name!=null) 
		{
			if(name.Equals("BRONZE"))
				tex.Load(LEAGUE_ICON_URL, "icon_league_01");
			else if(name.Equals("SILVER"))
				tex.Load(LEAGUE_ICON_URL, "icon_league_02");
			else if(name.Equals("GOLD"))
				tex.Load(LEAGUE_ICON_URL, "icon_league_03");
			else if(name.Equals("DIAMOND"))
				tex.Load(LEAGUE_ICON_URL, "icon_league_04");
			else if(name.Equals("JOKER"))
				tex.Load(LEAGUE_ICON_URL, "icon_league_05");
		}
	}

	
	/// <summary>
	/// A null unit clears the loader. Otherwise the lowercased Icon_id is the file name.
	/// </summary>
	public static void SetUnitIcon(this TexLoader tex, MsgUnit unit) {
		if(unit!=null) {
			tex.Load(SKILL_ICON_URL, unit.Icon_id.ToLower());
		}else {
			tex.Clear();
		}
	}
	
	public static void SetConsumeIcon(this TexLoader tex, MsgItem item) {
		tex.Load(ITEM_URL, item.Type.ToLower()); 
	}
	
	public static void SetConsumeIcon(this TexLoader tex, string itemId) {
		tex.Load(ITEM_URL, itemId.ToLower()); 
	}
	
	/// <summary>
	/// The flag only chooses between two local icon names, cafe2 and cafe.
	/// </summary>
	public static void SetCafeIcon(this TexLoader tex, bool is_kr) {
		tex.Load(ITEM_URL_LOCAL, is_kr ? "cafe2" : "cafe"); 
	}
	
	/// <summary>
	/// The gem id goes through GetGemIconUrl, which lowercases it.
	/// </summary>
	public static void SetGemIcon(this TexLoader tex, string itemId) {
		tex.Load(GEM_URL, GetGemIconUrl(itemId)); 
	}

	public static void SetRewardIcon(this TexLoader tex, MsgReward reward) {
		tex.Load(GetRewardIconUrl(reward.Type_reward, reward.Id)); 
	}
	
	/// <summary>
	/// Checked in a fixed order: an item, then a gem, then a picked hero, then the generic reward
	/// lookup. The first non-null field wins. A picked hero also needs a non-null Picked_hero.
	/// </summary>
	public static void SetRewardGainIcon(this TexLoader tex, MsgRewardGain reward) {
		if(reward.Item!=null) {
			tex.SetConsumeIcon(reward.Item);
		}else if(reward.Gem!=null) {
			tex.SetGemIcon(reward.Gem.Id);
		}else if(reward.Pick_result!=null) {
			tex.SetHeroThumbnail(reward.Pick_result.Picked_hero.Card_id);
		}else {
			tex.Load(GetRewardIconUrl(reward.Type_reward, reward.Reward_id));
		}
	}

	/// <summary>
	/// Passes a null id, so every id-dependent branch of GetRewardIconUrl is skipped. For example,
	/// "ITEM" falls through to the last branch and gives the name "item".
	/// </summary>
	public static void SetRewardIcon(this TexLoader tex, string rewardType) {
		tex.Load(GetRewardIconUrl(rewardType, null)); 
	}

	public static void SetRewardIcon(this TexLoader tex, string rewardType, string reward_id) {
		tex.Load(GetRewardIconUrl(rewardType, reward_id)); 
	}
	
	public static void SetVFCTacticIcon(this TexLoader tex, string id) {
		tex.Load(VFC_URL, id.ToLower()); 
	}

	/// <summary>
	/// Despite its name, this overload loads ITEM_URL with the lowercased id and returns nothing.
	/// Because this is an extension method with one string, a call with two strings resolves to the
	/// static overload below.
	/// </summary>
	public static void GetRewardIconUrl(this TexLoader tex, string iconId){
		tex.Load(ITEM_URL, iconId.ToLower()); 
	}

	/// <summary>
	/// Returns a finished path, not a template: either Cdn.ReplaceVariable applied to a template
	/// and a name, or a hero thumbnail path. The branches are tested in order and the first match
	/// wins. A MEDAL_COIN id wins over any type. Type comparisons are case-sensitive, which is why
	/// "medal" and "vfc_medal" appear in lowercase. When an id-dependent branch sees a null id, the
	/// type continues to the later checks.
	/// </summary>
	public static string GetRewardIconUrl(string rewardType, string rewardId) {
		// Equals is called on the id, so the null check must come first.
		if(rewardId!=null && rewardId.Equals("MEDAL_COIN")) {
			return Cdn.ReplaceVariable(ITEM_URL, "medal_coin");
		}else if(rewardType=="FOOD") {
			return Cdn.ReplaceVariable(ITEM_URL_LOCAL, "food");
		}else if(rewardType=="GOLD") {
			return Cdn.ReplaceVariable(ITEM_URL_LOCAL, "gold");
		}else if(rewardType=="RUNE" || rewardType=="RUNE_PRESENT") {
			return Cdn.ReplaceVariable(ITEM_URL_LOCAL, "diamond");
		}else if(rewardType=="ACTION_POINT"){
			return Cdn.ReplaceVariable(ITEM_URL_LOCAL, "ap");
		}else if(rewardType=="MORALE") {
			return Cdn.ReplaceVariable(ITEM_URL_LOCAL, "sword_on");
		}else if(rewardType=="LP"){
			return Cdn.ReplaceVariable(ITEM_URL_LOCAL, "lp");
		}else if(rewardType=="medal") {
			return Cdn.ReplaceVariable(ITEM_URL_LOCAL, "medal");
		}else if(rewardType=="vfc_medal") {
			return Cdn.ReplaceVariable(ITEM_URL_LOCAL, "battle_power");
		}else if(rewardType=="ITEM" && rewardId != null) {
			return Cdn.ReplaceVariable(ITEM_URL, rewardId.ToLower());
		}else if(rewardType=="GEM" && rewardId != null) {
			return Cdn.ReplaceVariable(GEM_URL, GetGemIconUrl(rewardId));
		}else if(rewardType=="HERO_BOX" && rewardId != null) {
			return Cdn.ReplaceVariable(ITEM_URL, rewardId.ToLower());
		}else if(rewardType=="EQUIP" && rewardId != null) {
			return Cdn.ReplaceVariable(EQUIP_ICON_URL, rewardId.ToLower());
		}else if(rewardType=="EQUIP_BOX" && rewardId != null) {
			// Any id that contains WEAPON gives weapon_box, and every other id gives armor_box.
			// For example, "EQUIP_WEAPON_3" maps to weapon_box.
			return Cdn.ReplaceVariable(ITEM_URL, rewardId.IndexOf("WEAPON") == -1 ?  "armor_box" : "weapon_box");
		}else if(rewardType=="CARD" && rewardId != null) {
			// Card and prisoner rewards show the hero thumbnail for that id instead of an item
			// icon.
			return HeroThumbnailType.S.GetPath(rewardId);
		}else if(rewardType=="PRISONER" && rewardId != null) {
			return HeroThumbnailType.S.GetPath(rewardId);
		}else if(rewardType != null && rewardType.Equals("HERO_EXP")) {
			// Builds the name from the type itself. "HERO_EXP" becomes icon_hero_exp.
			return Cdn.ReplaceVariable(ITEM_URL, string.Format("icon_{0}", rewardType.ToLower()));
		}else if(rewardType != null && rewardType.Equals("UNIT_ALL")) {
			return Cdn.ReplaceVariable(ITEM_URL, string.Format("icon_{0}", rewardType.ToLower()));
		}else if(rewardType != null && rewardType.Equals("BUFF") && rewardId != null) {
			// BUFF with a null rewardId falls through to the generic lookup; type "BUFF" with id "ATK"
			// gives "icon_buff_atk".
			return Cdn.ReplaceVariable(ITEM_URL, string.Format("icon_{0}_{1}", rewardType.ToLower(), rewardId.ToLower()));
		}else if(rewardType != null && rewardType.Equals("FAME")) {
			return Cdn.ReplaceVariable(ITEM_URL_LOCAL, "totalreward_leader");
		}else if(rewardType.IsNotEmpty()) {
			return Cdn.ReplaceVariable(ITEM_URL, rewardType.ToLower());
		}else {
			return null;
		}
	}

	/// <summary>
	/// Returns an icon name for COST_URL, not a URL. RUNE maps to icon_diamond. ITEM and
	/// LEGION_SEAL return cost_id unchanged, which may be null. Any other type returns an empty
	/// string.
	/// </summary>
	public static string GetCostIconUrl(string type_cost, string cost_id) {
		string id = string.Empty;
		if(type_cost == "RUNE"){
			id = "icon_diamond";
		}else if(type_cost =="FOOD"){
			id = "icon_food";	
		}else if(type_cost =="GOLD"){
			id = "icon_gold";	
		}else if(type_cost =="LP"){
			id = "icon_lp";	
		}else if(type_cost =="ITEM"){
			id = cost_id;
		}else if(type_cost =="LEGION_SEAL"){
			id = cost_id;
		}
		return id;
	}

	/// <summary>
	/// Only lowercases the id. A null id throws.
	/// </summary>
	public static string GetGemIconUrl(string gem_id) {
		return gem_id.ToLower();
	}
	
	/// <summary>
	/// A null loader is ignored. A null id clears it.
	/// </summary>
	public static void SetEquipIcon(this TexLoader tex, string id) {
		if(tex==null) {
			return;
		}
		if(id!=null) {
			tex.Load(EQUIP_ICON_URL, id.ToLower());
		}else {
			tex.Clear();
		}
	}
	
	/// <summary>
	/// Delegates to the string overload using Type_equip. A null equip clears the loader.
	/// </summary>
	public static void SetEquipIcon(this TexLoader tex, MsgEquip equip) {
		if(equip!=null) {
			tex.SetEquipIcon(equip.Type_equip);
		}else {
			tex.Clear();
		}
	}

	public static void SetMedalIcon(this TexLoader tex,string type_battle)
	{
		// VFC battles show the battle_power icon, and every other battle type shows medal.
		if(type_battle.EqualsEx("VFC_BATTLE")){
			tex.Load(ITEM_URL_LOCAL, "battle_power");	
		}else{
			tex.Load(ITEM_URL_LOCAL, "medal");	
		}
	}

	/// <summary>
	/// PREMIUM anywhere in the type picks the premium background. EQUIP and every other type load
	/// the same normal background. A null type throws at IndexOf.
	/// </summary>
	public static void SetShopBg(this TexLoader tex, string type, Action callback = null) {
		if(type.IndexOf("PREMIUM") != -1) {
			tex.Load(callback, SHOPBG_URL, "box_shop_premium");
		}else if(type == "EQUIP"){
			tex.Load(callback, SHOPBG_URL,  "box_shop_normal");
		}else{
			tex.Load(callback, SHOPBG_URL,  "box_shop_normal");
		}
	}
	
	
	/// <summary>
	/// Tries the language-specific name first: "pack" with code "en" gives pack_en. If the target's
	/// mainTexture is null when Load returns, it loads the plain name. If anything throws, the
	/// catch loads the plain name. The callback is passed to every Load call. A null name does
	/// nothing.
	/// </summary>
	public static void SetTexShop(this TexLoader tex, string name, Action callback = null) {
		if(name!=null) {
			try {
				tex.Load(callback, SHOP_ICON_URL2, name.ToLower() + "_" + LanguagePopup.GetLanguageCode());
				if(tex.Target.mainTexture == null) {
					tex.Load(callback, SHOP_ICON_URL2, name.ToLower());
				}
			}
			catch(Exception) {
				tex.Load(callback, SHOP_ICON_URL2, name.ToLower());
			}	
		}
	}
	
	/// <summary>
	/// A null name loads nothing and leaves the texture unchanged.
	/// </summary>
	public static void SetQuestIcon(this TexLoader tex, string name, Action callback = null) {
		if(name!=null) {
			tex.Load(callback, ITEM_URL_LOCAL, name.ToLower());
		}
	}
	
	public static void SetShopIcon(this TexLoader tex, string type, Action callback = null) {
		// Appends _scroll before lowercasing, so "GOLD" becomes gold_scroll.
		string name = string.Format("{0}_scroll", type);
		tex.Load(callback, SHOP_ICON_URL2, name.ToLower());
	}
	
	public static void SetShopRuneIcon(this TexLoader tex, string type, Action callback = null) {
		// Puts rune_ before the type and lowercases, so "BIG" becomes rune_big.
		string name = string.Format("rune_{0}", type);
		tex.Load(callback, SHOP_ICON_URL2, name.ToLower());
	}

	public static void SetSpawnIcon(this TexLoader tex, MsgSpawn spawn) {
		tex.Load(SPAWN_URL, spawn.Type_location.ToLower());
	}

	public static void SetSpawnIcon(this TexLoader tex, string type_location) {
		tex.Load(SPAWN_URL, type_location.ToLower());
	}

	public static void SetDungeonField(this TexLoader tex, int index) {
		// Converts a zero-based index to one-based file numbers, so index 0 loads banner_dungeon1.
		tex.Load(DUNGEON_FIELD_URL, index + 1);
	}

	public static void SetMissionIcon(this TexLoader tex, MsgMission mission) {
		tex.Load(MISSION_ICON_URL, mission.Id.ToLower());
	}
	
	public static void SetMissionIcon(this TexLoader tex, MsgSaloonMission mission) {
		tex.Load(MISSION_ICON_URL, mission.Id.ToLower());
	}

	public static void SetResearchIcon(this TexLoader tex, MsgResearch r) {
		// Reads the message's _id field directly and lowercases it.
		tex.Load(RESEARCH_ICON_URL, r._id.ToLower());
	}

	public static void SetResearchIcon(this TexLoader tex, string r) {
		tex.Load(RESEARCH_ICON_URL, r.ToLower());
	}
	
	public static void SetSlotMachineIcon(this TexLoader tex, string strSlotIconName) {
		// The name is used exactly as given, with no lowercasing, unlike most methods here.
		tex.Load(SLOTMACHINE_ICON_URL, strSlotIconName);
	}
	
	public static void SetTaskIcon(this TexLoader tex, MsgTask task) {
		// Target_id is parsed into a BuildingId before the call. The icon name comes from the task
		// type through GetBuildingIcon.
		tex.Load(TASK_ICON_URL, GetBuildingIcon(task.GetTaskType(), EnumClass<BuildingId>.Parse(task.Target_id)));
	}

	public static void SetRaidRewardcon(this TexLoader tex) {
		tex.Load(ITEM_URL, "raidreward");
	}
	
	/// <summary>
	/// Several task types share one icon. PIONEER and INVADER give an empty name. An unlisted type
	/// gives its own ToString text, and a null type gives an empty name.
	/// </summary>
	public static string GetBuildingIcon(TaskType taskType, BuildingId bid) {
		if(taskType == TaskType.DEVELOP) {
			return "icon_develop";
		}else if(taskType == TaskType.SEARCH) {
			return "icon_recruit";
		}else if(taskType == TaskType.PERSUADE) {
			return "icon_prison";
		}else if(taskType == TaskType.RECRUIT) {
			return "icon_hospital";
		}else if(taskType == TaskType.TRAIN) {
			return "icon_train";
		}else if(taskType == TaskType.PIONEER) {
			return string.Empty;
		}else if(taskType == TaskType.MISSION || taskType == TaskType.SALOON) {
			return "icon_mission";
		}else if(taskType == TaskType.RESEARCH_PRODUCTION || taskType == TaskType.RESEARCH_BATTLE) {
			return "icon_production";
		}else if(taskType == TaskType.INVADER) {
			return string.Empty;
		}else {
			return taskType != null ? taskType.ToString() : string.Empty;
		}
	}

	/// <summary>
	/// Gem, item, AP, morale and medal coin costs are handled here directly. Any other type goes
	/// through GetCostIconUrl under COST_URL. For example, a RUNE cost loads icon_diamond, and an
	/// unknown type loads an empty name.
	/// </summary>
	public static void SetCostIcon(this TexLoader tex, MsgCost cost) {
		if(cost.Type_cost == "GEM"){
			tex.Load(GEM_URL, GetGemIconUrl(cost.Cost_id));
		}else if(cost.Type_cost == "ITEM"){
			tex.Load(ITEM_URL, cost.Cost_id.ToLower());
		}else if(cost.Type_cost == "AP") {
			// These branches pass a finished path from Cdn.ReplaceVariable instead of a template
			// and name.
			tex.Load(Cdn.ReplaceVariable(ITEM_URL_LOCAL, "ap"));
		}else if(cost.Type_cost == "MORALE") {
			tex.Load(Cdn.ReplaceVariable(ITEM_URL_LOCAL, "sword_on"));
		}else if(cost.Type_cost == "MEDAL_COIN"){
			tex.Load(Cdn.ReplaceVariable(ITEM_URL, "medal_coin"));
		}else{
			string url = GetCostIconUrl(cost.Type_cost, cost.Cost_id);
			tex.Load(COST_URL, url);	
		}
	}
	
	/// <summary>
	/// The argument is treated as the cost type with an empty id. RUNE, FOOD, GOLD and LP give
	/// names, while ITEM and LEGION_SEAL give an empty name.
	/// </summary>
	public static void SetCostIcon(this TexLoader tex, string costId) {
		string url = GetCostIconUrl(costId, string.Empty);
		tex.Load(COST_URL, url);	
	}
	
	public static void SetDonationVipIcon(this TexLoader tex, string itemName) {
		tex.Load(VIP_DONATION_ICON_URL, itemName);
	}
	
	public static void SetBuildingMenuIcon(this TexLoader tex, string menuName) {
		tex.Load(BUILDING_MENU_ICON_URL, menuName.ToLower());
	}
	
	public static void SetLegionGradeIcon(this TexLoader tex, string index) {
		// Passes the index string as given. LEGION_GRADE_ICON_URL adds the leading zero.
		tex.Load(LEGION_GRADE_ICON_URL, index);
	}
	
	public static void SetLoadingBg(this TexLoader tex, int no, Action callback) {
		// {0:D2} pads the number, so no 3 loads pic_loading_bg_03. The callback is handed to Load.
		tex.Load(callback, LOADING_BG_URL, no);
	}

	public static void SetTacticsIcon(this TexLoader tex, MsgTactic tactics) {
		tex.Load(TACTICS_URL, tactics.Type_tactic.ToLower()); 
	}

	public static void SetLanguageIcon(this TexLoader tex, string file){
		// LANG_URL has no .asset extension, so the file argument must carry whatever name the
		// asset has.
		tex.Load(LANG_URL, file); 
	}

	/// <summary>
	/// The type is found through GetUnitType. MELEE, RANGE and MAGE map to the defense, assistance
	/// and attack icons. A unit that is not found, or any other type, loads nothing.
	/// </summary>
	public static void SetUnitTypeIcon(this TexLoader tex, string unit_id) {
		string type = GetUnitType(unit_id);
		if(type == "MELEE") {
			tex.Load(UNITTYPE_ICON_URL, "icon_battle_defense_01");
		}else if(type == "RANGE") {
			tex.Load(UNITTYPE_ICON_URL, "icon_battle_assistance_01");
		}else if(type == "MAGE") {
			tex.Load(UNITTYPE_ICON_URL, "icon_battle_attack_01");
		}
	}
	
	/// <summary>
	/// Same mapping as SetUnitTypeIcon, but applied to a type string directly, with no lookup.
	/// </summary>
	public static void SetUnitIcon(this TexLoader tex, string type) {
		if(type == "MELEE") {
			tex.Load(UNITTYPE_ICON_URL, "icon_battle_defense_01");
		}else if(type == "RANGE") {
			tex.Load(UNITTYPE_ICON_URL, "icon_battle_assistance_01");
		}else if(type == "MAGE") {
			tex.Load(UNITTYPE_ICON_URL, "icon_battle_attack_01");
		}
	}
	
	/// <summary>
	/// Same mapping, read from the message's Type_unit.
	/// </summary>
	public static void SetUnitTypeIcon(this TexLoader tex, MsgUnitSimple unit) {
		if(unit.Type_unit == "MELEE") {
			tex.Load(UNITTYPE_ICON_URL, "icon_battle_defense_01");
		}else if(unit.Type_unit == "RANGE") {
			tex.Load(UNITTYPE_ICON_URL, "icon_battle_assistance_01");
		}else if(unit.Type_unit == "MAGE") {
			tex.Load(UNITTYPE_ICON_URL, "icon_battle_attack_01");
		}
	}
	
	/// <summary>
	/// The ground variant puts defense, assistance or attack into the circle template, so MELEE
	/// loads icon_circle_defense. Unmatched types load nothing.
	/// </summary>
	public static void SetUnitTypeGround(this TexLoader tex, string unit_id) {
		string type = GetUnitType(unit_id);
		if(type == "MELEE") {
			tex.Load(UNITTYPE_GROUND_URL, "defense");
		}else if(type == "RANGE") {
			tex.Load(UNITTYPE_GROUND_URL, "assistance");
		}else if(type == "MAGE") {
			tex.Load(UNITTYPE_GROUND_URL, "attack");
		}
	}
	
	/// <summary>
	/// Same ground mapping, read from Type_unit.
	/// </summary>
	public static void SetUnitTypeGround(this TexLoader tex, MsgUnitSimple unit) {
		if(unit.Type_unit == "MELEE") {
			tex.Load(UNITTYPE_GROUND_URL, "defense");
		}else if(unit.Type_unit == "RANGE") {
			tex.Load(UNITTYPE_GROUND_URL, "assistance");
		}else if(unit.Type_unit == "MAGE") {
			tex.Load(UNITTYPE_GROUND_URL, "attack");
		}
	}
	
	public static void SetPrisonBg(this TexLoader tex, string type) {
		tex.Load(PRISON_BG_URL, type);
	}
	public static void SetRaidBuff(this TexLoader tex, string type) {
		tex.Load(RAID_BUF_URL, type);
	}
	public static void SetBoosterFeverIcon(this TexLoader tex, string type) {
		// Puts icon_ before the type and then lowercases the whole name, so "ATK" becomes
		// icon_atk.
		string name = string.Format("icon_{0}", type);
		tex.Load(BOOSTER_FEVER_URL, name.ToLower());
	}
	
	/// <summary>
	/// Scans the world unit list in order and returns the Type_unit of the first entry whose
	/// Unit_id equals the argument. It returns null when none matches. GetSetting is called again
	/// on each step.
	/// </summary>
	public static string GetUnitType(string unit_id) {
		for(int i=0; i<Net.Instance.GetSetting().World_units.Count; i++) {
			MsgUnit world_unit = Net.Instance.GetSetting().World_units.Get(i);
			if(world_unit.Unit_id == unit_id) {
				return world_unit.Type_unit;
			}
		}
		return null;
	}

	public static void SetReportIcon(this TexLoader tex, MsgReport report) {
		// All three battle report types share one set of icons, chosen first by whether the party
		// attacked and then by whether the sentiment is GOOD.
		if(report.Type_report == "BATTLE" || report.Type_report == "GUILD_BATTLE" || report.Type_report == "VFC_BATTLE") {
			if(report.Type_party == "ATTACK") {
				if(report.Type_sentiment == "GOOD"){
					tex.Load(REPORT_URL, "icon_pvp_win");
				}else {
					tex.Load(REPORT_URL, "icon_pvp_lose");
				}
			}else {
				if(report.Type_sentiment == "GOOD"){
					tex.Load(REPORT_URL, "icon_defense_success");
				}else {
					tex.Load(REPORT_URL, "icon_defense_fail");
				}
			}
		}else if(report.Type_report == "RAID") {
			// Raids use three outcomes: GOOD loads success, BAD loads lose, and any other
			// sentiment loads fail.
			if(report.Type_sentiment == "GOOD"){
				tex.Load(REPORT_URL, "icon_raid_success");
			}else if(report.Type_sentiment == "BAD"){
				tex.Load(REPORT_URL, "icon_raid_lose");
			}else {
				tex.Load(REPORT_URL, "icon_raid_fail");
			}
		}else if(report.Type_report == "CONQUEST") {
			if(report.Type_sentiment == "GOOD") {
				tex.Load(REPORT_URL, "icon_conquest_win");
			}else{
				tex.Load(REPORT_URL, "icon_conquest_lose");
			}
		}else{
			tex.Load(REPORT_URL, "icon_guildreport");
		}
	}

	public static void SetReportIcon(this TexLoader tex, MsgLegionHistory history) {
		if(history.Type_history == "CONQUEST") {
			if(history.Type_sentiment == "GOOD")
				tex.Load(REPORT_URL, "icon_conquest_win");
			else
				tex.Load(REPORT_URL, "icon_conquest_lose");
		}else{
			// The history type becomes part of the name and is lowercased, so "JOIN" loads
			// icon_guild_join.
			string name = string.Format("icon_guild_{0}", history.Type_history);
			tex.Load(REPORT_URL, name.ToLower());
		}
	}

	public static void SetLegionSkillIcon(this TexLoader tex, string skill_id) {
		// A null skill id clears the loader instead of loading.
		if(skill_id != null) {
			tex.Load(LEGION_SKILL_ICON_URL, skill_id.ToLower());
		}else {
			tex.Clear();
		}
	}

	public static void SetConquestIcon(this TexLoader tex, string icon) {
		tex.Load(CONQUEST_ICON_URL, icon);
	}

	public static void SetConquestFort(this TexLoader tex, int id, bool isDestroyed) {
		// The same id picks the normal or broken fort image. Both are padded to two digits.
		if(isDestroyed)
			tex.Load(CONQUEST_FORT_DESTROYED_URL, id);
		else
			tex.Load(CONQUEST_FORT_NORMAL_URL, id);
	}

	public static void SetConquestBG(this TexLoader tex, string view) {
		// Only the exact value OFFENSE picks the enemy background. Any other view, including null,
		// loads the default one.
		if(view == "OFFENSE")
			tex.Load(WINDOW_BG_URL, "bg_conquer_enemy");
		else
			tex.Load(WINDOW_BG_URL, "bg_conquer");
	}

	/// <summary>
	/// Uses the same language-first fallback as SetTexShop but without a callback. A null view
	/// throws inside the try and again inside the catch, so that exception leaves the method.
	/// </summary>
	public static void SetWindowBG(this TexLoader tex, string view) {
		try{
			tex.Load(WINDOW_BG_URL, view.ToLower() + "_" + LanguagePopup.GetLanguageCode());
			if(tex.Target.mainTexture == null) {
				tex.Load(WINDOW_BG_URL, view.ToLower());
			}
		}catch(Exception) {
			tex.Load(WINDOW_BG_URL, view.ToLower());
		}	
	}
	
	public static void SetShopLabel(this TexLoader tex, string item_id) {
		// The two label methods differ only in template, shop_icon_ versus banner_shop_. Both
		// lowercase the id.
		tex.Load(SHOP_LABEL_URL, item_id.ToLower());
	}

	public static void SetShopLabel2(this TexLoader tex, string item_id) {
		tex.Load(SHOP_LABEL_URL2, item_id.ToLower());
	}
}
