/*
 * Wraps server requests for visitor tickets, chapters, quests, world boss, defence, harvests,
 * portal spots, random ships and rescues, each built as a request object and sent with a success
 * and a failure callback. On success the handler first writes the response into this partial
 * class's shared state (lord, heroes, explore fields, cached indexes), then calls the caller's
 * callback, and sends analytics or battle logs last. Every failure goes to OpenErrorPopup together
 * with the caller's optional errorCallback. Several getters answer from caches (chapter info,
 * world boss) and only hit the server on a miss. It also holds local resource checks that open the
 * navigator when something is short, plus analytics and review-popup helpers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using config.ex;
using API;
using valvanor.log;
using valvanor.collection;

namespace com.evlalix.network
{
	public partial class LzServer : MonoBehaviour, INetLayer
	{
		public void UseVisitorTicket(string visitorId, int count, Action<MsgLegionUseticketResponse> callback, ErrorCallback errorCallback = null) {
			var alert = alert2.Get();
			var main_quest = alert.Main_quest;
			// When the active main quest is an EVENT_CONDUCT quest whose parameter is this
			// visitor, the ticket is spent through the quest-conduct request instead, so the quest
			// advances in the same call; count is not sent on that path.
			if (main_quest != null && main_quest.Quest_type == "EVENT_CONDUCT" && visitorId == main_quest.Quest_param) {
				new PickHeroQuestConductRequest(this, main_quest.Quest_id, main_quest.Quest_param).Send(
					(MsgQuestConductResponse res) => {
						// The main quest is reset before the ticket result is stored, so the
						// caller's callback already sees the advanced quest.
						ResetMainQuest(res.Main_quest);
						SetMsgLegionUseticketResponse(res.Legion_useticket, visitorId);
						callback.Call(res.Legion_useticket);

						SendHeroPickLog("VisitorTicket_Tutorial", res.Legion_useticket.Pick_results);
					},
					(int c, string m, string mc) => {
						OpenErrorPopup(c, m, mc, errorCallback);
					});
			} else {
				new UseHeroTicketRequest(this, visitorId, count).Send(
					(MsgLegionUseticketResponse res) => {
						SetMsgLegionUseticketResponse(res, visitorId);
						callback.Call(res);
						SendHeroPickLog("VisitorTicket", res.Pick_results);
					},
					(int c, string m, string mc) => {
						OpenErrorPopup(c, m, mc, errorCallback);
					});
			}
		}

		public void SaveTag(string key, string tag, Action callback, ErrorCallback errorCallback) { 
			new SaveTagRequest(this, key, tag).Send(
				() => {
					// The local episode list is only changed after the server accepts the tag; a
					// failed save leaves it untouched.
					MsgEx.SetTag(episodes, key, tag);

					TrackEvent(TrackCategory.TAG, key, tag);
					callback.Call();
				},
				(int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		public List<MsgEpisode> GetEpisodes() { 
			return this.episodes;
		}

		#region Portal
		/// <summary>
		/// Unlocks only the portal button id, with no check of the lord's current unlock list and
		/// no local update of it.
		/// </summary>
		public void UnlockArena(Action callback, ErrorCallback errorCallback = null) {
			List<string> list = new List<string>();
			list.Add(CityId.portal.ToString());
			new UnlockButtonRequest(this, list).Send(
				() => {
					callback.Call();
				},
				(int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}
		#endregion

		public void OpenChapter(string episode, string chapter, Action<MsgTriggerOpenchapterResponse> callback, ErrorCallback errorCallback = null) {
			new OpenChapterRequest(this, episode, chapter).Send(
				(MsgTriggerOpenchapterResponse res) => {
					// The cached chapter is marked opened only on success, so local state follows
					// the server's answer.
					var ch = MsgEx.GetChapter(episodes, episode, chapter);
					ch.Is_opened = true;
					callback.Call(res);
				},
				(int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}


		public void CloseChapter(string episode, string chapter, bool complete, Action<MsgTriggerClosechapterResponse> callback, ErrorCallback errorCallback = null) {
			new CloseChapterRequest(this, episode, chapter, complete).Send(
				(MsgTriggerClosechapterResponse res) => {
                    // The lord snapshot is applied before the chapter flags, and Is_completed
                    // takes the caller's complete value, not a value from the response.
                    SetLord(res.Lord_simple);
					var ch = MsgEx.GetChapter(episodes, episode, chapter);
					ch.Is_closed = true;
					ch.Is_completed = complete;
					callback.Call(res);
				},
				(int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		public void GetChapterInfo(string episode, string chapter, Action<MsgTriggerIndexchapterResponse> callback, ErrorCallback errorCallback = null) {
			// Chapter info is cached per (episode, chapter); a hit calls back at once without a
			// request, and failed requests store nothing, so the next call retries.
			MsgTriggerIndexchapterResponse res = chapterInfo.Get(episode, chapter);
			if (res != null) {
				callback.Call(res);
			} else {
				new ChapterInfoRequest(this, episode, chapter).Send(
					(MsgTriggerIndexchapterResponse res2) => {
						chapterInfo.Add(episode, chapter, res2);
						callback.Call(res2);
					},
					(int c, string m, string mc) => {
						OpenErrorPopup(c, m, mc, errorCallback);
					});
			}
		}

		public void AddQuest(string questId, Action<MsgQuestTriggerResponse> callback, ErrorCallback errorCallback = null) {
			new AddQuestRequest(this, questId).Send(
				(MsgQuestTriggerResponse res) => {
					// The response's quest list replaces the general quest entries before the
					// caller sees the result.
					UpdateQuests(QuestType.General, res.Quests);
					callback.Call(res);
				},
				(int c, string m, string mc ) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		[Obsolete]
		public void UnlockButton(string[] id, Action callback, ErrorCallback errorCallback = null) {
			// Ids already in lord.Unlocked_buttons are skipped with a warning; the check reads
			// only the lord's list, so an id given twice and not yet unlocked is sent twice.
			List<string> unlock = new List<string>();
            foreach (string s in id) {
                if (!this.IsUnlocked(s)) {
                    unlock.Add(s);
                } else {
                    log.Warn("Button {0} is already unlocked", s);
                }
            }
			if (unlock.IsNotEmpty()) { 
				new UnlockButtonRequest(this, unlock).Send(
					() => {
						// The local unlock list grows only after the server confirms, then an
						// "unlock" event is queued for listeners.
						lord.Unlocked_buttons.AddRange(unlock);

						this.AddEvent("unlock");
						callback.Call();
					},
					(int c, string m, string mc) => {
						OpenErrorPopup(c, m, mc, errorCallback);
					});
			} else {
				// With nothing to send there is no request; the callback runs first, and the
				// "unlock" event is queued and dispatched right away, which the request path does
				// not do.
				callback.Call();
				this.AddEvent("unlock");
				DispatchEvent();
			}
		}

		public void GetWorldBossRanking(int rank, int pageSize, string rankingType, Action<MsgRankingWorldbossResponse> callback, ErrorCallback errorCallback = null) {
			new WorldBossRankRequest(this, rank, pageSize, rankingType).Send(
				(MsgRankingWorldbossResponse res) => {
					callback.Call(res);
				},
				(int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		public void GetWorldBossLegionRanking(string rankingType, Action<MsgRankingWorldbosslegionResponse> callback, ErrorCallback errorCallback = null) {
			new WorldBossLegionRankRequest(this, rankingType).Send(
				(MsgRankingWorldbosslegionResponse res) => {
					callback.Call(res);
				},
				(int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		public void GetWorldBossInfo(Action<MsgWorldbossInfoResponse> callback, ErrorCallback errorCallback = null) {
			// While the cached world boss data is valid it is returned at once; otherwise a fresh
			// response is stored before the callback so later calls can use it.
			if (worldBoss.IsValid()) {
				callback.Call(worldBoss.Get());
			} else {
				new WorldBossInfoRequest(this).Send(
					(MsgWorldbossInfoResponse res) => {
						worldBoss.Set(res);
						if(res.Lord != null) SetLord(res.Lord);
						callback.Call(res);
					},
					(int c, string m, string mc) => {
						OpenErrorPopup(c, m, mc, errorCallback);
					});
			}
		}

		public void GetDefendInfo(Action<MsgHeroDefendinfoResponse> callback, ErrorCallback errorCallback = null) { 
			new DefendInfoRequest(this).Send(
				(MsgHeroDefendinfoResponse res) => {
					// Lord and hero data from the response are applied before the callback, so the
					// defence screen reads current state.
					SetLord(res.Lord);
					UpdateHeroes(res.Heroes);
					callback.Call(res);
				},
				(int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		public void SetDefend(List<string> hero_ids, List<int> slot_ids, List<string> commander_ids, Action callback, ErrorCallback errorCallback = null) {
			new SetDefendRequest(this, hero_ids, slot_ids, commander_ids).Send(
				() => {
					// A changed defence layout can change alerts, so the alert cache is marked
					// invalid and the next alert read picks up fresh data.
					InvalidateAlert ();

					callback.Call();
				},
				(int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		public void AttackWorldBoss(string bossId, string partId, string tactics, List<string> heroIds, List<int> slots, Action<MsgWorldbossBattleResponse> callback, ErrorCallback errorCallback = null) {
			// The request message is filled field by field; heroIds and slots are passed on as
			// given, so their pairing by index is the caller's job.
			var data = new MsgWorldbossBattleRequest();
			data.Boss_id = bossId;
			data.Part_id = partId;
			data.Type_tactic = tactics;
			data.Hero_ids = heroIds;
			data.Slot_ids = slots;

			new AttackWorldBossRequest(this, data).Send(
				(MsgWorldbossBattleResponse res) => {
					// State is updated in order (battle flag, report, optional lord, heroes)
					// before the callback, and the battle log goes out after it.
					SetBeginBattleFlag();
					AddReport(res.Report_id, res.Battle_report);
					if(res.Lord != null) SetLord(res.Lord);
					UpdateHeroes(res.Heroes);
					callback(res);

					SendBattleLog(res.Battle_report);
				},
				(int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		public void GetDefenseNews(Action<MsgReportLastdefenseResponse> callback, ErrorCallback errorCallback = null) { 
			// The hero cache is marked invalid before the request is sent, so it is invalidated
			// even if the request fails.
			heroMap.Invalidate();
			new DefenseNewsRequest(this).Send(
				(MsgReportLastdefenseResponse res) => {
					callback.Call(res);
				},
				(int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}
		#region Harvest
		public void Harvest(BuildingId buildingId, Action<MsgBuildingHarvestResponse> callback, ErrorCallback errorCallback = null) {
			new HarvestRequest(this, buildingId).Send(
				(MsgBuildingHarvestResponse res) => {
					// SetLord gets the HARVEST category and building id, and the quest list cache
					// is invalidated because harvesting can move quest progress.
					SetLord(res.Lord, TrackCategory.HARVEST, buildingId);
					UpdateProduction(res.Production);
					questList.Invalidate(false);

					callback.Invoke(res);
				},
				(int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}
		#endregion


		#region Portal
		public void HarvestPortal(string spot_id, Action<MsgPortalHarvestResponse> callback, ErrorCallback errorCallback = null) {
			new HarvestPortalRequest(this, spot_id).Send(
				(MsgPortalHarvestResponse res) => {
					SetLord(res.Lord, TrackCategory.HARVEST_PORTAL, spot_id);

					// Update
					MsgPortalIndexResponse portalSpotIndex = portalIndex.Get ();
					List<MsgPortalSpot> spots = portalSpotIndex.Spots;
                    int i = spots.FindIndex(s => s.Id.Equals(spot_id));
                    // If no cached spot has this id, nothing is replaced and no "spot.changed"
                    // event is sent, but the callback still runs.
                    if (i > -1 && i < spots.Count) {
                        spots[i] = res.Spot;
                        portalIndex.Set(portalSpotIndex);

						EventComponent.SendEvent ("spot.changed", res.Spot);
					}

					callback.Invoke(res);
				},
				(int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}
		#endregion
		public Harvest GetHarvest() {
			return harvest;
		}
		/// <summary>
		/// Returns whether the lord holds at least needAmount of resType; a false result also opens
		/// the navigator for that resource type.
		/// </summary>
		public bool CheckResourceEnough(int needAmount, NavigatorCondiType resType, string hero_id=null) {
			bool enough = false;
			if(resType == NavigatorCondiType.RUNE) {
				enough = lord.Rune >= needAmount;
			} else if(resType == NavigatorCondiType.FOOD) {
				enough = lord.Food >= needAmount;
			} else if(resType == NavigatorCondiType.GOLD) {
				enough = lord.Gold >= needAmount;
			} else if(resType == NavigatorCondiType.MEDAL_COIN) {
				enough = lord.Medal_coin >= needAmount;
			} else if(resType == NavigatorCondiType.DEVELOPER) {
				// For developers needAmount is ignored: the check passes while running DEVELOP
				// tasks are below the VIP maximum, e.g. max 3 and 2 running gives 1 > 0, true.
				int maxDevelopCount = GetVip().Building_develop_hero_max;
				int curDevelopCount = GetCachedTasks().Get(TaskType.DEVELOP).Count;
				enough = (maxDevelopCount - curDevelopCount) > 0;
			} else if (resType == NavigatorCondiType.LP) {
				enough = lord.Legionz_point >= needAmount;
			} else if (resType == NavigatorCondiType.AP) {
				enough = lord.Action_point >= needAmount;
			} else if (resType == NavigatorCondiType.MORALE) {
				enough = lord.Morale >= needAmount;
			} else if (resType == NavigatorCondiType.ATTACK_CHANCE) {
				// Remaining attacks are max minus used; with max 5, used 3 and needAmount 2 this
				// gives 2 >= 2, true.
				int ac_max = arena.Get().Attack_count_max;
				int ac = arena.Get().Attack_count;				
				enough = (ac_max-ac)>=needAmount;
			} else if (resType == NavigatorCondiType.BOSS_FAME) {
				// Needs hero_id for this type; it passes when the lead hero's villain fame has
				// reached the Fame_max of the villain grade entry that matches the hero's grade.
				MsgHero lead = heroMap.GetMyHero(hero_id);
				MsgHeroVillain heroVillain = setting.Hero_villains.Find((MsgHeroVillain v) => v.Grade == lead.Villain_grade);
				enough = heroVillain.Fame_max <= lead.Villain_fame;
			} else {
				// For an unsupported type enough stays false, so the navigator is still opened
				// with that type.
				Assert.Fail(this, "That type doesn't supported in this Func");
			}

			if (!enough) {
				EventComponent.SendEvent ("navigator.open", resType);
			}

			return enough;
		}

		public bool CheckNeedBuildingLevel(MsgBuilding building) {
			if(building.Need_type != null) {
				MsgBuilding needBuilding = GetBuilding(EnumClass<BuildingId>.Parse(building.Need_type));
				// A Need_type that fails to parse means there is no prerequisite building.
				if (needBuilding == null) {
					return true;
				}
				bool enough = needBuilding.Level >= building.Need_level;
				if (!enough) {
					// The navigator target is found by parsing the lower-cased building type as a
					// NavigatorCondiType, so building types and navigator names must match.
					var needBuildingId = EnumClass<NavigatorCondiType>.Parse(needBuilding.Type_building.ToLower());
					EventComponent.SendEvent("navigator.open", needBuildingId);
				}
				return enough;
			} else {
				return true;
			}
		}

		public bool CheckHeroCountEnough(int pickCount) {
			// Counts the heroes after picking; e.g. max 100, 98 owned, pick 3 gives 101 > 100, so
			// false and the hero-max navigator opens.
			bool enough = lord.Heroes_count_max >= heroMap.GetHeroCount() + pickCount;
			if (!enough) {
				EventComponent.SendEvent ("navigator.open", NavigatorCondiType.HERO_MAX);
			}
			return enough;
		}

		public bool CheckInventoryEnough(int pickCount) {
			// Same rule for equipment slots: current count plus the new picks must not exceed
			// Equip_count_max.
			bool enough = lord.Equip_count_max >= lord.Equip_count + pickCount;
			if (!enough) {
				EventComponent.SendEvent ("navigator.open", NavigatorCondiType.EQUIP_FULL);
			}
			return enough;
		}

		public void Invalidate(Action<object> callback, ErrorCallback errorCallback = null) { 
			// Invalidate Server
			var oldInstance = this;
			// Rebuilds the server object: a copy is made under the same parent and made
			// Net.Instance before login, so the login and later requests go through the new
			// instance.
			LzServer server = (LzServer)ObjectEx.InstantiateEx(oldInstance);
			server.transform.parent = oldInstance.transform.parent;
			Net.Instance = server;
			// The login gets the device's current UTC offset in whole seconds, e.g. UTC+9 gives
			// 32400.
			server.LogIn(Convert.ToInt32(TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalSeconds), (MsgAuthLogin2Response res) => {
				// The old instance is destroyed only after the login succeeds.
				Destroy(oldInstance);
				callback.Call(res);
				},
				(int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		public void InvalidateExploreArea(string areaId) { 
			// The area's field list is removed before its fields are invalidated; an area with no
			// cached list does nothing.
			List<string> fieldIds = exploreAreaFieldList.Get (areaId);
			if (fieldIds != null) {
				exploreAreaFieldList.Remove (areaId);
				foreach (string fieldId in fieldIds) {
					InvalidateExploreField (fieldId);
				}
			}
		}

		public MsgItemShopResponse GetShopInfoData() {
			return shop.Get ();
		}

		#region Invalidate
		/// <summary>
		/// Runs callback when force is set or when more time than refreshTime has passed since
		/// lastValid; e.g. lastValid 10:00, refresh 5 minutes, now 10:06 runs it, while exactly
		/// 10:05 does not, because CompareTo returns 0 there.
		/// </summary>
		private void Invalidate(DateTime lastValid, TimeSpan refreshTime, Action callback, bool force = true) {
			DateTime curTime = DateTime.Now;
			TimeSpan sinceLastAccessed = curTime.Subtract(lastValid);
			if(force || sinceLastAccessed.CompareTo(refreshTime) > 0) {
				callback();
			}
		}

		private void InvalidateResearch() {
			researchMap.Invalidate();
		}

		public void InvalidateEquipItems() { 
			// Setting the list to null drops it.
			equipItems = null;
		}

		public void InvalidateNotice() { 
			notice.Invalidate (false);
		}

		public void InvalidateInven() { 
			inven.Invalidate (false);
		}

		public void InvalidateAlert() { 
			alert2.Invalidate (false);
		}
		#endregion

		public string GetAccessKey() {
			return api.access_key;
		}

		public List<MsgShopLabel> GetShopLabels() { 
			return shopLabels;
		}

		public string GetTimeBoxStep() { 
			return time_box_step;
		}

		public bool IsUnlocked(string id) { 
			// With no lord loaded yet, every id counts as locked.
			if (lord == null) {
				return false;
			} else {
				return lord.Unlocked_buttons.Contains(id);
			}
		}

		#region Track
		private void TrackPurchase(string productId, string currencyCode, double price, string campaignId = null, List<string> from=null)
		{
			// Reports the purchase to each analytics bridge; the Facebook purchase log is sent
			// only when that SDK is initialized.
			TapjoyBridge.TrackPurchase(productId, currencyCode, price, campaignId);
			TapjoyBridge.TrackEvent(TrackCategory.RUNE, TrackEventName.BUY, productId);

			// Appsflyer
			AppsflyerBridge.TrackPurchase(productId, currencyCode, price, campaignId);

			// Facebook
			if(Facebook.Unity.FB.IsInitialized) {
				var parameters = new Dictionary<string, object>();
				parameters["mygame_packagename"] = productId;
				Facebook.Unity.FB.LogPurchase((float)price, currencyCode, parameters);
			}

			// Sway
			int vipPoint = pre_vip_point;
			Dictionary<string, string> p = setAndGetSwayParam();
			if (vipPoint == 0 && pre_vip_point > 0) {
				p.Add ("first", "1");
			}
			p.Add ("revenue", price.ToString ());
			p.Add ("product", productId);
			p.Add ("trans_id", QUARIZA.Core.getLogContext ());
			// When from is given it must hold at least three entries: source, serial and serial
			// group, in that order.
			if(from==null) {
				p.Add("attempt_from", "shop");
			} else {
				p.Add("attempt_from", from[0]);
				p.Add("serial", from[1]);
				p.Add("serial_grp", from[2]);
			}
			
			Sway.trackEvent("iap", p);
		}

		private void TrackEvent(object category, object eventName, object param1, object param2, long val=1)
		{
			// Only RUNE events also go to AppsflyerBridge; every event goes to TapjoyBridge.
			if(category.Equals(TrackCategory.RUNE)) {
				AppsflyerBridge.TrackEvent(category.ToText(), eventName, param1, param2, val);
			}
			TapjoyBridge.TrackEvent(category, eventName, param1, param2, val);
		}

		private void TrackEvent(object category, object eventName, object param)
		{
			TapjoyBridge.TrackEvent(category, eventName, param);
		}

		private void TrackEvent(object category, object eventName, long val=1)
		{
			TapjoyBridge.TrackEvent(category, eventName, val);
		}

		private void SetUserLevel(int level) {
			TapjoyBridge.SetUserLevel (level);
		}

		private void SetUserID(object id) {
			TapjoyBridge.SetUserID(id.ToText());
			AppsflyerBridge.SetUserId(id.ToText());
		}

		private void TrackHeroEvent(MsgHero hero, object eventName) {
			string pili = hero.Has_P ? "P" : hero.Has_I ? "I" : hero.Has_L ? "L" : null;

			TrackEvent(TrackCategory.HERO, eventName, hero.Grade, pili, 1);
		}
		#endregion 

		public void RandomShipFriend(string fieldId, Action<MsgLandShipfollowResponse> callback, ErrorCallback errorCallback = null) { 
			new RandomShipFriendRequest(this, fieldId).Send (
				(MsgLandShipfollowResponse res) => {
					// The server's field replaces the cached one but keeps the cached spawns, so
					// the field must already be in exploreFieldMap or Get on it fails.
					SetExploreField (res.Field, exploreFieldMap.Get (fieldId).Spawns);
					callback.Call(res);
				},
				(int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		public void RandomShipAway(string fieldId, Action<MsgLandShipleaveResponse> callback, ErrorCallback errorCallback = null) { 
			new RandomShipAwayRequest(this, fieldId).Send (
				(MsgLandShipleaveResponse res) => {
					SetExploreField (res.Field, exploreFieldMap.Get (fieldId).Spawns);
					callback.Call(res);
				},
				(int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		public void RandomShipExchange(string fieldId, Action<MsgLandShipexchangeResponse> callback, ErrorCallback errorCallback = null) { 
			new RandomShipExchangeRequest(this, fieldId).Send (
				(MsgLandShipexchangeResponse res) => {
					// Same pattern as the other random-ship calls: cached spawns are carried over
					// onto the returned field.
					SetExploreField (res.Field, exploreFieldMap.Get (fieldId).Spawns);
					callback.Call(res);
				},
				(int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		public void RandomShipAttack(string fieldId, List<string> heroIds, List<int> slotIds, Action<MsgLandShipfightResponse> callback, ErrorCallback errorCallback = null) { 
			new RandomShipAttackRequest(this, fieldId, heroIds, slotIds).Send (
				(MsgLandShipfightResponse res) => {
					// The battle flag is set before the field is updated and before the callback,
					// as in the world boss attack.
					SetBeginBattleFlag();
					SetExploreField (res.Field, exploreFieldMap.Get (fieldId).Spawns);
					callback.Call(res);
				},
				(int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		public void RandomShipAttackDone(string fieldId, Action<MsgLandShipfightdoneResponse> callback, ErrorCallback errorCallback = null) {
			new RandomShipAttackDoneRequest(this, fieldId).Send(
				(MsgLandShipfightdoneResponse res) => {
					// The whole battle result is applied (lord, party heroes, parties, field,
					// report, prison) before the callback, so the result screen sees consistent
					// data.
					SetLord(res.Lord, "ATTACK_RANDOM_SHIP");
					UpdateHeroes(res.Party_heroes);
					SetParties (res.Parties);
					SetExploreField (res.Field, exploreFieldMap.Get (fieldId).Spawns);
					AddReport(res.Report_id, res.Report);
					UpdatePrison (res.Prison_info);

					// Preload scene
					SetScene (res.Scene);

					callback.Call(res);

					SendBattleLog(res.Report);
				},
				(int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		public void AcceptRescue(string fieldId, Action<MsgLandRescueacceptResponse> callback, ErrorCallback errorCallback = null) { 
			new AcceptRescueRequest(this, fieldId).Send (
				(MsgLandRescueacceptResponse res) => {
					// SetLord is called with no category or id and false as its last argument,
					// unlike the other handlers.
					SetLord(res.Lord, null, null, false);
					UpdateHeroes(res.Heroes);
					UpdatePara(res.Parties);
					UpdatePart(res.Part);
					// The cached field list of the field's area is dropped, so that area's fields
					// are fetched again; the area id is read from the cached field before the
					// field is replaced.
					exploreAreaFieldList.Remove(exploreFieldMap.Get(fieldId).Area_id);
					SetExploreField (res.Field, exploreFieldMap.Get (fieldId).Spawns);
					callback.Call(res);
				},
				(int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		public void RefuseRescue(string fieldId, Action<MsgLandRescueignoreResponse> callback, ErrorCallback errorCallback = null) { 
			new RefuseRescueRequest(this, fieldId).Send (
				(MsgLandRescueignoreResponse res) => {
					// Refusing only refreshes the field, keeping the cached spawns; no lord or
					// hero data changes.
					SetExploreField (res.Field, exploreFieldMap.Get (fieldId).Spawns);
					callback.Call(res);
				},
				(int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
		}

		/// REVIEW_UPDATE_BEGIN
		public void SetReviewStatus(string status_review, Action callback){
			// The local review status changes only after the server accepts it; errors show the
			// popup with no caller errorCallback.
			new ReviewRequest(this, status_review).Send(
				() => {
					this.status_review = status_review;
					callback.Call();
				},
				(int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, null);
				});
		}
		/// <summary>
		/// Queues a "review_go" event when the review popup is unlocked and the review-check pref
		/// is unset: always when the status is NONE (which also sets the local status to REFUSED),
		/// or after a level-up with status REFUSED at either check level.
		/// </summary>
		private void CheckReview(bool isLevelUp) {
			if(Net.Instance.IsUnlocked("review_popup")) {
				bool reviewCheck = GamePrefs.GetBool(PrefId.REVIEW_CHECK, false);
				if(!reviewCheck) {
					string _status_review =  Net.Instance.GetStatusReview();
					bool check = false;
					if(_status_review == "NONE") {
						status_review = "REFUSED";
						check = true;
					} else if (isLevelUp) {
						if(_status_review == "REFUSED") {
							if(lord.Villains_level == ReviewPopup.SECOND_CHECK_LEVEL || lord.Villains_level == ReviewPopup.LAST_CHECK_LEVEL) {
								check = true;
							}
						}
					}
					if(check) {
						AddEvent("review_go");
					}
				}
			}
		}
		/// <summary>
		/// At login only the NONE status queues the popup; REFUSED is handled only on level-up.
		/// </summary>
		private void CheckReviewLogin() {
			if(Net.Instance.IsUnlocked("review_popup")) {
				bool reviewCheck = GamePrefs.GetBool(PrefId.REVIEW_CHECK, false);
				if(!reviewCheck) {
					string _status_review =  Net.Instance.GetStatusReview();
					bool check = false;
					if(_status_review == "NONE") {
						check = true;
					}
					if(check) {
						AddEvent("review_go");
					}
				}
			}
		}
		/// REVIEW_UPDATE_END

		#region Special Pick
		private void ResetHeroesHp(List<MsgHero> heroes)
		{
			// A null list is skipped; every hero in it gets HP back to its maximum.
			if (heroes != null) {
				foreach (MsgHero hero in heroes) {
					hero.Hp = hero.Hp_max;
				}
			}
		}

		private void ResetSupportHeroesHp(List<MsgSupporter> supporters)
		{
			if (supporters != null) {
				foreach (MsgSupporter support in supporters) {
					// Each supporter's hero is healed in place, so the supporter objects must
					// carry a hero.
					support.Hero.Hp = support.Hero.Hp_max;
				}
			}
		}
		#endregion 

		/// KILLING_HERO_UPDATE_START
		public void GetHeroSelectInfo(string item_type, Action<MsgItemHeroboxinfoResponse> callback){
			// Errors show the popup with no caller error callback.
			new HeroSelectInfoRequest(this, item_type).Send(
				(MsgItemHeroboxinfoResponse res) => {
					callback.Call(res);
				},
				(int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, null);
				});
		}

		public void SetHeroSelectBox(string item_type, string card_id, Action<MsgItemHeroboxselectResponse> callback) {
			new HeroSelectRequest(this, item_type, card_id).Send(
				(MsgItemHeroboxselectResponse res) => {
					// The reward is recorded under ITEM_USE before the lord and consumed item are
					// updated, and the callback comes last.
					SetRewardGain(res.Reward, TrackEventName.ITEM_USE); 
					SetLord (res.Lord, "ITEM");
					UpdateConsumeItem(res.Item);
					callback.Call(res);
				},
				(int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, null);
				});
		}
		/// KILLING_HERO_UPDATE_END
		public int GetHeadHeroChanged(){
			return Head_hero_changed;
		}
	}
}
