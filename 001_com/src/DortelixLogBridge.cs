/*
 * Builds analytics records for game sessions and battles. CreateLog gives the common fields (app
 * id, player id and level, market), and each Send method adds its own category or game-mode fields
 * to a fresh copy. Game modes come from a scene name or from the current BattleScene report.
 * Detail strings come from the explore field id, the raid tactics or the tower data. Simplify
 * strips NGUI color markup from text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.evlalix.network;
using QUARIZA;
using valvanor.asset;
using valvanor.log;

/**
 * Dortelix System 연결 코드.
 */
public static class DortelixLogBridge {
	/// <summary>
	/// Fixed app id that CreateLog writes into every record.
	/// </summary>
	public const string APP_ID = "swwar";

	/// <summary>
	/// Labels for the gameMode field; the three PORTAL_ variants split portal battles by spot type.
	/// </summary>
	public const string RAID = "RAID";
	public const string COLOSSEUM = "COLOSSEUM";
	public const string EXPLORE = "ADVENTURE";
	public const string PORTAL = "PORTAL";
	public const string PORTAL_NEUTRAL = "NEUTRAL";
	public const string PORTAL_FRIENDLY = "FRIENDLY";
	public const string PORTAL_PVP = "PVP";
	public const string CONQUEST = "CONQUEST";
	public const string TOWER = "TOWER";
	public readonly static Loggerx log = LogManager.GetLogger(typeof(DortelixLogBridge));

	public static void TrackEvent(object category, object eventName, object param1, object param2, long val = 1) {}
	public static void TrackEvent(object category, object eventName, long val=1) {}
	public static void TrackEvent(object category, object eventName, object tag) {}
	public static void SetUserLevel(int level) {}
	public static void SetUserID(string id) {}
	public static void TrackPurchase(string productId, string currencyCode, double price, string campaignId = null) {}
	public static void SetUserCohort(int indexe, string value) {}
	public static void SetLevel (int level) {}
	public static void SetGrade (int level) {}
	public static void SetCohort (int index, string id) {}

	/// <summary>
	/// Reads the lord from Net.Instance and copies its id and level, plus the app id and market,
	/// into a new dictionary, so each caller gets its own record to extend.
	/// </summary>
	public static Dictionary<string, object> CreateLog() {
		var lord = Net.Instance.GetLord ();
		return new Dictionary<string, object>{
			{ "appId", APP_ID }
			, { "playerId", lord.Id }
			, { "playerLv", lord.Level }
			, { "market", PlatformConfig.MARKET }
		};
	}

	public static void SendActionLog(string category, string action, string label = "", string valueStr = "", long valueNo = 0) {
		// An empty category only logs an error; otherwise the common fields are extended with
		// category, action, label and the string and numeric values.
		if (category.IsNotEmpty()) {
			Dictionary<string,object> logParam = CreateLog();
			logParam["category"] = category;
			logParam["action"] = action;
			logParam["label"] = label;
			logParam["valueStr"] = valueStr;
			logParam["valueNo"] = valueNo;
		} else {
			log.Error("No log category");
		}
	}

	public static void SendSceneRoundLog(string scene, TimeLog timeLog) {
		// Returns early without a network instance, since CreateLog reads the lord from it.
		if (Net.Instance == null) {
			return;
		}
		MsgLord lord = Net.Instance.GetLord();
		
		string gameMode=null;
		string gameModeDtl=string.Empty;
		// Only explore gets a detail (the area-stage id); any other scene name leaves gameMode
		// null and no record is built.
		if (scene == "explore") {
			gameMode = EXPLORE;
			gameModeDtl = GetExploreId();
		} else if (scene == "colosseum") {
			gameMode = COLOSSEUM;
		} else if (scene == "portal") {
			gameMode = PORTAL;
		} else if (scene == "tower") {
			gameMode = TOWER;
		}
		if (gameMode.IsNotEmpty()) {
			Dictionary<string,object> logParam = CreateLog();
			logParam["gameMode"] = gameMode;
			logParam["gameModeDtl"] = gameModeDtl;
			logParam["startTime"] = timeLog.startTime;
			logParam["endTime"] = timeLog.endTime;
			// Scene rounds are recorded with a fixed draw result.
			logParam["resultTp"] = "draw";
		}
	}

