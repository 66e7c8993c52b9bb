/*
 * These methods wrap server calls for friend envoys, gifts, quests, mission quests, hero mastery,
 * land areas, sweeps, star rewards, rewards and items. Each call builds a request object with this
 * and sends it. The success delegate refreshes the locally held state, which may mean
 * invalidating, setting or patching envoy, friend, inven, questList, missionQuestRes, landAreas
 * and mail. It then updates the lord, raises events or tracking, and calls the caller's callback.
 * The failure delegate hands the code and messages to OpenErrorPopup along with the optional
 * errorCallback. Quests, inventory, land areas and mission quests are answered from their cache
 * when it is valid, and reward lists are sorted into hero, equip, gem and item handling by the
 * reward helpers.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Linq;
using valvanor.unicore;
using BestHTTP;

namespace com.evlalix.network {
	public partial class LzServer : MonoBehaviour, INetLayer {
		#region ==person pub==

		// internal for share
		public void ExchangeAllEnvoy(Action<MsgFriendExchangeallResponse> callback, ErrorCallback errorCallback=null) {
			// Unlike the other envoy calls, this one does not invalidate the friend cache. It
			// edits the cached friend list response through friend.Update, copying in the returned
			// friends and exchange count.
			new ExchangeAllEnvoyRequest(this).Send(delegate(MsgFriendExchangeallResponse res) {
				envoy.Invalidate();
				friend.Update(delegate(MsgFriendList2Response f) {
					f.Friends=res.Friends;
					f.Exchange_count=res.Exchange_count;
				});
				SetLord(res.Lord, TrackCategory.FRIEND, null, false);
				callback.Call(res); 
				// Both a send and an accept event are recorded, and both use the same
				// Exchange_count.
				TrackEvent(TrackCategory.FRIEND, TrackEventName.FEATHER_SEND, res.Exchange_count);
				TrackEvent(TrackCategory.FRIEND, TrackEventName.FEATHER_ACCEPT, res.Exchange_count);
				DortelixLogBridge.SendActionLog("feather", "receive");
			}, delegate(int c, string m, string mc) {
				OpenErrorPopup(c, m, mc, errorCallback); 
			});
		}

		// internal for share
		public void ReceiveEnvoy(string friendId, Action<MsgFriendReceiveResponse> callback, ErrorCallback errorCallback=null) {
			// Both the envoy and friend caches are invalidated, so their next reads go back to the
			// server. The gained rewards go through SetRewardsGain with "ReceiveEnvoy" as the
			// track event.
			new ReceiveEnvoyRequest(this, friendId).Send(delegate(MsgFriendReceiveResponse res) {
				envoy.Invalidate();
				friend.Invalidate();
				SetLord(res.Lord, TrackCategory.FRIEND, null, false);
				SetRewardsGain(res.Gain_rewards, "ReceiveEnvoy");
				callback.Call(res);
				TrackEvent(TrackCategory.FRIEND, TrackEventName.FEATHER_ACCEPT, res.Exchange_count);
				DortelixLogBridge.SendActionLog("feather", "receive");
			}, delegate(int c, string m, string mc) {
				OpenErrorPopup(c, m, mc, errorCallback); 
			});
		}

		// internal for share
		public void ReceiveAllEnvoy(Action<MsgFriendReceiveallResponse> callback, ErrorCallback errorCallback=null) {
			// Invalidates the envoy and friend caches in the same way as ReceiveEnvoy.
			new ReceiveAllEnvoyRequest(this).Send(delegate(MsgFriendReceiveallResponse res) {
				envoy.Invalidate();
				friend.Invalidate();
				SetLord(res.Lord, TrackCategory.FRIEND, null, false);
				callback.Call(res);
				TrackEvent(TrackCategory.FRIEND, TrackEventName.FEATHER_ACCEPT, res.Exchange_count);
				DortelixLogBridge.SendActionLog("feather", "receive");
			}, delegate(int c, string m, string mc) {
				OpenErrorPopup(c, m, mc, errorCallback); 
			});
		}

		// internal for share
		public void ReceiveGift(string giftId, Action<MsgDepoboxReceiveResponse> callback, ErrorCallback errorCallback=null) {
			// The inventory is invalidated before sending, so the next GetInventory refetches even
			// if this request fails.
			inven.Invalidate();
			new ReceiveGiftRequest(this, giftId).Send(delegate(MsgDepoboxReceiveResponse res) {
				// The gift list is replaced by the deposits the server returns. The single reward
				// goes through SetRewardGain, which tracks it as DEPO.
				SetGiftList(res.Depos);
				SetLord(res.Lord, TrackCategory.PRESENT, null, false);
				SetScene(res.Scene);
				SetRewardGain(res.Received_reward, TrackEventName.DEPO);
				callback.Call(res);
			}, delegate(int c, string m, string mc) {
				OpenErrorPopup(c, m, mc, errorCallback); 
			});
		}
		
		// internal for share
		public void ReceiveAllGift(Action<MsgDepoboxReceiveallResponse> callback, ErrorCallback errorCallback=null) {
			// The reward list is passed with no track event, so any equips or heroes in it fall
			// back to TrackEventName.DEPO inside SetRewardsGain.
			inven.Invalidate();
			new ReceiveAllGiftRequest(this).Send(delegate(MsgDepoboxReceiveallResponse res) {
				SetGiftList(res.Depos);
				SetLord(res.Lord, TrackCategory.PRESENT, null, false);
				SetScene(res.Scene);
				SetRewardsGain(res.Received_rewards);
				callback.Call(res);
			}, delegate(int c, string m, string mc) {
				OpenErrorPopup(c, m, mc, errorCallback); 
			});
		}
		
		// internal for share
		public void GetQuests(Action<MsgQuestListResponse> callback, ErrorCallback errorCallback=null) {
			// On a cache hit the callback runs at once, before this method returns. On a miss it
			// runs later, when the response arrives.
			if (questList.IsValid()) {
				callback.Call(questList.Get());
			} else {
				new QuestListRequest(this).Send(delegate(MsgQuestListResponse res) {
					SetQuest(res);
					SetLord(res.Lord);
					callback.Call(res);
				}, delegate(int c, string m, string mc) {
					OpenErrorPopup(c, m, mc, errorCallback); 
				});		
			}
		}

		/// <summary>
		/// Returns whatever questList holds, without the IsValid check that GetQuests makes.
		/// </summary>
		public MsgQuestListResponse GetCachedQuests() {
			return questList.Get();
		}

		public void GetMainQuestNum(Action<int> callback, ErrorCallback errorCallback=null) {
			GetQuests((quests)=> {
				MsgQuest main_quest = quests.GetMainQuest();
				// The result is 0 when there is no main quest. Otherwise it is the suffix that
				// StringUtil.GetSuffix reads from Quest_id.
				int num = (main_quest == null) ? 0 : valvanor.util.StringUtil.GetSuffix(main_quest.Quest_id);
				callback.Call(num);
				// The "tutorial.trigger" event is added after the callback on every call, whether
				// the quests came from the cache or the server.
				AddEvent("tutorial.trigger");
			}, errorCallback);
		}

		public void GetMissionQuest(Action<MsgMissionQuestindexResponse> callback, ErrorCallback errorCallback=null) {
			// 1. simple date로 데이터 정합성 체크
			// 2. simple과 상세 다르면 상세 재로딩
			// 3. TTL 지난 상세도 재로딩
			// 4. 미션퀘스트 없는 데이터 상태 일치 시킴
			MsgMissionQuestindexResponse d = missionQuestRes.Get();
			// Traced cases: a simple exists but the cached detail has no quest, so invalidate.
			// Quest ids differ, so invalidate. Same id but the timer is over, so invalidate. No
			// simple but the detail still has a quest, so invalidate. Neither exists, so the alert
			// is cleared and the cache kept.
			if (d != null) {
				MsgMissionQuestSimple simple = GetMissionQuestSimple();
				if (simple != null) {
					if (d.Mission_quest == null) {
						missionQuestRes.Invalidate();
					} else if (d.Mission_quest != null) {
						if (d.Mission_quest.Mission_quest_simple.Quest_id != simple.Quest_id) {
							missionQuestRes.Invalidate();
						} else {
							TimerData remain = new TimerData(simple.Remain_time);
							// Both conditions are required, so a simple whose remain_time was
							// never set never expires the cached detail here.
							if (remain.IsOver() && simple.__isset.remain_time) {
								missionQuestRes.Invalidate();
							}
						}
					}
				} else if (d.Mission_quest != null) {
					missionQuestRes.Invalidate();
				} else {
				    SetAlertMissionQuest(null);
				}
			}
			if (missionQuestRes.IsValid()) {
				callback.Call(missionQuestRes.Get());
			} else {
				new MissionQuestIndexRequest(this).Send(delegate(MsgMissionQuestindexResponse res) {
					// The response is cached before the alert is updated. Invader hero HP is reset
					// only when a mission quest is present and Invader_heroes is non-null.
					missionQuestRes.Set(res);
					if (res.__isset.mission_quest) {
						SetAlertMissionQuest(res.Mission_quest.Mission_quest_simple);
						if (res.Invader_heroes != null) {
							ResetHeroesHp(res.Invader_heroes);
						}
					} else {
						SetAlertMissionQuest(null);
					}
					callback.Call(res);
				}, delegate(int c, string m, string mc) {
					OpenErrorPopup(c, m, mc, errorCallback); 
				});
			}
		}

		// internal for share
		public void AcceptMissionQuest(Action<MsgMissionQuestacceptResponse> callback, ErrorCallback errorCallback=null) {
			// After accepting, the alert is updated with true as its second argument, and
			// listeners of "mission_quest.chagned" are notified. The detail cache is then dropped
			// so the next GetMissionQuest refetches.
			new MissionQuestAcceptRequest(this).Send(delegate(MsgMissionQuestacceptResponse res) {
				if (res.__isset.mission_quest) {
					SetAlertMissionQuest(res.Mission_quest.Mission_quest_simple, true);
				} else {
					SetAlertMissionQuest(null, true);
				}
				// Listeners match this event name by its exact string.
				AddEvent("mission_quest.chagned");
				missionQuestRes.Invalidate();
				callback.Call(res);
			}, delegate(int c, string m, string mc) {
				OpenErrorPopup(c, m, mc, errorCallback); 
			});
		}

		// internal for share
		public void DeclinetMissionQuest(Action<MsgMissionQuestdeclineResponse> callback, ErrorCallback errorCallback=null) {
			// Declining follows the same steps as accepting: the alert is updated, the event is
			// raised and the detail cache is invalidated.
			new MissionQuestDeclineRequest(this).Send(delegate(MsgMissionQuestdeclineResponse res) {
				if (res.__isset.mission_quest) {
					SetAlertMissionQuest(res.Mission_quest.Mission_quest_simple, true);
				} else {
					SetAlertMissionQuest(null, true);
				}
				AddEvent("mission_quest.chagned");
				missionQuestRes.Invalidate();
				callback.Call(res);
			}, delegate(int c, string m, string mc) {
				OpenErrorPopup(c, m, mc, errorCallback); 
			});
		}

		public void CompleteMissionQuest(Action<MsgMissionQuestcompleteResponse> callback, ErrorCallback errorCallback=null) {
			// The cache and the alert are updated at once, but the lord update and the callback
			// wait until CompletePopup runs its delegate.
			new MissionQuestCompleteRequest(this).Send(delegate(MsgMissionQuestcompleteResponse res) {
				AddEvent("mission_quest.chagned");
				missionQuestRes.Invalidate();
				if (res.__isset.mission_quest) {
					SetAlertMissionQuest(res.Mission_quest.Mission_quest_simple, true);
				} else {
					SetAlertMissionQuest(null, true);
				}

				// Example: Reward_gold 100 with no bonus gives one Mission entry. Gold and food
				// both 0 with no bonus gives an empty array for the popup.
				var gain_data_list = new List<CompletePopupData>();
				if (res.Reward_gold > 0 || res.Reward_food > 0) {
					gain_data_list.Add(new CompletePopupData(CompleteType.Mission, res.Reward_gold, res.Reward_food));
				}
				// GetDataRewardGain applies hero and equip bonuses directly and returns null for
				// them, so only gem or item bonuses appear in the popup.
				var gain_data = GetDataRewardGain(res.Reward_bonus, "MISSION_QUEST");
				if (gain_data != null) {
					gain_data_list.Add(gain_data);
				}

				CompletePopup.Open(gain_data_list.ToArray(), delegate(CompletePopup p) {
					SetLord(res.Lord_simple, "MISSION_QUEST", null, false);
					callback.Call(res);
				});
			}, delegate(int c, string m, string mc) {
				OpenErrorPopup(c, m, mc, errorCallback); 
			});
		}

		// internal for share
		public void AttackMissionQuest(MsgMissionQuestbuildinginvaderRequest req, Action<MsgMissionQuestbuildinginvaderResponse> callback, ErrorCallback errorCallback = null) {
			new AttackMissionQuestRequest(this, req).Send(delegate(MsgMissionQuestbuildinginvaderResponse res) {
				// SetBeginBattleFlag is called both when the attack starts here and when it
				// finishes in AttackMissionQuestDone.
				SetBeginBattleFlag();
				callback.Call(res);
			}, delegate(int c, string m, string mc) {
				OpenErrorPopup(c, m, mc, errorCallback); 
			});
		}

		public void AttackMissionQuestDone(Action<MsgMissionQuestbuildinginvaderdoneResponse> callback, ErrorCallback errorCallback=null) {
			new AttackMissionQuestDoneRequest(this).Send(delegate(MsgMissionQuestbuildinginvaderdoneResponse res) {
				SetBeginBattleFlag();
				// The lord, heroes and alert are updated, then the detail cache is invalidated.
				// The battle report is sent only after the callback has run.
				SetLord(res.Lord, TrackCategory.MISSION_INVADER, null, false);
				UpdateHeroes(res.Heroes);
				if (res.__isset.mission_quest) {
					SetAlertMissionQuest(res.Mission_quest.Mission_quest_simple, true);
				} else {
					SetAlertMissionQuest(null, true);
				}
				missionQuestRes.Invalidate();
				callback.Call(res);
				SendBattleLog(res.Report);
			}, delegate(int c, string m, string mc) {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		public void GetReplayList(Action<MsgHeroScenelistResponse> callback, ErrorCallback errorCallback=null) {
			// Passes the response straight through, with no caching.
			new ReplayListRequest(this).Send(delegate(MsgHeroScenelistResponse res) {
				callback.Call(res);
			}, delegate(int c, string m, string mc) {
				OpenErrorPopup(c, m, mc, errorCallback); 
			});
		}

		public void GetHeroMasteryList(Action<MsgHeroMasterlistResponse> callback, ErrorCallback errorCallback=null) {
		    // The mastery list is passed through without caching, unlike the single mastery query
		    // below.
		    new HeroMasteryListReqeust(this).Send(delegate(MsgHeroMasterlistResponse res) {
		        callback.Call(res);
		    }, delegate (int c, string m, string mc) {
		        OpenErrorPopup(c, m, mc, errorCallback);
		    });		    
		}

		public void GetHeroMasterySingle(string strBeadId, Action<MsgHeroMastersingleResponse> callback, ErrorCallback errorCallback=null) {
		    new HeroMastersingleRequest(this, strBeadId).Send(delegate(MsgHeroMastersingleResponse res) {
		        // Each call overwrites heroMaterySingle with the latest response before calling
		        // back.
		        heroMaterySingle = res;
		        callback.Call(heroMaterySingle);
		    }, delegate (int c, string m, string mc) {
		            OpenErrorPopup(c, m, mc, errorCallback);
		    });
		}

		public void GetHeroMasteryReward(string strBeadId, Action<MsgHeroMasterrewardResponse> callback, ErrorCallback errorCallback=null) {
		    // The inventory is invalidated before sending. On success the mail cache is
		    // invalidated, the alert is refreshed and the "mastery" event is added.
		    inven.Invalidate();
			new HeroMasterRewardRequest(this, strBeadId).Send(delegate(MsgHeroMasterrewardResponse res) {
				mail.Invalidate ();
				SetAlert(res.Alert);
				AddEvent ("mastery");
		        callback.Call(res);
		    }, delegate(int c, string m, string mc) {
		        OpenErrorPopup(c, m, mc, errorCallback);
		    });
		}

		#region landarea
		/// <summary>
		/// Keeps at most one area response per mapMode. Any existing entry is removed before the
		/// new one is added, so the latest area replaces the earlier one.
		/// </summary>
		void SetLandArea(string areaId, MsgLandAreaResponse res) {
			MsgLandAreaResponseData data = landAreas.Get<string, MsgLandAreaResponseData>(mapMode);
			if (data == null)
				landAreas.Add(mapMode, new MsgLandAreaResponseData(areaId, res));
			else {
				landAreas.Remove(mapMode);
				landAreas.Add(mapMode, new MsgLandAreaResponseData(areaId, res));
			}
		}
		
		/// <summary>
		/// A hit needs the stored areaId to equal the requested one. Example: "A" is cached for the
		/// current mode and "B" is asked for, so this returns false and the caller fetches B, which
		/// SetLandArea then stores in place of A.
		/// </summary>
		bool IsCashingLandArea(string areaId, Action<MsgLandAreaResponse> callback) {
			MsgLandAreaResponseData data = landAreas.Get<string, MsgLandAreaResponseData>(mapMode);
			if (data == null)
				return false;
			if (data.areaId == areaId) {
				callback.Call(data.res);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Removes the entry for the current mapMode, if there is one.
		/// </summary>
		void DelLandArea(string areaId) {
			MsgLandAreaResponseData data = landAreas.Get<string, MsgLandAreaResponseData>(mapMode);
			if (data != null)
				landAreas.Remove(mapMode);
		}

		/// <summary>
		/// Returns the response cached for the current mapMode, or null.
		/// </summary>
		public MsgLandAreaResponse GetLandArea() {
			MsgLandAreaResponseData data = landAreas.Get<string, MsgLandAreaResponseData>(mapMode);
			return (data != null ? data.res : null);
		}

		public void GetExploreFields(string areaId, Action<MsgLandAreaResponse> callback, ErrorCallback errorCallback=null) {
			// On a cache hit the callback has already run inside IsCashingLandArea, so nothing is
			// sent.
			if (IsCashingLandArea(areaId, callback)) {
				return;
			}
			new ExploreMapRequest(this, areaId).Send(delegate (MsgLandAreaResponse res) {
				SetLandArea(areaId, res);
				// The area's fields are what its stage cells read (Net.GetField) before any field's spawns are fetched.
				res.Fields.ForEachEx(f => SetExploreField(f));
				callback(res);
			}, delegate (int c, string m, string mc) {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}
		#endregion

		#region cleanup

		public void ExploreCleanup(string field_id, string hero_id, Action<MsgLandFieldsweepResponse> callback, ErrorCallback errorCallback=null) {
			// Only forwards the response; applying it to local state is done by
			// SetExploreCleanupData.
			new ExploreCleanupRequest(this, field_id, hero_id).Send(delegate (MsgLandFieldsweepResponse res) {
				callback.Call(res);
			}, delegate (int c, string m, string mc) {
				OpenErrorPopup(c, m, mc, errorCallback);
			});

		}

		public void SetExploreCleanupData(MsgLandFieldsweepResponse res) {
			// Each random reward goes through SetRewardGainData, which invalidates the inventory
			// for items and gems instead of editing it. The remaining super boss chances are
			// broadcast as "sweep_count".
			foreach (MsgRewardGain data in res.Gain_random_rewards) {
				SetRewardGainData(data, "SWEEP");
			}
			UpdateHero(res.Hero);
			EventComponent.SendEvent ("sweep_count", res.Super_boss_chance_remains);
			SetLord(res.Lord_simple, "SWEEP", null);
		}
		#endregion

		#region stageReward

		public void ExploreStarReward(string area_id, string reward_id, Action<MsgLandAreaclearrewardResponse> callback, ErrorCallback errorCallback=null) {
			new ExploreStarRewardRequest(this, area_id, reward_id).Send(delegate (MsgLandAreaclearrewardResponse res) {
				// If an area is cached for the current mapMode, its Last_star_reward is patched in
				// place so it matches the server.
				MsgLandAreaResponse area = GetLandArea();
				if(area != null)
					area.Last_star_reward = res.Last_star_reward;
				SetRewardsGain(res.Rewards);
				SetLord(res.Lord, "STAR_REWARD", null, false);
				callback.Call(res);
			}, delegate (int c, string m, string mc) {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}
		#endregion
		#endregion		

		#region reward
		/// <summary>
		/// Heroes and equips are kept out of the popup list, while gems and items go in. Example: a
		/// hero, a gem and an item give lHeros 1, one UpdateGem, lItems 1 and a popup with 2
		/// entries. The rewards list must be non-null, because it is enumerated directly.
		/// </summary>
		public void SetRewardsGain(List<MsgRewardGain> rewards, object track_event=null, bool isUseItem = false) {
			List<CompletePopupData> datas = new List<CompletePopupData>();
			var lEquip = new List<MsgEquip> ();
			var lHeros = new List<MsgPickResult>();
			var lItems = new List<MsgItemData>();
			foreach (MsgRewardGain data in rewards) {
				if (data.Pick_result != null) {
					lHeros.Add(data.Pick_result);
				} 
				else if (data.Equip != null) {
					lEquip.Add(data.Equip);
				}
				else {
					//item
					if(data.Gem != null) {
						UpdateGem (data.Gem);
					}else{
						lItems.Add( new MsgItemData(data.Item, data.Amount) );	
					}
					datas.Add(new CompletePopupData(CompleteType.RewardGain, data, null));
				}
			}

			if (datas.IsNotEmpty()) {
				CompletePopup.Open(datas, null);
				// Items are added as consumables only when isUseItem is true. Every item also adds
				// a popup entry, so this check never hides a non-empty lItems.
				if (isUseItem) {
					AddConsumeItems(lItems, track_event, false, true);
				}
			}

			if( lEquip.IsNotEmpty() )
					AddEquipItems(lEquip.ToArray(), track_event ?? TrackEventName.DEPO);

			if(lHeros.IsNotEmpty() )
					AddHeroes(lHeros.ToArray(), track_event ?? TrackEventName.DEPO);
			
			// DispatchEvent runs even when the list is empty.
			DispatchEvent();
		}

		/// <summary>
		/// Returns null for a null gain, a hero or an equip, each of which is applied right away. A
		/// gain carrying both a gem and an item applies both and yields one popup entry.
		/// </summary>
		private CompletePopupData GetDataRewardGain(MsgRewardGain gain, object track_event) {
			if(gain == null )
				return null;
			if (gain.Pick_result != null) {
				AddHero (gain.Pick_result, track_event);
			} else if (gain.Equip != null) {
				AddEquipItem(gain.Equip, track_event);
			} else {
				if(gain.Gem != null ) {
					UpdateGem (gain.Gem);
				}	
				if(gain.Item != null) {
					// The item is written into the cached inventory through inven.Update rather
					// than invalidating it.
					inven.Update ((d) => d.SetItem (gain.Item));
				}
				return new CompletePopupData(CompleteType.RewardGain, gain, null);
			}
			return null;
		}

		/// <summary>
		/// The checks go in the order hero, gem, equip, item, so a gain carrying both a gem and an
		/// equip takes only the gem branch. A popup opens only in the gem and item branches, and
		/// only when showPopup is true.
		/// </summary>
		public void SetRewardGain(MsgRewardGain gain, object track_event, bool showPopup=true) {
			if (gain == null)
				return;
			if (gain.Pick_result != null) {
				AddHero (gain.Pick_result, track_event);
			} else if (gain.Gem != null) {
				UpdateGem(gain.Gem);
				if (showPopup) {
					CompletePopup.OpenComplete (CompleteType.RewardGain, gain);
				}
			} else if (gain.Equip != null) {
				AddEquipItem(gain.Equip, track_event);
			} else {
				if(gain.Item!= null) {
					var items = new List<MsgItemData> ();
					items.Add (new MsgItemData (gain.Item, gain.Amount));
					AddConsumeItems (items, track_event, false, false);
				}
				if (showPopup) {
					CompletePopup.OpenComplete (CompleteType.RewardGain, gain);
				}
			}
			DispatchEvent();
		}

		/// <summary>
		/// Opens no popup. Items and gems invalidate the inventory so it is reloaded, and heroes
		/// and equips are added directly.
		/// </summary>
		private void SetRewardGainData(MsgRewardGain gain, object track_event) {
			if (gain == null)
				return;
			if (gain.Pick_result != null) {
				AddHero (gain.Pick_result, track_event);
			} else if (gain.Item != null) {
				InvalidateInven ();
			} else if (gain.Gem != null) {
				InvalidateInven ();
			} else if (gain.Equip != null) {
				AddEquipItem (gain.Equip, track_event);
			}
			DispatchEvent ();
		}
		#endregion
		#region item
		public void UseItem(string type, int amount, Action<MsgItemUseResponse> callback, ErrorCallback errorCallback=null) {
			inven.Invalidate();
			// On failure the callback receives null before the error popup opens, so callers must
			// handle a null response.
			new UseItemRequest(this, type, amount).Send(delegate(MsgItemUseResponse res) {
				SetRewardGain(res.Item_reward, TrackEventName.USE_ITEM);
				callback(res);
			}, delegate(int c, string m, string mc) {
				callback(null);
				OpenErrorPopup(c, m, mc, errorCallback); 
			});
		}

		public void UseItem(string type, int amount, string message, Action<MsgItemUseResponse> callback, ErrorCallback errorCallback=null){
			inven.Invalidate();
			// This overload also passes message to the request. On failure it likewise calls back
			// with null.
			new UseItemRequest(this, type, amount, message).Send(delegate(MsgItemUseResponse res) {
				SetRewardGain(res.Item_reward, TrackEventName.USE_ITEM);
				callback(res);
			}, delegate(int c, string m, string mc) {
				callback(null);
				OpenErrorPopup(c, m, mc, errorCallback); 
			});
		}

		public void UseSkipItem(string type, string task, Action<MsgItemUsetimereduceticketResponse> callback, ErrorCallback errorCallback=null) {
			inven.Invalidate();
			new UseSkipItemRequest(this, type, task).Send(delegate(MsgItemUsetimereduceticketResponse res) {
				// The tasks are refreshed from res.Task. On failure only the error popup runs, and
				// the callback is not called.
				UpdateTasks(res.Task);
				callback(res);
			}, delegate(int c, string m, string mc) {
				OpenErrorPopup(c, m, mc, errorCallback); 
			});
		}

		public void SellItems(List<MsgEquip> items, Action<MsgHeroSellequipResponse> callback, ErrorCallback errorCallback=null) {
			inven.Invalidate();
			// The inventory is invalidated up front. On success the equip list is replaced, and
			// the heroes and lord are refreshed from the response.
			new SellItemRequest(this, items).Send(delegate(MsgHeroSellequipResponse res) {
				SetEquipItems(res.Equips, TrackEventName.DEPO);
				UpdateHeroes(res.Heroes);
				SetLord(res.Lord_simple);
				callback.Call(res);
			}, delegate(int c, string m, string mc) {
				OpenErrorPopup(c, m, mc, errorCallback); 
			});
		}

		public void PromoteItem(MsgEquip target, IEnumerable<MsgEquip> ingredients, Action<MsgHeroEnchantequipResponse> callback, ErrorCallback errorCallback=null) {
			// The inventory is invalidated only in the failure branch. On success the quest list
			// is invalidated, and tracking records the target's enchant level.
			new PromoteItemRequest(this, target, ingredients).Send(delegate(MsgHeroEnchantequipResponse res) {
				questList.Invalidate();
				SetLord(res.Lord_simple);
				UpdateHero(res.Hero);
				SetEquipItems(res.Equips, TrackEventName.UPGRADE);
				callback.Call(res);
				TrackEvent(TrackCategory.EQUIP, TrackEventName.UPGRADE, res.Target_equip.Type_equip, res.Target_equip.Enchant_level, 1);
			}, delegate(int c, string m, string mc) {
				inven.Invalidate();
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		public void EvolveItem(MsgEquip target, MsgEquip stuff_equip, MsgItem stuff_item, Action<MsgHeroEvoluteequipResponse> callback, ErrorCallback errorCallback=null) {
			inven.Invalidate();
			new EvolveItemRequest(this, target, stuff_equip, stuff_item).Send(delegate(MsgHeroEvoluteequipResponse res) {
				// The evolve popup opens before the local state is updated. Tracking then records
				// Evolution_dest.
				CompletePopup.OpenComplete(CompleteType.EquipEvolve, res.Target_equip);
				questList.Invalidate();
				SetLord(res.Lord_simple);
				UpdateHero(res.Hero);
				SetEquipItems(res.Equips, TrackEventName.EVOLUTION);
				callback.Call(res);
				TrackEvent(TrackCategory.EQUIP, TrackEventName.EVOLUTION, res.Target_equip.Type_equip, res.Target_equip.Evolution_dest, 1);
			}, delegate(int c, string m, string mc) {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		public void RefineItem(MsgEquip target, Action<MsgHeroRefineequipResponse> callback, ErrorCallback errorCallback=null) {
			new RefineItemRequest(this, target).Send(delegate(MsgHeroRefineequipResponse res) {
				// The refine stone and the lord are updated from the response before the callback
				// runs.
				UpdateConsumeItem (res.Refine_stone);
				SetLord(res.Lord);
				
				callback.Call(res);
			}, delegate(int c, string m, string mc) {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		public void RefineItemAccept(MsgEquip target, int sel, Action<MsgHeroRefineequipacceptResponse> callback, ErrorCallback errorCallback=null) {
			// sel is sent with the target. On success the hero and the target equip are updated,
			// the equip cache is invalidated and "refine_success" carries the target equip.
			new RefineItemAcceptRequest(this, target, sel).Send(delegate(MsgHeroRefineequipacceptResponse res) {
				UpdateHero(res.Hero);
				UpdateEquipItem(res.Target_equip, true);
				InvalidateEquipItems();
				AddEvent("refine_success", res.Target_equip);
				callback.Call(res);
			}, delegate(int c, string m, string mc) {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		public void RefineItemCancel(MsgEquip target, Action<MsgHeroRefineequipcancelResponse> callback, ErrorCallback errorCallback=null) {
			// Passes the response through with no change to local state.
			new RefineItemCancelRequest(this, target).Send(delegate(MsgHeroRefineequipcancelResponse res) {
				callback.Call(res);
			}, delegate(int c, string m, string mc) {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		/**
		 * inventory cache 사용
		 */ 
		public void GetInventory(Action<MsgItemInventoryResponse> callback, ErrorCallback errorCallback=null) {
			// Uses the same cache rule as GetQuests: a valid cache calls back at once, and
			// otherwise the fetched response is stored before the callback runs.
			if(inven.IsValid()) {
				callback.Call(inven.Get());
			} else {
				new ItemInventoryRequest(this).Send(delegate(MsgItemInventoryResponse res) {
					inven.Set(res);
					callback.Call(res);
				}, delegate(int c, string m, string mc) {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
			}
		}

		#endregion

	}
}
