/*
 * Wraps server calls for exploration battles, raids, building development and task completion on
 * the partial LzServer class, and applies spawn rewards to the locally held lord. Most public
 * methods build a request object and send it with a success lambda and an error delegate. On
 * success the response is written into shared client caches (lord, heroes, parties, scene, fields,
 * buildings, tasks) before or around the caller's callback. Several methods invalidate caches
 * before sending so later reads reload from the server. Errors go through OpenErrorPopup, or
 * through ErrorCheckPopup for some task completions, with the caller's errorCallback passed along.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using valvanor.log;
using System.Linq;
using com.evlalix.network;

namespace com.evlalix.network{
    public partial class LzServer : MonoBehaviour, INetLayer{
		/// <summary>
		/// Adds one spawn reward to the lord, using the premium type and value when premium is
		/// true. Inventory-bound types only invalidate the inventory cache so it is refetched, and
		/// a type matching no branch changes nothing. FAME is capped at Fame_max: Fame 950, max
		/// 1000 and reward 100 gives 1000.
		/// </summary>
		void ApplyReward(MsgSpawnReward r, bool premium, MsgBooster booster){
			string type = premium ? r.Type_reward_premium : r.Type_reward;
			int val = premium ? r.Reward_value_premium : r.Reward_value;
			var lord = GetLord();
			if (type == "GOLD") {
				// Only GOLD and FOOD can be scaled, and only by a booster whose type is
				// PRODUCT_BOOST; a null booster or any other type adds the raw value, e.g. GOLD
				// 100 with no booster adds exactly 100.
				if (booster != null && booster.Type_booster == "PRODUCT_BOOST") {
					lord.Gold += booster.GetBoosted(val);
				} else {
					lord.Gold += val;
				}
			} else if (type == "FOOD") {
				if (booster != null && booster.Type_booster == "PRODUCT_BOOST") {
					lord.Food += booster.GetBoosted(val);
				} else {
					lord.Food += val;
				}
			} else if (type == "RUNE") {
				// RUNE, ACTION_POINT and MORALE are added unscaled and uncapped.
				lord.Rune += val;
			} else if (type == "CITYGUARDS") {
				// Unit, item and similar rewards are not counted locally; invalidating the
				// inventory makes the next read come from the server.
				inven.Invalidate ();
			} else if (type == "VELRONO") {
				// 엔젤 사용
				inven.Invalidate ();
			} else if (type == "THIEFGUILD") {
				// 브리간드 사용
				inven.Invalidate ();
			} else if (type == "UNIT") {
				// 유닛 획득
				inven.Invalidate ();
			} else if (type == "ITEM") {
				// 아이템 획득
				inven.Invalidate ();
			} else if (type == "ACTION_POINT") {
				// 행동력 스톤 보상
				lord.Action_point += val;
			} else if (type == "HERO") {
				// Reward types that reach an Assert.Fail branch change no local state beyond the
				// assertion.
				Assert.Fail(this, "Not reachable.");
			} else if (type == "MORALE") {
				// 모랄 충전
				lord.Morale += val;
			} else if (type == "STAT_POW") {
				Assert.Fail(this, "Not reachable.");
			} else if (type == "STAT_INT") {
				Assert.Fail(this, "Not reachable.");
			} else if (type == "STAT_LDS") {
				Assert.Fail(this, "Not reachable.");
			} else if (type == "HERO_EXP") {
				Assert.Fail(this, "Not reachable.");
			} else if (type == "DEVAN_INVADER") {
				Assert.Fail(this, "Not reachable.");
			} else if (type == "DEVAN_ELITE_MEDAL") {
				Assert.Fail(this, "Not reachable.");
			} else if (type == "TRADER") {
				// 상인에게 호감도
				Assert.Fail(this, "Not reachable.");
			} else if (type == "ENVOY") {
				// 사자에게 호감도
				Assert.Fail(this, "Not reachable.");
			} else if (type == "GOLD_BONUS") {
				// 황금시간 보상
				Assert.Fail(this, "Not reachable.");
			} else if (type == "SILVER_BONUS") {
				// 은둔시간 보상
				Assert.Fail(this, "Not reachable.");
			} else if (type == "RECOVERY") {
				// RECOVERY 스톤 보상
				Assert.Fail(this, "Not reachable.");
			} else if (type == "UNIT_ALL") {
				// 수목섬 NPC 보상
				Assert.Fail(this, "Not reachable.");
			} else if (type == "FAME") {
				//명성
				lord.Fame = Math.Min(lord.Fame + val, lord.Fame_max);
			} else if (type == "VISITOR_VELRONO") {
				// 방문자 보상
				inven.Invalidate ();
			} else if (type == "VISITOR_THIEFGUILD") {
				// 방문자 보상
				inven.Invalidate ();
			} else if (type == "EQUIP") {
				// 장비
				Assert.Fail(this, "Not reachable.");
			} else if (type == "EQUIP_BOX") {
				//장비상자
				Assert.Fail(this, "Not reachable.");
			} else if (type == "UNIT_TRANSFER") {
				// 바스카
				Assert.Fail(this, "Not reachable.");
			} else if (type == "MARKET_GOBLIN") {
				//상점고블린
				Assert.Fail(this, "Not reachable.");
			} else if (type == "DISMANTLE_GOBLIN") {
				//분해고블린
				Assert.Fail(this, "Not reachable.");
			} else if (type == "SUPPLY_GOBLIN") {
				//보급고블린
				Assert.Fail(this, "Not reachable.");
			}
		}

		/// <summary>
		/// Clears the field's current spawns first, then fetches a new set. If the field had no
		/// spawns or is fully explored it proceeds to the next spawns; otherwise it refreshes the
		/// current ones. The branch reads the FieldData fetched by GetField at the start.
		/// </summary>
		public void RefreshExploreSpawns(string fieldId, Action<IList<MsgSpawn>> callback, ErrorCallback errorCallback){
			var field = GetField(fieldId);
			DispatchEvent();
			ClearExploreSpawn(fieldId, null, null, (MsgLandPioneerResponse clearRes)=>{
				if(field.Field.Spawn_count == 0 || field.Field.IsFullyExplored()){
					new NextExploreSpawnsRequest(this, fieldId)
						.Send(new Action<MsgLandFieldproceedResponse>(res=>{
							SetExploreField(res.Field, res.Spawns);
							callback.Call(res.Spawns);
						}), delegate(int c, string m, string mc) {
							OpenErrorPopup(c, m, mc, errorCallback);
						});
				} else {
					new SkipExploreSpawnsRequest(this, fieldId)
						.Send(new Action<MsgLandRefreshResponse>(res=>{
							SetExploreField(res.Field, res.Spawns);
							// Only the refresh path updates the lord, since only that response
							// carries Lord_simple.
							SetLord(res.Lord_simple, "FIELD_REFRESH");
							callback.Call(res.Spawns);
						}), delegate(int c, string m, string mc) {
							OpenErrorPopup(c, m, mc, errorCallback);
						});
				}
			}, errorCallback);
		}

		/// <summary>
		/// Passes the response straight to callback without touching any cache.
		/// </summary>
		public void GetBattleInfo(string battleId, Action<MsgLandBattleinfoResponse> callback, ErrorCallback errorCallback){
			new GetBattleInfoRequest(this, battleId)
				.Send(callback, delegate(int c, string m, string mc) {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		/// <summary>
		/// Invalidates the field, the explore map and the simple mission-quest alert before
		/// attacking so they reload afterwards. On success it marks a battle as begun and merges
		/// the returned field into the cached FieldData, which must already be in exploreFieldMap.
		/// </summary>
		public void AttackExploreBoss(MsgLandBossRequest req, Action<MsgLandBossResponse> callback, ErrorCallback errorCallback){
			InvalidateExploreField(req.Field_id);
			InvalidateExploreMap();
			InvalidateExploreField(req.Field_id);
			InvalidateMissionQuestSimple();
			new AttackExploreBossRequest(this, req)
				.Send(new Action<MsgLandBossResponse>(res=> {
					SetBeginBattleFlag();
					var field = exploreFieldMap.Get(req.Field_id);
					field.UpdateField(res.Field);
					callback.Call(res);
				}), delegate(int c, string m, string mc) {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		/// <summary>
		/// Finishes a boss battle. On a win the returned party heroes are kept in watingHeroes
		/// instead of being applied; on a loss they are applied at once with UpdateHeroes.
		/// Afterwards the land area is dropped and scene, rescue hero, mission alert and prison are
		/// updated. Callback runs before the main quest and tutorial state are updated.
		/// </summary>
		public void AttackExploreBossDone(string fieldId, Action<MsgLandBossdoneResponse> callback, ErrorCallback errorCallback){
			FieldData field = GetField(fieldId);
			new AttackExploreBossDoneRequest(this, fieldId)
				.Send(new Action<MsgLandBossdoneResponse>(res=>{
					SetParties(res.Parties);
					if(res.Report.AmIWinner()){
						watingHeroes = res.Party_heroes;
						var areaId = ExploreAreaId.GetAreaId(fieldId);
						var stageNo = ExploreAreaId.GetStageNo(fieldId);
						var areaCache = GetExploreAreaCache(areaId.ToString());
						// Requires a cached area entry matching both the area id and the stage
						// number taken from fieldId. For example, ADELLAN stage 3 matching the
						// cache sends tutorial_clear, and pairs not listed send nothing.
						bool isLastStage = areaCache != null && areaCache.Area_id == areaId.ToString() && areaCache.Stage == stageNo;
						if(isLastStage){
							string eventName = null;
							if(areaId == ExploreAreaId.ADELLAN && stageNo == 3){
								eventName = "tutorial_clear";
							} else if(areaId == ExploreAreaId.ADELLAN && stageNo == 5){
								eventName = "open_guild";
							} else if(areaId == ExploreAreaId.LYNN && stageNo == 1){
								eventName = "dedicated_user";
							}
							if(eventName != null){
								var map = new Dictionary<string,string>();
								map["adventure_area"] = areaCache.ToString();
								map["field_no"] = stageNo.ToString();
								AppsflyerBridge.TrackEvent(eventName, map);
							}
						}
					} else {
						UpdateHeroes(res.Party_heroes);
					}
					// Dropping the land area makes the next request for it refetch from the
					// server.
					DelLandArea(ExploreAreaId.GetAreaIdToText(fieldId));
					SetScene(res.Scene);
					/* 구조 코드 업데이트 */
					if(ExploreScene.rescueId != null){
						heroMap.RemoveRescueHero(ExploreScene.rescueId);
					}
					GetAlert().Mission_quest_simple = res.Mission_quest_simple;
					UpdatePrison(res.Prison_info);
					callback.Call(res);
					//튜토리얼 메인 퀘스트 클리어
					ResetMainQuest(res.Main_quest);
					// ResetMainQuest may have just set cleared_quest to the previous main quest,
					// but this line then overwrites it with the server's Cleared_main_quest.
					Singleton<TutorialManager>.Instance.cleared_quest = res.Cleared_main_quest;
					// The explore map is invalidated when a main quest was cleared or the simple
					// mission quest reports FINISHED.
					if(res.Cleared_main_quest != null || (res.Mission_quest_simple != null && res.Mission_quest_simple.Type_status.EqualsEx("FINISHED"))){
						InvalidateExploreMap();
					}
					// Uses the field fetched before the request, so its Boss_hero must be set.
					Singleton<TutorialManager>.Instance.SetBossInfo(field.Field.Boss_hero.Card_id);
					EventComponent.SendEvent("insert_quest", res.Main_quest);
					SendBattleLog(res.Report);
				}), delegate(int c, string m, string mc) {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		/// <summary>
		/// Replaces the main quest in the alert data. GetOld gives the previously stored alert;
		/// when old and new quests both exist with different ids, the old one becomes the
		/// tutorial's cleared quest before the new one is stored with alert2.Set.
		/// </summary>
		private void ResetMainQuest(MsgQuest inMainQuest){
			var authData = alert2.GetOld();
			MsgAuthAlertResponse auth = alert2.Get();
			if(authData.Main_quest != null && inMainQuest != null && authData.Main_quest.Quest_id != inMainQuest.Quest_id){
				Singleton<TutorialManager>.Instance.cleared_quest = authData.Main_quest;
			}
			auth.Main_quest = inMainQuest;
			alert2.Set(auth);
		}

		/// <summary>
		/// The auto flag and target index go to the server unchanged; the response reaches callback
		/// without touching any cache.
		/// </summary>
		public void AttackBattleTarget(string battleId, int target, bool auto, Action<MsgLandBattletargetResponse> callback, ErrorCallback errorCallback){
			new AttackBattleTargetRequest(this, battleId, target, auto)
				.Send(callback, delegate(int c, string m, string mc) {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		} 

		/// <summary>
		/// Applies a finished boss battle's rewards. It updates the lord and gathers the main pick
		/// result plus each kill reward's pick result into one list. Heroes are added in a single
		/// AddHeroes call, and only when the list is not empty.
		/// </summary>
		public void SetRewardExploreBoss(MsgField field, MsgLandBossdoneResponse res){
			bool isSuperBoss = field.Super_boss_card_id != null;

			// 보상
			var items = new List<MsgPickResult>();

			SetLord(res.Lord_simple, "BOSS");
			if(res.Pick_result != null){
				items.Add(res.Pick_result);
			}
			foreach(MsgRewardGain gain in res.Boss_kill_rewards){
				if(gain.Pick_result != null){
					items.Add(gain.Pick_result);
				}
				if(gain.Equip != null){
					// Equipment and inventory caches may be invalidated once per reward that
					// carries them.
					InvalidateEquipItems();
				}
				if(gain.Item != null){
					InvalidateInven();
				}
			}

			if(items.Count > 0){
				AddHeroes(items, TrackEventName.BOSS);
			}

			// On a win, a super boss field tracks a guardian event for each picked hero whose card
			// id equals Super_boss_card_id. A clear event with the lord's level follows.
			if(res.Report.AmIWinner()){
				// 슈퍼보스이면, 지원 캐릭인지 찾는다.
				if(isSuperBoss){
					items.ForEach(delegate(MsgPickResult pick) {
						if(pick.Picked_hero.Card_id == field.Super_boss_card_id){
							TrackEvent(TrackCategory.HERO, TrackEventName.GET_GUARDIAN, field.Field_id, pick.Picked_hero.Card_id);
						}
					});
				}
				TrackEvent(TrackCategory.PIONEER, TrackEventName.CLEAR, field.Field_id, lord.Level);
			}
			DispatchEvent();
		}

		/// <summary>
		/// Same success flow as AttackExploreBoss, but nothing is invalidated before sending.
		/// </summary>
		public void AttackExploreDevan(MsgLandInvaderRequest req, Action<MsgLandInvaderResponse> callback, ErrorCallback errorCallback){
			new AttackExploreDevanRequest(this, req)
				.Send(new Action<MsgLandInvaderResponse>(res=>{
					SetBeginBattleFlag();
					var field = exploreFieldMap.Get(req.Field_id);
					field.UpdateField(res.Field);
					callback.Call(res);
				}), delegate(int c, string m, string mc) {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		/// <summary>
		/// Invalidates map and field before the request. On success the head hero's Villain_fame
		/// grows by the fame the player's party acquired. Field, lord, parties, heroes, scene and
		/// prison are then refreshed before callback and the hero.changed event.
		/// </summary>
		public void AttackExploreDevanDone(string fieldId, Action<MsgLandInvaderdoneResponse> callback, ErrorCallback errorCallback){
			InvalidateExploreMap();
			InvalidateExploreField(fieldId);
			new AttackExploreDevanDoneRequest(this, fieldId)
				.Send(new Action<MsgLandInvaderdoneResponse>(res=>{
					// The rescue hero is removed from the hero map only when the player did not
					// win.
					if(ExploreScene.rescueId != null && !res.Report.AmIWinner()){
						heroMap.RemoveRescueHero(ExploreScene.rescueId);
					}
					MsgBattlePartyInfo myParty = res.Report.GetMyParty();
					// The head hero is found through the lord's Head_hero_id and must be present
					// in the hero map.
					MsgHero head = GetHeroes().GetHero(this.GetLord().Head_hero_id);
					//비램 명성
					head.Villain_fame += myParty.Fame_acquired;
					FieldData field = exploreFieldMap.Get(fieldId);
					field.UpdateField(res.Field);
					SetLord(res.Lord_simple, "DEVAN");
					SetParties(res.Parties);
					UpdateHeroes(res.Party_heroes);
					SetScene(res.Scene);
					UpdatePrison(res.Prison_info);
					callback.Call(res);
					AddEvent("hero.changed", null);
					SendBattleLog(res.Report);
				}), delegate(int c, string m, string mc) {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		public void AttackRaid(MsgLegionRaidRequest req, Action<MsgLegionRaidResponse> callback, ErrorCallback errorCallback){
			new AttackRaidRequest(this, req)
				.Send(new Action<MsgLegionRaidResponse>(res=>{
					// Tracks RAID when the tactic equals the first configured raid tactic and
					// RAID_FULL when it equals the second; index 1 is read only if index 0 does
					// not match, and other tactics track nothing.
					if (req.Type_tactic == Net.Instance.GetSetting().Raid_tactics[0].Type_tactic) {
						this.TrackEvent(TrackCategory.PORTAL, TrackEventName.RAID, 1);
					} else if (req.Type_tactic == Net.Instance.GetSetting().Raid_tactics[1].Type_tactic) {
						this.TrackEvent(TrackCategory.PORTAL, TrackEventName.RAID_FULL, 1);
					}
					SetBeginBattleFlag();
					SetLord(res.Lord_simple, "RAID");
					UpdateHeroes(res.Heroes);
					SetScene(res.Scene);
					callback.Call(res);
					SendBattleLog(res.Report);
				}), delegate(int c, string m, string mc) {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		public void AttackWorldBoss(MsgLegionRaidRequest req, Action<MsgLegionRaidResponse> callback, ErrorCallback errorCallback){
			// Morale is read before sending, so the tracked MORALE_USE value is the drop after
			// SetLord applies the response. For example, 50 before and 40 after tracks 10.
			int moralBefore = this.lord.Morale;
			new AttackRaidRequest(this, req)
				.Send(new Action<MsgLegionRaidResponse>(res=>{
					SetBeginBattleFlag();
					SetLord(res.Lord_simple, "WORLD_BOSS");
					UpdateHeroes(res.Heroes);
					SetScene(res.Scene);
					callback.Call(res);
					SendBattleLog(res.Report);
					this.TrackEvent(TrackCategory.PORTAL, TrackEventName.MORALE_USE, "WORLDBOSS", moralBefore - lord.Morale);
				}), delegate(int c, string m, string mc) {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		// 퇴각
		public void RetreatExploreScene(string fieldId, Action<MsgLandRecallResponse> callback, ErrorCallback errorCallback = null){
			// Invalidates the field before recalling. The response then refreshes lord, parties,
			// heroes, city, scene and the cached field, which must already be in exploreFieldMap.
			this.InvalidateExploreField(fieldId);
			new RetreatExploreRequest(this, fieldId)
				.Send(new Action<MsgLandRecallResponse>(res=>{
				SetLord(res.Lord_simple, "RETREAT");
				SetParties(res.Parties);
				UpdateHeroes(res.Heroes);
				SetCity(res.City);
				SetScene(res.Scene);
				this.exploreFieldMap.Get(fieldId).UpdateField(res.Field);
				callback.Call(res);
			}), delegate(int c, string m, string mc) {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		public IDictionary<string, MsgParty> GetParties(){
			// Returns the cached dictionary itself, so callers see later updates to it.
			return parties;
		}

		/// <summary>
		/// Looks up the party by hero id in heroPartyMap.
		/// </summary>
		public MsgParty GetParty(string heroId){
			return heroPartyMap.Get(heroId);
		}

		public MsgBuilding GetBuilding(BuildingId b){
			return buildings.Get(b);
		}

		// 세션 다시 만들기 전에는 항상 호출하여 빌딩모델을 업데이트 할 것
		public void RefreshBuilding(Action<Dictionary<BuildingId, MsgBuilding>> callback, ErrorCallback errorCallback = null){
			// Serves the cache when it holds one fewer entry than BuildingId has values. Otherwise
			// it requests only the ids missing from the cache. If none are missing, the cache is
			// returned without a request.
			if(buildings.Count == EnumClass<BuildingId>.Size-1){
				callback.Call(buildings); // bank, museum 제외
			} else {
				var toLoad = new List<BuildingId>();
				foreach(var b in EnumClass<BuildingId>.Values){
					if(!buildings.ContainsKey(b)){
						toLoad.Add(b);
					}
				}
				if(toLoad.IsNotEmpty()){
					new BuildingInfoRequest(this, toLoad.ToArray())
						.Send(new Action<MsgBuildingInfoResponse>(res=>{
							SetBuildings(res.Buildings);
							// resource is replaced from the same response as the buildings.
							resource = res.Resource;
							callback.Call(buildings);
						}), delegate(int c, string m, string mc) {
							OpenErrorPopup(c, m, mc, errorCallback);
						});
				} else {
					callback.Call(buildings);
				}
			}
		}

		/// <summary>
		/// Always requests this one building, whether or not it is cached.
		/// </summary>
		public void RefreshBuilding(BuildingId id, Action callback, ErrorCallback errorCallback = null) {
			var toLoad = new List<BuildingId>();
			toLoad.Add (id);
			new BuildingInfoRequest(this, toLoad.ToArray())
				.Send(new Action<MsgBuildingInfoResponse>(res => {
					SetBuildings(res.Buildings);
					resource = res.Resource;
					callback.Call();
				}), delegate(int c, string m, string mc) {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		// 건물 수리
		public void RepairBuilding(string buildingType, Action<MsgBuildingRepairResponse> callback, ErrorCallback errorCallback = null){
			// The building and lord are replaced from the response, and the building.repair event
			// fires after callback.
			new BuildingRepairRequest(this, buildingType)
				.Send(new Action<MsgBuildingRepairResponse>(res=>{
					UpdateBuilding(res.Building);
					SetLord(res.Lord, TrackCategory.BUILDING_DEVELOP);
					callback.Call(res);
					AddEvent ("building.repair", null);
				}),delegate(int c, string m, string mc) {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		/**
		 * 건물 개발 
		 * @param heroId 지휘관 ID
		 * @param bid 건물 이름
		 */
		public void BeginTask(string heroId, BuildingId bid, Action<MsgBuildingDevelopResponse> callback, ErrorCallback errorCallback = null){
			// Starts development. The assigned hero and the building are updated and the new task
			// is added before the lord update and callback. The action log is sent last.
			new DevelopBeginRequest(this, heroId, bid)
				.Send(new Action<MsgBuildingDevelopResponse>(res=>{
					UpdateHeroes(new MsgHero[]{ res.Hero});
					UpdateBuilding(res.Building);

					AddTask(res.Task);
					SetLord(res.Lord_simple, TrackCategory.BUILDING_DEVELOP);
					callback.Call(res);
					DortelixLogBridge.SendActionLog("insideAffair", "build", bid.ToString(), string.Empty, 0);
				}),delegate(int c, string m, string mc) {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		/// <summary>
		/// Before sending, invalidates the cache tied to the building being completed: heroes for
		/// PALACE, saloon missions for COUNCIL, research for LAB. The request flag is true when
		/// LocalTime.IsFreeDone returns false for the task. Errors go through ErrorCheckPopup.
		/// </summary>
		public void CompleteDevTask(MsgTask task, Action<MsgTaskDevelopResponse> callback, ErrorCallback errorCallback = null){
			var building = GetBuilding(EnumClass<BuildingId>.Parse(task.Target_id));
			if(building != null){
				if(building.GetId() == BuildingId.PALACE){
					heroMap.Invalidate ();
				} else if(building.GetId() == BuildingId.COUNCIL){
					saloonMissions.Invalidate(false);
					AddEvent("saloon.changed",null);
				} else if(building.GetId() == BuildingId.LAB){
					InvalidateResearch();
					AddEvent ("research.changed", null);
				}
			}
			new DevCompleteRequest(this, task.Id, !LocalTime.IsFreeDone(task))
				.Send(new Action<MsgTaskDevelopResponse>(res=>{
					RemoveTask(task);
					UpdateBuilding(res.Building);
					UpdateHeroes(new MsgHero[]{ res.Hero});
					SetAlertMissionQuest(res.Mission_quest_simple, true);
					SetLord(res.Lord, TrackCategory.TIME_CUT);
					SetCity(res.City);
					SetScene(res.Scene);
					SetHeroSearchOptions(res.Tavern);

					// building is null when the id is not cached; the target id is tracked instead.
					TrackEvent(TrackCategory.BUILDING, TrackEventName.LEVEL_UP, building != null ? building.Name : task.Target_id, res.Building.Level);
					
					callback.Call(res);
				}), delegate(int c, string m, string mc) {
					ErrorCheckPopup(c, m, mc, errorCallback);
				});
		}
		/// <summary>
		/// When the message code is EC_0087, the task cache is invalidated and reloaded through
		/// GetTasks, and the popup opens only from that call's success delegate. Any other code
		/// opens the popup at once.
		/// </summary>
		private void ErrorCheckPopup(int code, string message, string msg_code, ErrorCallback callback) {
			if (msg_code == "EC_0087") {
				taskMap.Invalidate ();
				GetTasks (delegate(TaskMap s) {
					OpenErrorPopup (code, message, msg_code, callback);
				}, null);

			} else {
				OpenErrorPopup (code, message, msg_code, callback);
			}
		}
		/// <summary>
		/// Missions are invalidated before sending. After the callback, GetMissions with null
		/// callbacks reloads them, and a bonus reward's item updates the consumable count.
		/// </summary>
		public void CompleteMissionTask(MsgTask task, Action<MsgTaskMissionResponse> callback, ErrorCallback errorCallback = null){
			this.missions.Invalidate(false);
			new MissionCompleteRequest(this, task.Id, !LocalTime.IsFreeDone(task))
				.Send(new Action<MsgTaskMissionResponse>(res=>{
					SetLord(res.Lord_simple, "MISSION");
					UpdateHeroes(new MsgHero[]{ res.Hero});
					RemoveTask(task);
					callback.Call(res);
					GetMissions(null, null);
					if(res.Reward_bonus != null){
						UpdateConsumeItem(res.Reward_bonus.Item);
					}
				}), delegate(int c, string m, string mc) {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}
		/// <summary>
		/// Saloon missions are invalidated and saloon.changed fires before callback, so the
		/// listener sees the reset cache.
		/// </summary>
		public void CompleteSaloonMissionTask(MsgTask task, Action<MsgTaskSaloonmissionResponse> callback, ErrorCallback errorCallback = null){
			new SaloonMissionCompleteRequest(this, task.Id, !LocalTime.IsFreeDone(task))
				.Send(new Action<MsgTaskSaloonmissionResponse>(res=>{
					SetLord(res.Lord_simple, "MISSION");
					UpdateHeroes(new MsgHero[]{ res.Hero});
					RemoveTask(task);
					saloonMissions.Invalidate(false);
					AddEvent("saloon.changed", null);
					if(res.Reward_bonus != null){
						UpdateConsumeItem(res.Reward_bonus.Item);
					}
					callback.Call(res);
				}), delegate(int c, string m, string mc) {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}
		/// <summary>
		/// Takes a hero id instead of a task. It invalidates heroes and prison, loads the tasks and
		/// completes the task found for that hero, so a task must exist for persuadingHeroId.
		/// Success and failure are handled differently, as below.
		/// </summary>
		public void CompletePersuadeTask(string persuadingHeroId, Action<MsgTaskPersuadeResponse> callback, ErrorCallback errorCallback = null){
			heroMap.Invalidate();
			prison.Invalidate(false);
			GetTasks(delegate(TaskMap taskMap) {
				MsgTask task = taskMap.GetHeroTask(persuadingHeroId);
				new PersuadeCompleteRequest(this, task.Id, !LocalTime.IsFreeDone(task))
					.Send(new Action<MsgTaskPersuadeResponse>(res=>{
						RemoveTask(task);
					SetLord(res.Lord, "PERSUADE");
						UpdateHeroes(new MsgHero[]{ res.Try_hero});
					UpdatePrison(res.Prisoners, null);
					// On SUCCESS, callback runs only inside the persuade popup's delegate, after
					// the hero is added and the scene updated. On failure, a result message event
					// is queued and callback runs at once.
					if(res.Type_persuade_result == "SUCCESS"){
						EventPopup.Open(new EventPopupData(EventPopupType.PERSUADE, task.Hero_id), delegate(EventPopup p) {
							AddHero(res.Pick_result, TrackEventName.PERSUADE);
							SetScene(res.Scene);
							DispatchEvent();
							callback.Call(res);
						});
						}
					else{
						AddEvent("result_message", new TitleMessagePopupData(Message.Get("FAIL"), res.Fail_result_text));
						callback.Call(res);
							}
					}), delegate(int c, string m, string mc) {
						ErrorCheckPopup(c, m, mc, errorCallback);
					});
			}, null);
		}
		/// <summary>
		/// Completes a pioneer task, removes it and updates the hero; the picked hero is added with
		/// INN tracking before callback.
		/// </summary>
		public void CompletePioneerTask(MsgTask task, Action<MsgTaskPioneerResponse> callback, ErrorCallback errorCallback = null){
			new PioneerCompleteRequest(this, task.Id, !LocalTime.IsFreeDone(task))
				.Send(new Action<MsgTaskPioneerResponse>(res=>{
					RemoveTask(task);
					UpdateHeroes(new MsgHero[]{ res.Hero});
					AddHero(res.Pick_result, TrackEventName.INN);
					callback.Call(res);
				}), delegate(int c, string m, string mc) {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}
	}
}