	/// <summary>
	/// The battleType argument is returned only when the report's Type_battle matches none of the
	/// cases, and the report must be set. PVE maps to ADVENTURE, and PVP or ARENA split by portal
	/// spot: ALLY gives FRIENDLY, ATTACK gives PVP, anything else NEUTRAL.
	/// </summary>
	public static string GetGameMode(string battleType) {
		string gameMode = battleType;
		if (BattleScene.Report.Type_battle == RAID) {
			gameMode = RAID;
		} else if (BattleScene.Report.Type_battle == "PVE") {
			gameMode = EXPLORE;
		} else if (BattleScene.Report.Type_battle == COLOSSEUM) {
			gameMode = COLOSSEUM;
		} else if (BattleScene.Report.Type_battle == TOWER) {
			gameMode = TOWER;
		} else if (BattleScene.Report.Type_battle == PORTAL_PVP || BattleScene.Report.Type_battle == "ARENA") {
			if (BattleScene.portalSpotType == PortalSpotBtnSwitch.ALLY) {
				gameMode = PORTAL_FRIENDLY;
			} else if (BattleScene.portalSpotType == PortalSpotBtnSwitch.ATTACK) {
				gameMode = PORTAL_PVP;
			} else {
				gameMode = PORTAL_NEUTRAL;
			}
		}
		return gameMode;
	}

	public static void SendBattleRoundLog() {
		string preScene = SceneStack.PeekPreviousScene();
		MsgLord lord = Net.Instance.GetLord();
		// No report means no battle record.
		if( BattleScene.Report == null ) {
			return;
		}
		string gameMode = GetGameMode(BattleScene.Report.Type_battle);
		
		string gameModeDetail = string.Empty;
		string gameUuid = string.Empty;
		if (BattleScene.Report.Type_battle == RAID) {
			gameModeDetail = GetRaidMode();
		} else if (BattleScene.Report.Type_battle == "PVE") {
			if (ExploreScene.fieldId.IsNotEmpty()) {
				gameModeDetail = GetExploreId();
			}
		} else if (BattleScene.Report.Type_battle == COLOSSEUM) {
			// Stores the win count including this battle: 3 earlier wins plus a victory gives "4";
			// without earlier colosseum data it starts from 0.
			int win = 0;
			if (BattleScene.preColosseum != null) {
				win = BattleScene.preColosseum.Win_count;
			}
			if (BattleScene.Report.AmIWinner()) {
				win++;
			}
			gameUuid = win.ToString();
		} else if (BattleScene.Report.Type_battle == PORTAL_PVP) {
			// Portal PVP and ARENA battles store the player's legion level as the uuid.
			gameUuid = Net.Instance.GetMyLegion().Level.ToString();
		} else if (BattleScene.Report.Type_battle == "ARENA") {
			gameUuid = Net.Instance.GetMyLegion().Level.ToString();
		} else if (BattleScene.Report.Type_battle == TOWER) {
			// Tower id becomes the detail and the current floor id the uuid, only when attack
			// tower data exists.
			if (BattleScene.data != null && BattleScene.data.attack_tower != null) {
				gameModeDetail = BattleScene.data.attack_tower.Id;
				gameUuid = BattleScene.data.attack_tower.Floor_now.Id;
			}
		}
		string resultTp = (BattleScene.Report.AmIWinner() ? "win" : "lose");
		Dictionary<string,object> logParam = CreateLog();
	}

	public static string GetExploreId() {
		// Builds "area-stage" from the current field id, e.g. area A and stage 3 give "A-3"; empty
		// when no field is set.
		if (ExploreScene.fieldId.IsNotEmpty()) {
			string area = (string)ExploreAreaId.GetAreaId(ExploreScene.fieldId);
			int no = ExploreAreaId.GetStageNo(ExploreScene.fieldId);
			return string.Format("{0}-{1}", area, no);
		}
		return string.Empty;
	}

	public static string GetRaidMode() {
		// TOTAL when any tactic is ALL_OUT, otherwise NORMAL, including when there is no report or
		// no tactics.
		if (BattleScene.Report != null && BattleScene.Report.Type_tactics.IsNotEmpty()) {
			foreach (string type in BattleScene.Report.Type_tactics) {
				if (type == TacticsType.ALL_OUT) {
					return "TOTAL";
				}
			}
		}
		return "NORMAL";
	}

	/// <summary>
	/// Created on first use and reused by later calls.
	/// </summary>
	private static TextReplacer simplifier;
	public static string Simplify(string s) {
		if (s.IsEmpty()) {
			return s;
		}
		if (simplifier == null) {
			simplifier = new VarReplacer();
			// Removes NGUI color markup: any bracketed run of hex digits such as [FF0000], then
			// the [-] closing tag.
			simplifier.AddReplaceString(@"\[[0-9a-fA-F]+\]", string.Empty);
			simplifier.AddReplaceString(@"\[-\]", string.Empty);
		}
		return simplifier.Replace(s);
	}
}
