/*
 * Keeps the client's view of game state from server responses and turns changes in that state into
 * named events. The api property builds a fresh API client for each use, tagged with OS, client
 * version, store and language. Start gives most cached responses a TimeLimitData wrapper with its
 * own refresh interval, and some of those wrappers get callbacks that queue events. AddEvent and
 * AddUrgentEvent only queue closures; EventComponent receives them when DispatchEvent runs, urgent
 * ones first. SetLord merges a partly filled MsgLord into one long-lived lord object, compares it
 * with a clone of the previous state, and raises level, VIP, league and bounty events plus
 * resource tracking.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;
using System;
using valvanor.log;
using valvanor.collection;
using System.Reflection;
using valvanor.unicore;
using static QUARIZA.Core;
using valvanor.util;
using API;
using Thrift;

namespace com.evlalix.network {
	public partial class LzServer : MonoBehaviour, INetLayer {
		/// <summary>
		/// 9999 days; passed as the interval for caches such as arena, reports, notice, prison and
		/// inventory, which otherwise change through Invalidate or Set calls.
		/// </summary>
		public readonly static TimeSpan FOREVER = new TimeSpan(9999, 0, 0, 0);
		/// <summary>
		/// One second; used by the alert cache and raid info, the shortest interval here.
		/// </summary>
		public readonly static TimeSpan EVERY_TIME = new TimeSpan(0, 0, 1);
		public readonly static TimeSpan MAIL_REFRESH_TIME = new TimeSpan(0, 1, 0);
		public readonly static TimeSpan LEGION_BATTLE_LIST_REFRESH_TIME = new TimeSpan(0, 0, 30);
		public readonly static TimeSpan SHOP_REFRESH_TIME = new TimeSpan(0, 1, 0);
		public readonly static TimeSpan FRIEND_REFRESH_TIME = new TimeSpan(0, 0, 1);
		public readonly static TimeSpan WORLD_BOSS_INFO_REFRESH_TIME = new TimeSpan(0, 0, 10);
		public readonly static TimeSpan QUEST_REFRESH_TIME = new TimeSpan(0,0,5);
		public readonly static TimeSpan MY_LEGION_REFRESH_TIME = new TimeSpan(0,0,30);
		public readonly static TimeSpan MY_SCOUT_REFRESH_TIME = new TimeSpan(0,5,0);
		public readonly static TimeSpan CONQUEST_REFRESH_TIME = new TimeSpan(0, 0, 15);
		public readonly static TimeSpan PORTAL_REFRESH_TIME = new TimeSpan(0,0,5);
		public readonly static Loggerx log = LogManager.GetLogger(typeof(Net));

		private Dictionary<string, MsgLandAreaResponseData> landAreas = new Dictionary<string, MsgLandAreaResponseData>();
		private readonly Dictionary<BuildingId, MsgBuilding> buildings = new Dictionary<BuildingId, MsgBuilding>(); 
		private TaskMap taskMap = new TaskMap(); 
		private Dictionary<ExpandType, MsgExpandPair> expandInfo = new Dictionary<ExpandType, MsgExpandPair>();
		private Dictionary<string, List<string>> exploreAreaFieldList = new Dictionary<string, List<string>>();
		private Dictionary<string, FieldData> exploreFieldMap = new Dictionary<string, FieldData>();

		private Dictionary<string, MsgParty> parties = new Dictionary<string, MsgParty>();
		private Dictionary<string, MsgParty> heroPartyMap = new Dictionary<string, MsgParty>();
		private ResearchMap researchMap = new ResearchMap();
		/// <summary>
		/// Battle reports are held in an LRU cache sized 20, so older reports can be evicted as new
		/// ones arrive.
		/// </summary>
		private LRUCache<BattleReportData> battleReports = new LRUCache<BattleReportData>(20, true);
		private Dictionary<string, List<MsgSpawn>> dungeonSpawnsMap = new Dictionary<string, List<MsgSpawn>>();
		private Dictionary<string, MsgHeroUnitupgradeinfoResponse> unitUpgradeMap = new Dictionary<string, MsgHeroUnitupgradeinfoResponse>();
		private Dictionary<string, MsgHeroResettraitinfoResponse> traitResetInfo = new Dictionary<string, MsgHeroResettraitinfoResponse>();
		private TimeLimitData<MsgDepoboxListResponse> mail;
		private TimeLimitData<MsgLegionBattlelistResponse> legionBattle;
		private TimeLimitData<MsgDenAttackslotResponse> denBattle;
		private TimeLimitData<MsgFriendList2Response> friend;
		private TimeLimitData<MsgItemShopResponse> shop;
		private TimeLimitData<MsgWorldbossInfoResponse> worldBoss;
		private TimeLimitData<MsgFriendExchangelistResponse> envoy;
		private TimeLimitData<MsgArena> arena;
		private TimeLimitData<MsgQuestListResponse> questList;
		private TimeLimitData<MsgReportIndexResponse> reports;
		private TimeLimitData<MsgPrisonListResponse> prison;
		private TimeLimitData<MsgAuthAlertResponse> alert2;
		private Dictionary<string,TimeLimitData<MsgLandIndex2Response>> exploreMaps;
		private TimeLimitData<MsgLegionIndexResponse> legionIndex;
		private TimeLimitData<MsgLegionMylegionResponse> myLegion;
		private TimeLimitData<List<MsgLegion>> legionRank;
		private TimeLimitData<MsgAuthNoticeResponse> notice;
		private TimeLimitData<MsgItemInventoryResponse> inven;
		private TimeLimitData<MsgConquestDefenseResponse> conquestDefense;
		private TimeLimitData<MsgConquestOffenseResponse> conquestOffense;
		private TimeLimitData<MsgMissionIndexResponse> missions;
		private TimeLimitData<MsgSaloonIndexResponse> saloonMissions;
		private TimeLimitData<MsgLegionRaidinfoResponse> raidInfo;
		private TimeLimitData<MsgPortalIndexResponse> portalIndex;
		private TimeLimitData<MsgColosseum> colosseum;
		private TimeLimitData<MsgVfcIndexResponse> vfcindex;
		private TimeLimitData<MsgMissionQuestindexResponse> missionQuestRes;
		private TimeLimitData<MsgHeroSellinfoResponse> heroPriceRes;
		
		
		/// <summary>
		/// Clone of lord taken at the start of each SetLord call; the comparisons and resource
		/// deltas read it. It stays null until lord exists, so the first SetLord call runs no
		/// comparisons.
		/// </summary>
		private MsgLord oldLord;
		// 속성이 변질되면 안 되는 lord
		private MsgLord lord;
		private MsgDenSlotLordInfo bov;
		private HeroMap heroMap = null;
		private List<MsgLegionMember> lordRanks;
		private List<MsgLegionMember> VFCLordRanks;
		private MsgHeroMastersingleResponse heroMaterySingle;
		private List<MsgEpisode> episodes;
		private MsgCity city;
		private MsgSetting setting;
		private MsgLoading loading;
		private List<MsgPushSetting> pushSettings;
		private TimeLimitData<MsgVfcSpellinfoResponse> vfcTacticInfo;
		private List<MsgVip> vip;
		private List<MsgPackPopup> pack_popups;
		private List<MsgVipTimeboxInfo> timebox_info;
		private string status_review;
		private MsgRankingLordResponse rankLordResponse;
		private MsgVfcRankingResponse VFCRankLordResponse;
		private bool hasAttendReward;
		private bool hasAttendEvent;
		private bool hasNewbieAttendReward;
		private bool hasNewbieAttendEvent;
		private int Head_hero_changed;
		private List<MsgPackItem> packageBanners;
		private List<MsgShopLabel> shopLabels;

		private int chatChannel;

		private MsgResource resource = null;
		private Harvest harvest = null;
		private List<MsgEquip> equipItems = null;
		private List<MsgHero> watingHeroes;
		private string mapMode;
		private MsgItemRecoverlistResponse recoveryInfo;
		private List<MsgVisitor> visitorList;
		private MsgSearch heroSearchOptions;
		private List<MsgDungeon> dungeonList;
		private string time_box_step;
		private MsgBuildingRoulettelistResponse slotMachineList;
		private MsgBuildingRouletteResponse slotMachine;
		public string errorRequest;
		private string serverAddress;
		public int errorCode = 504;
		private TimerControl timer_mqs;
		/// <summary>
		/// Reflection data for MsgLord, built lazily by the first _SetLord call with a non-null
		/// argument and reused afterwards.
		/// </summary>
		private FieldInfo[] lordFields;
		/// <summary>
		/// Maps "_" + each MsgLord.Isset field name to that field, so a MsgLord field name can be
		/// looked up directly.
		/// </summary>
		private Dictionary<string, FieldInfo> isset;
		/// <summary>
		/// Seconds; api multiplies it by 1000, so the client timeout is 10000 ms.
		/// </summary>
		private readonly int timeout = 10;
		private Dictionary<string, string> sway_parameters = new Dictionary<string, string>();
		private Dictionary<string, string> pre_sway_parameters = new Dictionary<string, string>();
		private int pre_vip_point = -1;
		/// <summary>
		/// Pending requests grouped by their runtime type; AddRequest keys on req.GetType(), so a
		/// subclass gets a slot of its own.
		/// </summary>
		private MultiMap<Type, Request> requests = new MultiMap<Type, Request>();
		/// <summary>
		/// String-keyed listener registry used by AddListener and RemoveListener; separate from the
		/// queued events that go to EventComponent.
		/// </summary>
		private Dispatcher<object> dispatcher = new Dispatcher<object>(false);
		private ChatHistory chat = new ChatHistory();
		private MultiKeyMap<string, string, MsgTriggerIndexchapterResponse> chapterInfo = new MultiKeyMap<string, string, MsgTriggerIndexchapterResponse>();
		private bool joinGuild;
		/// <summary>
		/// Appends to the slot for the request's exact runtime type, so GetRequest must be given
		/// that same type to find it.
		/// </summary>
		internal void AddRequest(Request req) {
			requests.Add(req.GetType(), req);
		}
		internal List<Request> GetRequest(Type t) {
			return requests.GetSlot(t);
		}
		/// <summary>
		/// Removes the entry for the whole type, not a single request.
		/// </summary>
		internal void RemoveRequest(Type t) {
			requests.Remove(t);
		}
		public void AddListener(string key, Action<object> l) {
			dispatcher.Add(key, l);
		}
		
		public void RemoveListener(string key, Action<object> l) {
			dispatcher.Remove(key, l);
		}
		/// <summary>
		/// Builds a new client on every access, so the current serverAddress and language are read
		/// each time and nothing is shared between calls.
		/// </summary>
		internal API.APIClient api {
			get {
				API.APIClient api = new APIClient(this.serverAddress);
				api._infos.Add("os", SystemInfo.operatingSystem);
				api._infos.Add("client_ver", BuildConfig.VERSION);
				api._infos.Add("store", PlatformConfig.MARKET);
				api.Lang = GetLanguage();
				api.TimeoutInMillisecs = timeout*1000;
				return api;
			}
		}
		
		/// <summary>
		/// Unity calls Start once before the first frame update; until then every TimeLimitData
		/// field here is null.
		/// </summary>
		void Start() {
			mail = new TimeLimitData<MsgDepoboxListResponse>(MAIL_REFRESH_TIME, null, res=>AddEvent("gift.changed", res));
			legionBattle = new TimeLimitData<MsgLegionBattlelistResponse>(LEGION_BATTLE_LIST_REFRESH_TIME);
			friend = new TimeLimitData<MsgFriendList2Response>(FRIEND_REFRESH_TIME, UpdateQUARIZAFriend, res=>AddEvent("friend.changed", res));
			shop = new TimeLimitData<MsgItemShopResponse>(SHOP_REFRESH_TIME, null, res=>AddEvent("shop.changed", res));
			worldBoss = new TimeLimitData<MsgWorldbossInfoResponse>(WORLD_BOSS_INFO_REFRESH_TIME, null, res=>AddEvent("world_boss_info.changed", res));
			envoy = new TimeLimitData<MsgFriendExchangelistResponse>(FRIEND_REFRESH_TIME);
			arena = new TimeLimitData<MsgArena>(FOREVER);
			questList = new TimeLimitData<MsgQuestListResponse>(QUEST_REFRESH_TIME);
			reports = new TimeLimitData<MsgReportIndexResponse>(FOREVER);
			prison = new TimeLimitData<MsgPrisonListResponse>(FOREVER, null, res=>AddEvent("prison.changed", res));
			// The alert handler invalidates each cache whose "new" flag is set, so the next read
			// fetches fresh data. It reads notice only when it runs, so notice being assigned
			// further down is fine once Start has finished.
			alert2 = new TimeLimitData<MsgAuthAlertResponse>(EVERY_TIME, res=>{
				if(res.Alert.Has_new_deposit) mail.Invalidate(false);
				if(res.Alert.Has_new_attack || res.Alert.Has_new_report) reports.Invalidate(false);
				if(res.Alert.Has_new_exchange) envoy.Invalidate(false);
				if(res.Alert.Has_new_notice) notice.Invalidate(false);
				if(res.Alert.Has_new_prisoner) prison.Invalidate(false);
				CheckLegion(res.Alert);
	        }, res=>AddEvent("alert", res));
			exploreMaps = new Dictionary<string, TimeLimitData<MsgLandIndex2Response>>();
			legionIndex= new TimeLimitData<MsgLegionIndexResponse>(MY_LEGION_REFRESH_TIME, null, res=>EventComponent.SendEvent("legion.changed"));
			// joinGuild acts as a one-shot flag: the next myLegion response logs the join with the
			// legion level and then clears it.
			myLegion = new TimeLimitData<MsgLegionMylegionResponse>(MY_LEGION_REFRESH_TIME, res=>{
				if(joinGuild) {
					joinGuild = false;
					DortelixLogBridge.SendActionLog("guild", "join", res.Legion_single.Legion.Level.ToString(), string.Empty);				
				}
			}, res=>EventComponent.SendEvent("legion.changed"));
			legionRank = new TimeLimitData<List<MsgLegion>>(MY_LEGION_REFRESH_TIME);
			portalIndex = new TimeLimitData<MsgPortalIndexResponse>(PORTAL_REFRESH_TIME);
			colosseum = new TimeLimitData<MsgColosseum>(FOREVER);
			missionQuestRes = new TimeLimitData<MsgMissionQuestindexResponse>(MY_SCOUT_REFRESH_TIME);
			notice = new TimeLimitData<MsgAuthNoticeResponse>(FOREVER);
			inven = new TimeLimitData<MsgItemInventoryResponse>(FOREVER, null, res=>AddEvent("consume.changed", res));
			// Defense and offense queue the same pair of events; they differ only in refresh
			// interval, 30 seconds against 15.
			conquestDefense = new TimeLimitData<MsgConquestDefenseResponse>(MY_LEGION_REFRESH_TIME, null, res=> {
				AddEvent("conquest.changed", res.Conquest);
				AddEvent("conquest_area.chagned", res.Areas);
			});
			conquestOffense = new TimeLimitData<MsgConquestOffenseResponse>(CONQUEST_REFRESH_TIME, null, res=> {
				AddEvent("conquest.changed", res.Conquest);
				AddEvent("conquest_area.chagned", res.Areas);
			});
			missions = new TimeLimitData<MsgMissionIndexResponse>(FOREVER, null, res=>{
				AddEvent("mission.changed");
			});
			saloonMissions = new TimeLimitData<MsgSaloonIndexResponse>(FOREVER);
			raidInfo = new TimeLimitData<MsgLegionRaidinfoResponse>(EVERY_TIME);
			heroPriceRes = new TimeLimitData<MsgHeroSellinfoResponse>(FOREVER);
			vfcindex = new TimeLimitData<MsgVfcIndexResponse>(MY_SCOUT_REFRESH_TIME);
            vfcTacticInfo = new TimeLimitData<MsgVfcSpellinfoResponse>(MAIL_REFRESH_TIME, null, res => AddEvent("vfc.spellchanged"));
        }
		
		/// <summary>
		/// Maps the chosen language to the code sent as api.Lang. Languages not listed, e.g. Dutch,
		/// fall back to "en"; Arabic gives "ae" and Traditional Chinese gives "tw".
		/// </summary>
		string GetLanguage()
		{
			SystemLanguage lang = LanguagePopup.GetLanguage();
			
			switch(lang) {
			case SystemLanguage.Korean: return "kr";
			case SystemLanguage.English: return "en";
			case SystemLanguage.French: return "fr";
			case SystemLanguage.German: return "de";
			case SystemLanguage.Italian: return "it";
			case SystemLanguage.Portuguese: return "pt";
			case SystemLanguage.Spanish: return "es";
			case SystemLanguage.Arabic: return "ae";
			case SystemLanguage.Russian: return "ru";
			case SystemLanguage.ChineseSimplified: return "cn";
			case SystemLanguage.Japanese: return "jp";
			case SystemLanguage.ChineseTraditional: return "tw";
			default: return "en";
			}
		}
		
		
		event Action dispatch;		// delayed events dispatch
		event Action urgentDispatch;		// urgent events dispatch
		
		/// <summary>
		/// Only queues a closure that holds eventId and the reference o; listeners get the object
		/// as it stands at dispatch. Repeated calls with the same id are not merged, so each one
		/// fires.
		/// </summary>
		void AddEvent(string eventId, object o=null) {
			dispatch += () => { EventComponent.SendEvent(eventId, o); };
		}
		
		// urgent => 동시에 새로고침 되는 일이 없도록 하기 위해
		void AddUrgentEvent(string eventId, object o=null) {
			urgentDispatch += () => { EventComponent.SendEvent(eventId, o); };
		}
		
		
		/// <summary>
		/// Urgent events are sent before delayed ones. Each list is set to null after it runs, so
		/// the next frame starts with empty queues.
		/// </summary>
		internal void DispatchEvent() {
			ActionEx.Call(urgentDispatch);
			urgentDispatch = null;
			ActionEx.Call(dispatch);
			dispatch = null;
		}
		
		
		
		
		
		// DungeonRaid
		private void SetDungeonList(List<MsgDungeon> list){
			this.dungeonList = list;
		}
		
		/// <summary>
		/// Replaces the first cached dungeon with a matching Dungeon_id. If the list is null or the
		/// id is not present, nothing is added.
		/// </summary>
		private void UpdateDungeon(MsgDungeon dungeon){
			if(this.dungeonList == null) return;
			for(int i = 0; i < this.dungeonList.Count; i++)
			{	
				if(this.dungeonList[i].Dungeon_id == dungeon.Dungeon_id)
				{
					this.dungeonList[i] = dungeon;
					break;
				}
			}
		}
		
		/// <summary>
		/// Overwrites any earlier spawn list for the dungeon.
		/// </summary>
		private void UpdateDungeonSpawns(string dongeonId, List<MsgSpawn> spawns) {
			this.dungeonSpawnsMap[dongeonId] = spawns;
			AddEvent("spawn.changed", spawns);
		}
		
		/// <summary>
		/// Removes only the first spawn at the given position. The event is queued even when no
		/// list is cached, and then its payload is whatever Get returned.
		/// </summary>
		private void RemoveDungeonSpawn(string dungeonId, int position) {
			List<MsgSpawn> spawns = this.dungeonSpawnsMap.Get(dungeonId);
			if(spawns != null) {
				for(int i = 0; i < spawns.Count; i++)
				{
					if(spawns[i].Position == position)
					{
						spawns.RemoveAt(i);
						break;
					}
				}
			}
			AddEvent("spawn.changed", spawns);
		}
		
		/// <summary>
		/// Dropping the entry means the next spawn list set for this dungeon starts fresh.
		/// </summary>
		private void InvalidateDungeonSpawn(string dungeonId) {
			dungeonSpawnsMap.Remove(dungeonId);
		}
		
		// 유통기한이 지난 Exploration data 삭제
		public void InvalidateExploreField(string fieldId) {
			FieldData f = GetField(fieldId);
			if(f != null) f.Invalidate();
		}
		
		public void InvalidateShop() {
			this.shop.Invalidate(false);
		}
		
		/// <summary>
		/// The merged hero takes precedence over the picked hero. Heroes stored in watingHeroes are
		/// applied after the invalidation and then cleared, so they are applied once.
		/// </summary>
		public void InvalidateHero(MsgPickResult pick_result) {
			heroMap.Invalidate();
			if(pick_result != null) {
				if(pick_result.Merged_hero != null) UpdateHero(pick_result.Merged_hero);
				else UpdateHero(pick_result.Picked_hero);
			}
			if(watingHeroes != null) {
				UpdateHeroes(watingHeroes);
				watingHeroes = null;
			}
		}
		
		public void InvalidatePrison() {
			prison.Invalidate(false);
		}

		/// <summary>
		/// Sorts all four quest lists before caching. It then recomputes the four completion flags
		/// on the shared alert and stores that alert again. A mission-quest alert is raised when
		/// the quest id or its type status differs from the previous simple mission quest.
		/// </summary>
		private void SetQuest(MsgQuestListResponse res) {
			res.Quests = SortQuest(res.Quests);
			res.Events = SortQuest(res.Events);
			res.Daily_fixed_quests = SortQuest(res.Daily_fixed_quests);
			res.Daily_colosseum_fixed_quests = SortQuest(res.Daily_colosseum_fixed_quests);
			this.questList.Set(res);
			MsgAlert alert = this.GetAlert().Alert;
			alert.Has_completed_quest = HasCompletedTask(res.Quests);
			alert.Has_completed_event_quest = HasCompletedTask(res.Events);
			alert.Has_completed_daily_fixed_quest = HasCompletedTask(res.Daily_fixed_quests);
			alert.Has_completed_daily_colosseum_fixed_quest = HasCompletedTask(res.Daily_colosseum_fixed_quests);
			this.SetAlert(alert);
			AddEvent("quest.changed", this.questList.Get());
            var lastMqs = GetMissionQuestSimple();
            if(lastMqs != null && res.Mission_quest != null)
            {
                if(lastMqs.Quest_id != res.Mission_quest.Mission_quest_simple.Quest_id)
                {
                    SetAlertMissionQuest(res.Mission_quest.Mission_quest_simple, true);
                }
                else if(lastMqs.Type_status != res.Mission_quest.Mission_quest_simple.Type_status)
                {
					SetAlertMissionQuest(res.Mission_quest.Mission_quest_simple, true);
				}
			}
		}
		
		
		
		/// <summary>
		/// Quests whose id starts with "M" and completed quests move ahead of the rest, keeping
		/// their relative order. Example: [A open, M1, B done] becomes [M1, B done, A open]. Lists
		/// rejected by IsNotEmpty come back unchanged.
		/// </summary>
		private List<MsgQuest> SortQuest(List<MsgQuest> quests) {
			if(quests.IsNotEmpty()) {
				List<MsgQuest> comps = new List<MsgQuest>();
				List<MsgQuest> others = new List<MsgQuest>();
				foreach(MsgQuest q in quests) {
					if(q.Quest_id.StartsWith("M") || q.Is_completed) {
						comps.Add(q);
					} else {
						others.Add(q);
					}
				}
				comps.AddRange(others);
				return comps;
			}
			return quests;
		}
		

		/// <summary>
		/// Merges rather than replaces: only fields whose Isset flag is true are copied, so fields
		/// missing from a partial response keep their earlier values. The isset[name] indexer
		/// throws KeyNotFoundException if a MsgLord field has no matching Isset entry. A null
		/// argument changes nothing.
		/// </summary>
		private void _SetLord(MsgLord l) {
			if (l != null) {
				if (lordFields == null) {
					BindingFlags field_flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;
					lordFields = typeof(MsgLord).GetFields(field_flag);
					isset = new Dictionary<string,FieldInfo>();
					foreach (FieldInfo f in typeof(MsgLord.Isset).GetFields()) {
						string f_name = string.Format ("_{0}", f.Name);
						isset.Add (f_name, f);
					}
					lord = new MsgLord ();
				}
				foreach (FieldInfo f in lordFields) {
					string name = f.Name;
					if (name != "__isset") {
						FieldInfo isset_info = isset [name];
						bool isSet = (bool)isset_info.GetValue (l.__isset);
						if (isSet) {
							object v = f.GetValue (l);
							f.SetValue (lord, v);
						}
					}
				}
				// Null lists are replaced with empty ones so later code can iterate them without
				// null checks.
				if (lord.Boosters == null) {
					lord.Boosters = new List<MsgBooster> ();
				}
				if (lord.Alert.Fevers == null) {
					lord.Alert.Fevers = new List<MsgFever> ();
				}
				if (lord.Tactics == null) {
					lord.Tactics = new List<MsgTacticBooster> ();
				}
				if (lord.Unlocked_buttons == null) {
					lord.Unlocked_buttons = new List<string> ();
				}
			}

		}
		
		
		/// <summary>
		/// The clone is taken before the merge so oldLord holds the previous values. On the first
		/// call lord is still null, oldLord stays null, and the whole comparison block, including
		/// "lord.changed", is skipped.
		/// </summary>
		public void SetLord(MsgLord l, object fiveRocksParam1 = null, object fiveRocksParam2 = null, bool isNow = false) {
			if (lord != null) {
				oldLord = (MsgLord)lord.Clone ();
			}
			_SetLord (l);
			SetAlert (lord.Alert);
			// The flag is cleared on the merged lord after queuing "defense_news", so later calls
			// with no new attack flag do not queue it again.
			if(lord.Alert.Has_new_attack) {
				AddEvent("defense_news");
				lord.Alert.Has_new_attack = false;
			}

			if (oldLord != null) {
				if(oldLord.Vip_id != lord.Vip_id) {
					missions.Invalidate(false);
				}
				if (VipLevel(oldLord.Vip_id) < VipLevel(lord.Vip_id)) {
					AddEvent ("vip_up", lord);
				}
				if(oldLord.League_rewarded != lord.League_rewarded) {
					AddEvent("league_changed", oldLord.League);
				}
				if(CheckGoLevelUp(oldLord, lord)) {
					AddEvent("level_up", lord);
					InvalidateInven();
					InvalidateEquipItems();
				}
				if (oldLord.Villains_level != lord.Villains_level) {
					   
					List<MsgVillainsLevelReward> rewardList = new List<MsgVillainsLevelReward>();
					
					
					
					// Collects rewards for every level from max(old, 1) up to one below the new
					// level. Example: old 3 and new 6 gives levels 3, 4 and 5. If the level went
					// down, the loop runs zero times.
					for (int i = Math.Max(oldLord.Villains_level, 1); i < lord.Villains_level; i++) {
						foreach(MsgVillainsLevelReward r in setting.Villains_level_reward) {
							if(r.Level == i) {
								rewardList.Add(r);
							}
						}
					}

					if(isNow) {
						AddEvent ("bounty_up_now", rewardList);
					}else {
						AddEvent ("bounty_up", rewardList);
					}

					SetUserLevel(lord.Villains_level);
					// At every fifth level, with a linked account, each achievement whose level is
					// at or below the current level is unlocked again through the provider.
					if(lord.Villains_level % 5 == 0) {
					   if(AccountInfo.IsLinked(QUARIZAEx.GetProvider())) {
						foreach(Achievement ach in EnumClass<Achievement>.Values) {
						   if(lord.Villains_level >= ach.level) {
							   QUARIZA.Core.UnlockAchievement(QUARIZAEx.GetProvider(), ach.id);
						   }
						}
						}
					}
				}
				
				// 리뷰 체크
				CheckReview (oldLord.Villains_level != lord.Villains_level);

				AddEvent("lord.changed", lord);
				
				int foodDelta = GetFoodDelta();
				if(foodDelta > 0) {
					TrackEvent(TrackCategory.RESOURCE, TrackEventName.FOOD_GAIN, fiveRocksParam1, fiveRocksParam2, foodDelta);
				}else if(foodDelta < 0) {
					TrackEvent(TrackCategory.RESOURCE, TrackEventName.FOOD_USE, fiveRocksParam1, fiveRocksParam2, -foodDelta);
				}
				int goldDelta = GetGoldDelta();
				if(goldDelta > 0) {
					TrackEvent(TrackCategory.RESOURCE, TrackEventName.GOLD_GAIN, fiveRocksParam1, fiveRocksParam2, goldDelta);
				}else if(goldDelta < 0) {
					TrackEvent(TrackCategory.RESOURCE, TrackEventName.GOLD_USE, fiveRocksParam1, fiveRocksParam2, -goldDelta);
				}
				// Old minus new, so spending 3 morale reports 3 under MORALE_USE.
				int moraleDelta = oldLord.Morale - lord.Morale;
				if(moraleDelta != 0) {
					TrackEvent(TrackCategory.PORTAL, TrackEventName.MORALE_USE, fiveRocksParam1, fiveRocksParam2, moraleDelta);
				}
				
				int runeDelta = lord.Rune - oldLord.Rune;
				if(runeDelta > 0) {
					TrackEvent(TrackCategory.RUNE, TrackEventName.GAIN, fiveRocksParam1, fiveRocksParam2, runeDelta);
				}else if(runeDelta < 0) {
					// Rune spending is tracked only once the tutorial is over or during the main
					// tutorial.
					if(Singleton<TutorialManager>.Instance.IsOver() || Singleton<TutorialManager>.Instance.IsMainTutorial()) {
						TrackEvent(TrackCategory.RUNE, TrackEventName.USE, fiveRocksParam1, fiveRocksParam2, -runeDelta);
					}
				}
				
				int ActionPointDelta = lord.Action_point - oldLord.Action_point;
				if(ActionPointDelta > 0) {
					TrackEvent(TrackCategory.AP, TrackEventName.GAIN, ActionPointDelta);
				}else if(ActionPointDelta < 0) {
					TrackEvent(TrackCategory.AP, TrackEventName.USE, -ActionPointDelta);
				}
			}
		}
		
		/// <summary>
		/// True only when the level is at least 9, the head hero is unchanged, the old alert had
		/// the promote flag set to false, and the new alert has it true. Example: level 12, same
		/// hero, old false, new true gives true; if the old flag was unset, the result is false.
		/// </summary>
		private bool CheckGoLevelUp(MsgLord old_lord, MsgLord now_lord)
		{
			if (now_lord.Villains_level < 9) {
				return false;
			}
			
			if(old_lord.Head_hero_id != now_lord.Head_hero_id){
				return false;
			}
			
			if (!old_lord.Alert.__isset.is_head_hero_promote_available) {
				return false;
			}
			
			if(old_lord.Alert.__isset.is_head_hero_promote_available && 
			   !old_lord.Alert.Is_head_hero_promote_available && 
			   now_lord.Alert.Is_head_hero_promote_available)
			{
				return true;
			}
			
			return false;
		}
		
		
		/// <summary>
		/// Hero HP is reset for invader, boss and ship heroes before caching. A missing or no
		/// longer valid entry is replaced with a new FieldData; a valid one is updated in place.
		/// The spawn event is queued only when spawns are passed.
		/// </summary>
		private void SetExploreField(MsgField field, List<MsgSpawn> spawns = null) {
			FieldData oldField = this.exploreFieldMap.Get(field.Field_id);
			if(field.Devan_invader != null) {
				ResetHeroesHp(field.Devan_invader.Heroes);
			}
			if(field.Field_boss != null) {
				ResetHeroesHp(field.Field_boss.Heroes);
			}
			if(field.Random_ship != null) {
				ResetHeroesHp(field.Random_ship.Heroes);
			}


			if (oldField == null || !oldField.IsValid())
			{
				this.exploreFieldMap[field.Field_id] = new FieldData(field, spawns);
			}
			else
			{
				oldField.UpdateField(field);
				oldField.UpdateSpawns(spawns);
			}
			if(spawns != null) {
				AddEvent("spawn.changed", spawns);
			}
		}
		
		/// <summary>
		/// Replaces the Harvest wholesale. harvest starts as null, so SetProduction must run before
		/// UpdateProduction.
		/// </summary>
		private void SetProduction(List<MsgProduction> production) {
			harvest = new Harvest(production);
			AddEvent("production.changed");
		}
		
		private void UpdateProduction(MsgProduction production) {
			harvest.Update(production);
			AddEvent("production.changed");
		}
		
		/// <summary>
		/// Returns 0 until a previous lord exists, so the first SetLord call tracks no food change;
		/// the same holds for gold below.
		/// </summary>
		private int GetFoodDelta() {
			if (this.oldLord == null)
				return 0;

			return this.lord.Food - this.oldLord.Food;
		}

		private int GetGoldDelta() {
			if (this.oldLord == null)
				return 0;
			
			return this.lord.Gold - this.oldLord.Gold;
		}
		
		private void SetRankLordResponse(MsgRankingLordResponse res) {
			this.rankLordResponse = res;
			this.lordRanks = res.Members;
		}
		private void SetRankLordResponse(MsgVfcRankingResponse res) {
			this.VFCRankLordResponse = res;
		}
		
		private void SetSlotMachine(List<MsgRoulette> slotMachine) {
		}
		
		private void SetGiftList(List<MsgDeposit>depos) {
			// Replaces only the deposit list inside the cached mail response, through the response
			// object that Update passes in.
			mail.Update((MsgDepoboxListResponse d)=>d.Depos=depos);
		}
	}
}
