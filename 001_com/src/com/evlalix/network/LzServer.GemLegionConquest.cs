/*
 * Wraps server calls for gems, tasks, alerts, coupons, legions, slot expansion, conquest and
 * explore maps on the shared LzServer object. Each call builds a request object and sends it with
 * two lambdas. The success lambda writes the reply into cached state such as the lord, gems,
 * heroes, myLegion, legionIndex, the conquest caches or exploreMaps, and then hands it to the
 * caller. The error lambda passes the caller's errorCallback to OpenErrorPopup. Several getters
 * answer from a cache while IsValid holds and call the server otherwise, and some calls run
 * Invalidate(false) on a cache so that the next getter fetches fresh data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using valvanor;
using valvanor.log;
using UnityEngine;

namespace com.evlalix.network {
	public partial class LzServer : MonoBehaviour, INetLayer {
		#region Globalheroes
		/// <summary>
		/// Sends only the gem id. On reply the lord and gem list are refreshed first, and then
		/// Is_success picks the popup text and the action-log result. The callback still runs when
		/// Is_success is false, because only a failed request reaches the error lambda. A failed
		/// request marks inven invalid so the inventory is fetched again later.
		/// </summary>
		public void CombineGem(MsgGem gem, System.Action<MsgGemCombineResponse> callback, ErrorCallback errorCallback = null) {
			new CombineGemRequest(this, gem.Id).Send((res) => {
				SetLord(res.Lord);
				UpdateGems(res.Gems);
				if(res.Is_success) {
					var msg = string.Format(Message.Get("3242"));
					TitleMessagePopup.OpenTitleMessagePopup(Message.Get("SUCCESS"), msg, null);
					DortelixLogBridge.SendActionLog("jewel", "combine", string.Empty, "success");
				} else {
					var msg = string.Format(Message.Get("3243"));
					TitleMessagePopup.OpenTitleMessagePopup(Message.Get("FAIL"), msg, null);
					DortelixLogBridge.SendActionLog("jewel", "combine", string.Empty, "fail");
				}
				callback.Call(res);
			}, (c, m, mc) => {
				inven.Invalidate(false);
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		/// <summary>
		/// The popup text is built from the passed gem's Divide_result, not from the response. For
		/// example, level 3, value 5 gives "Lv.3 &lt;name&gt; x5 " followed by the message text.
		/// The callback runs before the action log is sent.
		/// </summary>
		public void DisassembleGem(MsgGem gem, System.Action<MsgGemDivideResponse> callback, ErrorCallback errorCallback = null) {
			new DisassembleGemRequest(this, gem.Id).Send((res) => {
				SetLord(res.Lord);
				UpdateGems(res.Gems);
				var msg = string.Format("Lv.{0} {1} x{2} {3}", gem.Divide_result.Level, gem.Divide_result.Name, gem.Divide_result.Value, Message.Get("1533"));
				TitleMessagePopup.OpenTitleMessagePopup(Message.Get("SUCCESS") + "!", msg, null);
				callback.Call(res);
				DortelixLogBridge.SendActionLog("jewel", "decompose");
			}, (c, m, mc) => {
				inven.Invalidate(false);
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		/// <summary>
		/// Refreshes the lord, gems, hero and equipment from the reply. UpdateEquipItem gets false
		/// here and true in DisarmGem. Unlike combine and disassemble, an error does not invalidate
		/// inven.
		/// </summary>
		public void AssignGem(string equip_id, string slot_id, string gem_id, System.Action<MsgGemAssignResponse> callback, ErrorCallback errorCallback = null) {
			new AssignGemRequest(this, equip_id, slot_id, gem_id).Send((res) => {
				SetLord(res.Lord);
				UpdateGems(res.Gems);
				UpdateHero(res.Hero);
				UpdateEquipItem(res.Equip, false);
				callback.Call(res);
			}, (c, m, mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		public void DisarmGem(string equip_id, string slot_id, System.Action<MsgGemDisarmResponse> callback, ErrorCallback errorCallback = null) {
			new DisarmGemRequest(this, equip_id, slot_id).Send((res) => {
				SetLord(res.Lord);
				UpdateGems(res.Gems);
				UpdateHero(res.Hero);
				UpdateEquipItem(res.Equip, true);
				callback.Call(res);
			}, (c, m, mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		/// <summary>
		/// A null equipItems means the list has not been loaded yet. Once SetEquipItems fills it,
		/// even an empty list is served from memory with no request.
		/// </summary>
		public void GetEquipItems(System.Action<IList<MsgEquip>> callback, ErrorCallback errorCallback = null) {
			if(equipItems != null) {
				callback.Call((IList<MsgEquip>)equipItems);
			} else {
				new EquipListRequest(this).Send((res) => {
					SetEquipItems(res.Equips);
					callback.Call((IList<MsgEquip>)equipItems);
				}, (c, m, mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
			}
		}

		public bool IsHeroesInvalid() {
			return heroMap.IsInvalid();
		}

		public HeroMap GetHeroes() {
			return heroMap;
		}

		/// <summary>
		/// Because of the Conditional attributes, calls to these overloads are compiled only when
		/// UNITY_EDITOR or DEBUG is defined, and either symbol is enough.
		/// </summary>
		[Conditional("UNITY_EDITOR"), Conditional("DEBUG")]
		void SaveLocal<T>(string name, T obj) where T : class {
		}

		[Conditional("DEBUG")][Conditional("UNITY_EDITOR")]
		void SaveLocal<T>(T obj) where T : class {
		}

		/// <summary>
		/// Passes the caller's callback straight to Send, so nothing is cached for another lord's
		/// heroes.
		/// </summary>
		public void GetLordHeroes(string lordId, System.Action<MsgLegionCheckResponse> callback, ErrorCallback errorCallback = null) {
			new LordHeroListRequest (this, lordId).Send (callback, (c, m, mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}
		#endregion

		#region Quest
		public TaskMap GetCachedTasks() {
			return this.taskMap;
		}
			
		/// <summary>
		/// A valid taskMap is returned at once through a plain delegate call. Otherwise taskMap
		/// gets SetInvalidate(false) before the request, and SetTasks refills it before the
		/// callback sees it.
		/// </summary>
		public void GetTasks(System.Action<TaskMap> callback, ErrorCallback errorCallback = null) {
			if(taskMap.IsValid()) {
				callback(taskMap);
			} else {
				taskMap.SetInvalidate(false);
				new TaskListRequest(this).Send((res) => {
					SetTasks(res.Tasks);
					callback.Call(taskMap);
				}, (c, m, mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
			}
		}
		#endregion

		#region Alert
		public MsgAuthAlertResponse GetAlert() {
			return alert2.Get();
		}

		/// <summary>
		/// On a cache hit, no state is touched. On a miss, the reply is applied in this order: main
		/// quest reset, alert stored, scene, then lord and productions only when present, so absent
		/// fields keep their earlier values. After that, the legion type is updated, the quest
		/// events are raised and the callback runs.
		/// </summary>
		public void RefreshAlert(System.Action<MsgAuthAlertResponse> callback = null, ErrorCallback errorCallback = null) {
			if(alert2.IsValid()) {
				callback.Call(alert2.Get());
			}
			else {
				new AlertRequest(this).Send((res)=>{
					ResetMainQuest(res.Main_quest);
					alert2.Set(res);
					SetScene(res.Scene);
					if(res.Lord != null) {
						SetLord(res.Lord);
					}
					if(res.Productions != null) {
						SetProduction(res.Productions);
					}
					if(res.Mission_quest_simple != null) {
						// The presence of a simple mission quest only marks missionQuestRes stale.
						// Its data is not copied here.
						missionQuestRes.Invalidate(false);
					}
					// legion(self)
					if(StringEx.IsNotEmpty(res.Alert.Type_legion)) {
						// Only a non-empty Type_legion overwrites the type held in the cached
						// legion.
						myLegion.Update((d)=>{
							d.Legion_single.Legion.Type_legion = res.Alert.Type_legion; 
						});
					}
					EventComponent.SendEvent("insert_quest", res.Main_quest);
					if(res.Mission_quest_simple != null) {
						EventComponent.SendEvent("insert_quest", res.Mission_quest_simple.Quest_id);
					}
					callback.Call(res);
				}, (c, m, mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
			}
		}

		public MsgLoading GetLoading() {
			return this.loading;
		}
		#endregion

		#region system
		// Coupon
		public void UseCoupon(string couponCode, System.Action<string> callback, ErrorCallback errorCallback = null) {
			// inven is invalidated before sending, so the inventory is refetched later whether the
			// coupon succeeds or fails. mail is invalidated only on success.
			inven.Invalidate(false);
			new CouponRequest(this, couponCode).Send((res)=>{
				mail.Invalidate(false);
				SetAlert(res.Alert);
				callback.Call(res.Type_coupon_result);
			}, (c, m, mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}
		#endregion

		#region Legion
		/// <summary>
		/// The legion index is kept in legionIndex and reused while valid.
		/// </summary>
		public void GetLegion(System.Action<MsgLegionIndexResponse> callback, ErrorCallback errorCallback = null) {
			if(legionIndex.IsValid()) {
				callback.Call(legionIndex.Get());
			} else {
				new LegionInfoRequest(this).Send((res)=>{
					legionIndex.Set(res);
					callback.Call(res);
				}, (c, m, mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
			}
		}

		/// <summary>
		/// Both overloads ignore null. This one replaces only the Legion inside Legion_single,
		/// while the next one replaces the whole Legion_single.
		/// </summary>
		public void SetMyLegion(MsgLegion legion) {
			if(legion == null) return;
			myLegion.Update((d) => {
				d.Legion_single.Legion = legion;
			});
		}

		public void SetMyLegion(MsgLegionSingle legion) {
			if(legion == null) return;
			myLegion.Update((d) => {
				d.Legion_single = legion;
			});
		}

		void SetMyLegion(MsgLegionMylegionResponse res) {
			myLegion.Set(res);
		}

		/// <summary>
		/// Returns null when there is no myLegion or no cached response. Otherwise it reads
		/// Legion_single.Legion from the cached response.
		/// </summary>
		public MsgLegion GetMyLegion() {
			return (myLegion != null && myLegion.Get() != null) ? myLegion.Get().Legion_single.Legion : null;
		}

		/// <summary>
		/// Performs a linear search of the cached Legion_buff list and returns the first buff whose
		/// Id matches, or null when none does.
		/// </summary>
		public MsgLegionBuff IsLegionBuff(string skill_id) {
			MsgLegionMylegionResponse res = myLegion.Get();
			foreach(var buff in res.Legion_buff) {
				if(buff.Id == skill_id) {
					return buff;
				}
			}
			return null;
		}

		public void GetMyLegion(System.Action<MsgLegionMylegionResponse> callback, ErrorCallback errorCallback = null) {
			if(myLegion.IsValid()) {
				callback.Call(myLegion.Get());
			} else {
				new MyLegionRequest(this).Send((res) => {
					SetMyLegion(res);
					callback.Call(res);
				}, (c, m, mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
			}
		}

		// GetLegionMember
		public void GetMyLegionMembers(System.Action<MsgLegionMembersResponse> callback, ErrorCallback errorCallback = null) {
			MsgLegionMembersRequest mr = new MsgLegionMembersRequest();
			// The legion id comes from the lord held by Net.Instance, not from myLegion. Neither
			// members call caches its result.
			mr.Legion_id = Net.Instance.GetLord().Legion_id;
			new MyLegionMemberRequest(this, mr).Send((res) => {
				callback.Call(res);
			}, (c, m, mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		public void GetOppLegionMembers(string legion_id, System.Action<MsgLegionMembersResponse> callback, ErrorCallback errorCallback = null) {
			MsgLegionMembersRequest mr = new MsgLegionMembersRequest();
			mr.Legion_id = legion_id;
			new OppLegionMemberRequest(this, mr).Send((res) => {
				callback.Call(res);
			}, (c, m, mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		// 레귤러 스킬
		public void GetLegionSkill(System.Action<MsgLegionSkillResponse> callback, ErrorCallback errorCallback = null) {
			new LegionSkillRequest(this).Send((res) => {
				callback.Call(res);
			}, (c, m, mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		// 액티브 스킬 사용
		public void UseLegionActiveSkill(string skillID, System.Action<MsgLegionActiveskillResponse> callback, ErrorCallback errorCallback = null) {
			// On success the cached Legion and Legion_buff are both replaced. On failure myLegion
			// is invalidated so that the next GetMyLegion refetches. "legion_skill.changed" is
			// raised on both paths: before the callback on success and after the popup on error.
			new LegionActiveskillRequest(skillID, this).Send((res) => {
				myLegion.Update((d)=>{
					d.Legion_single.Legion = res.Legion; 
					d.Legion_buff = res.Legion_buff; 
				});
				AddEvent("legion_skill.changed");
				callback.Call(res);
			}, (c, m, mc) => {
				myLegion.Invalidate(false);
				OpenErrorPopup(c, m, mc, errorCallback);
				AddEvent("legion_skill.changed");
			});
		}

		// 레귤러 스킬 업그레이드
		public void LegionSkillUpgrade(string skillID, System.Action<MsgLegionSkillupResponse> callback, ErrorCallback errorCallback = null) {
			// Changes no cache and only raises "legion_skill.changed" on either path, so listeners
			// must reload whatever they show.
			new LegionSkillUpRequest(skillID, this).Send((res) => {
				AddEvent("legion_skill.changed");
				callback.Call(res);
			}, (c, m, mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
				AddEvent("legion_skill.changed");
			});
		}

		public void LegionDonate(string seal_id, int value, System.Action<MsgLegionDonateResponse> callback, ErrorCallback errorCallback = null) {
			// inven is invalidated before sending, because the donation spends inventory.
			inven.Invalidate(false);
			new LegionSealDonateRequest(seal_id, value, this).Send((res) => {
				SetLord(res.Lord);
				callback.Call(res);
				// Listeners must subscribe to this exact key string.
				AddEvent("donaters.chagned", res);
				// The logged level is 0 unless myLegion is valid and has a Legion_single. For
				// example, a cached legion at level 4 logs "4".
				int guildLevel = (myLegion.IsValid() && myLegion.Get().Legion_single != null) ?
					myLegion.Get().Legion_single.Legion.Level : 0;
				DortelixLogBridge.SendActionLog("guild", "donate", guildLevel.ToString());
			}, (c, m, mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		// Daily_Join
		public void LegionAttend(System.Action<MsgLegionAttendResponse> callback, ErrorCallback errorCallback = null) {
			// myLegion is invalidated before the request, so even a failed attendance makes the
			// next GetMyLegion refetch. On success the reward popup opens before the lord is
			// updated and before the callback runs.
			myLegion.Invalidate(false);
			new LegionAttendRequest(this).Send((res) => {
				SetMyLegion(res.Legion);
				CompleteAttendPopup.OpenRewardComplete(new CompleteAttendPopupData(res.Reward, res.Add_exp));
				SetLord(res.Lord);
				callback.Call(res);
				DortelixLogBridge.SendActionLog("guild", "attend", res.Legion.Level.ToString());
			}, (c, m, mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}
		#endregion

		#region Expand
		/// <summary>
		/// The type picks a category string that is used only for the action log after success:
		/// HERO gives "villain", BAG gives "inventory" and PRISON gives "prison". PRISON also
		/// invalidates the prison cache before sending.
		/// </summary>
		public void Expand(ExpandType type, System.Action<MsgExpandPair> callback, ErrorCallback errorCallback = null) {
			string category = string.Empty;
			if(type == ExpandType.HERO) {
				category = "villain";
			} else if(type == ExpandType.BAG) {
				category = "inventory";
			} else if(type == ExpandType.PRISON) {
				category = "prison";
				prison.Invalidate(false);
			} else {
				Assert.Fail(this, "{0} Not Supported", type);
			}

			new ExpandItemSlotRequest(this, type).Send((res) => {
				// Passes the expansion type and the id of the current expansion step along with
				// the lord.
				SetLord(res.Lord, res.Expand_pair.Type_expand, res.Expand_pair.Current_expand.Id);
				SetExpandInfo(res.Expand_pair);
				callback.Call(res.Expand_pair);
				DortelixLogBridge.SendActionLog(category, "upgrade");
			}, (c, m, mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		/// <summary>
		/// Reads the per-type entry that SetExpandInfo stores after each Expand.
		/// </summary>
		public MsgExpandPair GetExpandInfo(ExpandType type) {
			return expandInfo.Get(type);
		}

		public void SetBag(string slotId, string item_type, System.Action<MsgItemBagResponse> callback, ErrorCallback errorCallback = null) {
			// Only the Bags field of the cached inventory is replaced. The popup shows the old and
			// new equipment maximum after the callback has run.
			new ItemBagRequest(this, slotId, item_type).Send((res)=>{
				inven.Update((d)=>{
					d.Bags = res.Bags; 
				});
				callback.Call(res);
				TitleMessagePopup.OpenTitleMessagePopup(Message.Get("SUCCESS"), Message.Get("EXPAND_BAG_USE", res.Old_max_equip, res.New_max_equip), null);
			}, (c, m, mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}
		#endregion

		#region Conquest
		/// <summary>
		/// On a miss, both change events are raised before conquestDefense is set.
		/// GetConquestOffense follows the same order with conquestOffense.
		/// </summary>
		public void GetConquestDefense(System.Action<MsgConquestDefenseResponse> callback, ErrorCallback errorCallback = null) {
			if(conquestDefense.IsValid()) {
				callback.Call(conquestDefense.Get());
			} else {
				new ConquestDefenseRequest(this).Send((res)=>{
					AddEvent("conquest.changed", res.Conquest);
					AddEvent("conquest_area.chagned", res.Areas);
					conquestDefense.Set(res);
					callback.Call(res);
				}, (c, m, mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
			}
		}

		public void GetConquestOffense(System.Action<MsgConquestOffenseResponse> callback, ErrorCallback errorCallback = null) {
			if(conquestOffense.IsValid()) {
				callback.Call(conquestOffense.Get());
			} else {
				new ConquestOffenseRequest(this).Send((res)=>{
					AddEvent("conquest.changed", res.Conquest);
					AddEvent("conquest_area.chagned", res.Areas);
					conquestOffense.Set(res);
					callback.Call(res);
				}, (c, m, mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
			}
		}

		public void SetConquestParty(MsgConquestSetpartyRequest req, System.Action<MsgConquestSetpartyResponse> callback, ErrorCallback errorCallback = null) {
			new ConquestSetPartyRequest(this, req).Send((res)=>{
				// The change events fire whether or not the reply carries a conquest. The cached
				// Conquest is copied only when __isset.conquest holds, and both legionIndex and
				// myLegion must then hold a response, because their Get() results are
				// dereferenced.
				AddEvent("conquest.changed", res.Conquest);
				AddEvent("conquest_area.chagned", res.Areas);
				if(res.__isset.conquest) {
					legionIndex.Get().Conquest = res.Conquest;
					myLegion.Get().Conquest = res.Conquest;
				}
				callback.Call(res);
			}, (c, m, mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		public void RetreatConquestParty(System.Action<MsgConquestRetreatpartyResponse> callback, ErrorCallback ErrorCallback = null) {
			// Only raises the change events and updates no cache.
			new ConquestRetreatPartyRequest(this).Send((res)=>{
				AddEvent("conquest.changed", res.Conquest);
				AddEvent("conquest_area.chagned", res.Areas);
				callback.Call(res);
			}, (c, m, mc) => {
				OpenErrorPopup(c, m, mc, ErrorCallback);
			});
		}

		public void ScoutConquest(string legionId, string fortId, System.Action<MsgConquestScoutResponse> callback, ErrorCallback errorCallback = null) {
			new ConquestScoutRequest(this, legionId, fortId).Send((res)=>{
				// Nothing is cached unless the reply carries a fort, but the callback runs in both
				// cases. Each scout appends res.Fort to the list under fortId, so scouting the
				// same fort twice leaves two entries.
				if(res.__isset.fort) {
					bool foundFort = false;
					// If a list exists under fortId in Current_forts, the fort is appended to it.
					// Otherwise a new one-element list is added under that key.
					legionIndex.Update((d)=>{
						foreach(var pair in d.Current_forts) {
							if(pair.Key == fortId) {
								pair.Value.Add(res.Fort);
								foundFort = true;
								break;
							}
						}
						if(!foundFort) {
							// add new fort list
							List<MsgFort> fortList = new List<MsgFort>();
							fortList.Add(res.Fort);
							d.Current_forts.Add(fortId, fortList);
						}
					});

					// foundFort is shared with the previous lambda, so it is cleared before the
					// myLegion search repeats the same append-or-create step.
					myLegion.Update((d)=>{
						foundFort = false;
						foreach(var pair in d.Current_forts) {
							if(pair.Key == fortId) {
								pair.Value.Add(res.Fort);
								foundFort = true;
								break;
							}
						}
						if(!foundFort) {
							// add new fort list
							List<MsgFort> fortList = new List<MsgFort>();
							fortList.Add(res.Fort);
							d.Current_forts.Add(fortId, fortList);
						}
					});

					// foundFort is reset here as well, before the Carrier and Outpost search.
					// A type_fort other than "carrier" is filed under Outpost.
					conquestOffense.Update((d)=>{
						bool isCarr = false;
						bool isOutpost = false;
						foundFort = false;
						// Carrier is searched before Outpost, and the fort is appended to the
						// first list found under fortId.
						foreach(var pair in d.Carrier) {
							if(pair.Key == fortId) {
								pair.Value.Add(res.Fort);
								foundFort = true;
								isCarr = true;
								break;
							}
						}
						if(!foundFort) {
							foreach(var pair in d.Outpost) {
								if(pair.Key == fortId) {
									pair.Value.Add(res.Fort);
									foundFort = true;
									isOutpost = true;
									break;
								}
							}
							if(!foundFort) {
								List<MsgFort> fortList = new List<MsgFort>();
								fortList.Add(res.Fort);
								// The comparison is case-sensitive, so only the exact value
								// "carrier" creates a Carrier entry.
								if(res.Fort.Type_fort == "carrier") {
									d.Carrier.Add(fortId, fortList);
								} else {
									d.Outpost.Add(fortId, fortList);
								}
							}

						}
						// Conquest_other is replaced whether the fort was appended or newly added.
						d.Conquest_other = res.Conquest_other;
					});
				}
				callback.Call(res);
			}, (c, m, mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		public void AttackConquest(MsgConquestAttackRequest req, System.Action<MsgConquestAttackResponse> callback, ErrorCallback errorCallback = null) {
			new ConquestAttackRequest(this, req).Send((res)=>{
				conquestOffense.Update((d)=>{
					// Type_fort is matched against "OUTPOST" and "CARRIER" exactly, and any other
					// value leaves both fort maps untouched. Within the list under Fort_id, the
					// entry whose Id equals res.Id is replaced by res.Fort, and only the first
					// match is replaced.
					switch(res.Type_fort) {
						case ("OUTPOST"): {
							for(int i =0; i<d.Outpost[res.Fort_id].Count; ++i) {
								MsgFort fort = d.Outpost[res.Fort_id][i];
								if(fort.Id == res.Id) {
									fort = res.Fort;
									d.Outpost[res.Fort_id][i] = fort;
									break;
								}
							}
							break;
						}
						case ("CARRIER"): {
							for(int i =0; i<d.Carrier[res.Fort_id].Count; ++i) {
								MsgFort fort = d.Carrier[res.Fort_id][i];
								if(fort.Id == res.Id) {
									fort = res.Fort;
									d.Carrier[res.Fort_id][i] = fort;
									break;
								}
							}
							break;
						}
					}
					// Replaced whatever the fort type is.
					d.Conquest_other = res.Conquest_other;
				});
				AddEvent("conquest.changed", res.Conquest);
				AddEvent("fort.changed", res.Fort);
				// myLegion and conquestDefense must hold a response here, because the new conquest
				// is written into both without a check.
				myLegion.Get().Conquest = res.Conquest;
				conquestDefense.Get().Conquest = res.Conquest;

				// A "BLOCK" result skips UpdateMyDefense, and every other result passes the new
				// conquest to it.
				if(res.Result == "BLOCK") {
				}
				else {
					UpdateMyDefense(res.Conquest);
				}
				callback.Call(res);
			}, (c, m, mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		public void GetConquestReward(System.Action<MsgConquestRewardResponse> callback, ErrorCallback errorCallback = null) {
			// myLegion is invalidated before the request, so the legion is refetched after
			// claiming the reward even if the request fails.
			myLegion.Invalidate(false);
			new ConquestRewardRequest(this).Send((res)=>{
				SetLord(res.Lord, TrackEventName.CONQUEST_REWARD);
				// Active_conquest is copied into legionIndex and myLegion only when the reply sets
				// it. "legion.changed" is raised in either case, before the callback.
				if(res.__isset.active_conquest) {
					legionIndex.Get().Conquest = res.Active_conquest;
					myLegion.Get().Conquest = res.Active_conquest;
				}
				AddEvent("legion.changed");
				callback.Call(res);
			}, (c, m, mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		/// <summary>
		/// These history, ranking and report calls cache nothing and only forward the reply.
		/// </summary>
		public void GetConquestHistory(string link_id, System.Action<MsgConquestHistoryResponse> callback, ErrorCallback errorCallback = null) {
			new ConquestHistoryRequest(this, link_id).Send((res)=>{
				callback.Call(res);
			}, (c, m, mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		public void GetFortHistory(MsgConquestForthistoryRequest req, System.Action<MsgConquestForthistoryResponse> callback, ErrorCallback errorCallback = null) {
			new ConquestFortHistoryRequest(this, req).Send((res)=>{
				callback.Call(res);
			}, (c, m, mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		public void GetContributeRank(string link_id, System.Action<MsgConquestRankingResponse> callback, ErrorCallback errorCallback = null) {
			new ConquestContributeRankRequest(this, link_id).Send((res)=>{
				callback.Call(res);
			}, (c, m, mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		public void GetConquestReport(string link_id, System.Action<MsgReportReplayconquestResponse> callback, ErrorCallback errorCallback = null) {
			new GetConquestReportRequest(this, link_id).Send((res)=>{
				callback.Call(res);
			}, (c, m, mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}
		#endregion

		/// <summary>
		/// Marks the map cached for the current mapMode as invalid and clears exploreAreaFieldList,
		/// so the next EnterExploreMap sends a request.
		/// </summary>
		public void InvalidateExploreMap() {
			GetMap(mapMode, (TimeLimitData<MsgLandIndex2Response> map_info) => {
				map_info.Invalidate(false);
			});
			exploreAreaFieldList.Clear();
		}

		/// <summary>
		/// Calls back synchronously with the entry cached for mode. When exploreMaps has no such
		/// key, the callback gets null, because TryGetValue sets the out value to its default on a
		/// miss.
		/// </summary>
		private void GetMap(string mode, System.Action<TimeLimitData<MsgLandIndex2Response>> callback) {
			TimeLimitData<MsgLandIndex2Response> map_info = null;
			if(exploreMaps.TryGetValue(mode, out map_info)) {
				callback(map_info);
			}
			else {
				callback(map_info);
			}
		}

		/// <summary>
		/// Returns the cached entry for mode, or null when the key is absent.
		/// </summary>
		private TimeLimitData<MsgLandIndex2Response> GetMap(string mode) {
			TimeLimitData<MsgLandIndex2Response> map_info = null;
			if(exploreMaps.TryGetValue(mode, out map_info)) {
				return map_info;
			}
			return map_info;
		}

		public void EnterExploreMap(string mode, System.Action<MsgLandIndex2Response> callback, ErrorCallback errorCallback = null) {
			// mapMode is set first, so GetExploreArea, GetExploreAreaCache and
			// InvalidateExploreMap then work on this mode.
			mapMode = mode;
			GetMap(mode, (TimeLimitData<MsgLandIndex2Response> map_info) => {
				MsgLandIndex2Response res = map_info.Get();
				MsgAuthAlertResponse alertRes = GetAlert();
				// Keeps the cached map consistent with the alert. If the alert has a main quest
				// but the map has no Main_quest_field_id, the map is refetched. If the alert has
				// no main quest but the map has a non-empty field id, both the map and alert2 are
				// invalidated. For example, a main quest in the alert with a cached field id of
				// null sends a new request.
				if(alertRes.Main_quest != null) {
					if(res != null && res.Main_quest_field_id == null) {
						map_info.Invalidate(false);
					}
				}
				else {
					if(res != null && StringEx.IsNotEmpty(res.Main_quest_field_id)) {
						map_info.Invalidate(false);
						alert2.Invalidate(false);
					}
				}
				if(map_info.IsValid()) {
					callback.Call(map_info.Get());
				}
				else {
					new EnterExploreMapRequest(this, mode).Send((res2)=>{
						SetLord(res2.Lord);
						// Set refills the same map_info object that exploreMaps holds, so later
						// GetMap calls see the new reply. Parties and recalled heroes are also
						// refreshed from it.
						map_info.Set(res2);
						SetParties(res2.Parties);
						UpdateHeroes(res2.Recalled_heroes);
						callback.Call(res2);
					}, (c, m, mc) => {
						OpenErrorPopup(c, m, mc, errorCallback);
					});
				}
			});
		}

		// use Area_id
		public void GetExploreArea(string areaId, System.Action<MsgAreaSimple> callback, ErrorCallback errorCallback = null) {
			// On a cache miss this invalidates the map, re-enters it and retries itself. The retry
			// passes no errorCallback, so a failure during the retry goes to the default error
			// popup. When the area is not in the cached list, the map is re-entered once and the
			// callback receives the area from the new map, or null when it is still missing.
			GetMap(mapMode, (TimeLimitData<MsgLandIndex2Response> map_info) => {
				if(map_info.IsValid()) {
					MsgAreaSimple area = map_info.Get().Area_simples.Find((area2) => { return area2.Area_id == areaId; });
					// The OVERVIEW id is accepted even when it is missing from Area_simples, so
					// for it the callback may get null without a refetch.
					if(area != null || areaId == ExploreAreaId.OVERVIEW.ToString()) {
						callback.Call(area);
					} else {
						map_info.Invalidate(false);
						EnterExploreMap(mapMode, (res) => {
							callback.Call(res.Area_simples.Find((area2) => { return area2.Area_id == areaId; }));
						});
					}
				}
				else {
					map_info.Invalidate(false);
					EnterExploreMap(mapMode, (res) => {
						GetExploreArea(areaId, callback);
					});
				}
			});
		}

		// Main Quest Mode
		public void GetExploreArea2(string areaId, string mapMode, System.Action<MsgAreaSimple> callback, ErrorCallback errorCallback = null) {
			GetMap(mapMode, (TimeLimitData<MsgLandIndex2Response> map_info) => {
				if(map_info.IsValid()) {
					MsgAreaSimple area = map_info.Get().Area_simples.Find((area2) => { return area2.Area_id == areaId; });
					if(area != null || areaId == ExploreAreaId.OVERVIEW.ToString()) {
						callback.Call(area);
					} else {
						map_info.Invalidate(false);
						EnterExploreMap(mapMode, (res) => {
							callback.Call(res.Area_simples.Find((area2) => { return area2.Area_id == areaId; }));
						});
					}
				}
				else {
					map_info.Invalidate(false);
					EnterExploreMap(mapMode, (res) => {
						GetExploreArea2(areaId, mapMode, callback);
					});
				}
			});
		}

		/// <summary>
		/// Sends no request. It reads the map cached for mapMode without checking IsValid, so it
		/// may return an area from an expired reply. It returns null when no map is cached or the
		/// area is absent.
		/// </summary>
		public MsgAreaSimple GetExploreAreaCache(string areaId) {
			var res = GetMap(mapMode);
			if(res != null) {
				return res.Get().Area_simples.Find((area) => { return area.Area_id == areaId; });
			}
			return null;
		}
	}
}
