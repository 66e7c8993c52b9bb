/*
 * Wraps many server requests behind methods that each take a success delegate and an error
 * delegate. These cover tasks, quests, raids, lord and hero profile changes, research, the tramp
 * shop, the shop, hero wiki pages, daily and attendance rewards, the slot machine, the chaos cube
 * and recovery lists. On success most methods fold the response into state shared across this
 * partial class (heroMap, researchMap, lord, alert flags, tasks, cached responses) and pass the
 * response on through ActionEx.Call. On failure they hand the code and both messages to a popup
 * helper together with the caller's errorCallback. Some getters answer from a cache with no
 * request, and several methods invalidate a cache before sending, so the mark holds whether or not
 * the request succeeds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.evlalix.network
{
    public partial class LzServer : MonoBehaviour, INetLayer
    {
        ///////////////////////////
        /// task

        public void CompleteResearchTask(MsgTask task, Action<MsgTaskResearchResponse> callback, ErrorCallback errorCallback = null)
        {
            // The hero cache is invalidated before the request is sent, so it stays marked whether
            // the request succeeds or fails; on success only the one hero in the response is
            // written back.
            heroMap.Invalidate();

            // The third argument is the negation of LocalTime.IsFreeDone(task), so it is true
            // whenever that check reports the task as not free to finish.
            new ResearchCompleteRequest(this, task.Id, !LocalTime.IsFreeDone(task)).Send(delegate (MsgTaskResearchResponse res)
            {
                // Old_research from the response is handed to the popup, while the refreshed
                // Research goes into researchMap two lines below.
                CompletePopup.OpenResearchComplete(res.Old_research);
                RemoveTask(task);
                researchMap.UpdateResearch(res.Research);
                UpdateHeroes(new MsgHero[] {res.Hero});
                SetLord(res.Lord_simple, "RESEARCH");
                // The caller's callback runs after the task, research, hero and lord updates, so
                // it sees the new state; the tracking event is sent last.
                ActionEx.Call(callback, res);
                TrackEvent(TrackCategory.BUILDING, TrackEventName.RESEARCH, res.Research._id, res.Research.Level, 1);
            }, delegate (int c, string m, string mc)
            {
                // Invalidating researchMap on failure makes the next GetResearch call skip its
                // cache branch and fetch the list from the server again.
                researchMap.Invalidate();
                ErrorCheckPopup(c, m, mc, errorCallback);
            });
        }

        public void CompleteSearchTask(MsgTask task, Action<MsgTaskSearchResponse> callback, ErrorCallback errorCallback = null)
        {
            // Completes a search task; the third argument follows the same IsFreeDone rule as
            // CompleteResearchTask.
            new SearchCompleteRequest(this, task.Id, !LocalTime.IsFreeDone(task)).Send(delegate (MsgTaskSearchResponse res)
            {
                RemoveTask(task);

                // Only the first pick result decides whether the event popup is shown; a null
                // first entry takes the else branch.
                var pickResult = res.Pick_results.Get(0);
                if (pickResult != null && pickResult.Is_advanced)
                {
                    // When a popup is shown, SearchSuccess runs inside the delegate given to the
                    // popup, so the hero, lord and scene updates and the caller's callback all
                    // wait for it.
                    EventPopup.Open(new EventPopupData(EventPopupType.SEARCH, task.Hero_id), delegate (EventPopup p)
                    {
                        SearchSuccess(res, callback);
                    });
                }
                else
                {
                    SearchSuccess(res, callback);
                }
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        /// <summary>
        /// Applies a search response: adds the picked heroes, updates the hero who ran the task,
        /// refreshes lord, scene and tavern options, dispatches events, and only then calls the
        /// caller's callback.
        /// </summary>
        private void SearchSuccess(MsgTaskSearchResponse res, Action<MsgTaskSearchResponse> callback, ErrorCallback errorCallback = null)
        {
            AddHeroes(res.Pick_results, TrackEventName.TAVERN);
            UpdateHeroes(new MsgHero[] {res.Task_hero});
            SetLord(res.Lord_simple, "SEARCH");
            SetScene(res.Scene);
            SetHeroSearchOptions(res.Tavern_info);
            DispatchEvent();
            ActionEx.Call(callback, res);
        }

        /// <summary>
        /// The task is removed and the lord updated as soon as the response arrives; the hero
        /// update and the caller's callback come later in GrowSuccess.
        /// </summary>
        public void CompleteTrainTask(MsgTask task, Action<MsgTaskTrainResponse> callback, ErrorCallback errorCallback = null)
        {
            new TrainCompleteRequest(this, task.Id, !LocalTime.IsFreeDone(task)).Send(delegate (MsgTaskTrainResponse res)
            {
                RemoveTask(task);
                SetLord(res.Lord_simple, "TRAIN");
                if (res.Is_advanced)
                {
                    // On an advanced result the popup gets the hero, Exp_up and Level_max_up, and
                    // GrowSuccess is deferred into its delegate.
                    EventPopup.Open(new EventPopupData(EventPopupType.TRAIN, task.Hero_id, res.Hero, res.Exp_up, res.Level_max_up), delegate (EventPopup p)
                    {
                        GrowSuccess(res, callback);
                    });
                }
                else
                {
                    GrowSuccess(res, callback);
                }
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// Shows the growth popup and applies the remaining train results only from the popup's
        /// delegate.
        /// </summary>
        private void GrowSuccess(MsgTaskTrainResponse res, Action<MsgTaskTrainResponse> callback, ErrorCallback errorCallback = null)
        {
            // The old hero must be read before UpdateHeroes runs at the end of the popup delegate;
            // reading it later would hand the popup the new hero twice.
            var oldHero = heroMap.GetHero(res.Hero.Id);
            GrowPopup.Open(new GrowPopupData(oldHero, res.Hero, res.Add_exp, res.Level_max_up, res.Is_advanced), delegate
            {
                SetLord(res.Lord_simple, "GROW");
                SetScene(res.Scene);
                UpdateHeroes(new MsgHero[] {res.Hero});
                ActionEx.Call(callback, res);
            });
        }

        public void CompleteQuest(string questId, Action<MsgQuestCompleteResponse> callback, ErrorCallback errorCallback = null)
        {
            // The quest and its type are read before the request because UpdateQuests replaces the
            // quest list; the earlier quest object is still used for tracking after the response.
            MsgQuest quest = questList.Get().GetQuest(questId);
            QuestType questType = questList.Get().GetQuestType(questId);
            inven.Invalidate(false);

            new QuestCompleteRequest(this, questId).Send(delegate (MsgQuestCompleteResponse res)
            {
                // questType, taken before sending, tells UpdateQuests which quest list the
                // returned quests belong to.
                UpdateQuests(questType, res.Quests);
                SetLord(res.Lord, "QUEST_ACHIEVE");
                AddEquipItems(res.Equips, TrackEventName.QUEST_ACHIEVE);
                AddHeroes(res.Pick_results, TrackEventName.QUEST_ACHIEVE);
                questList.Invalidate(false);
                ActionEx.Call(callback, res);
                // The action-point gain is the difference between lord and oldLord; with 120 now
                // and 100 before, a REWARD_RECOVERY event of 20 is tracked, and nothing is tracked
                // when the difference is zero or negative.
                if (lord.Action_point - oldLord.Action_point > 0) {
                    TrackEvent(TrackCategory.AP, TrackEventName.REWARD_RECOVERY, quest.Quest_type, null, lord.Action_point - oldLord.Action_point);
                }
                // The lord level is formatted with "D3", so level 7 becomes "007" and level 42
                // becomes "042".
                TrackEvent(TrackCategory.QUEST, TrackEventName.ACHIEVE, lord.Level.ToString("D3"), quest.Quest_id, 1);
                DortelixLogBridge.SendActionLog("quest", "complete", quest.Quest_id, string.Empty, 0);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        ///////////////////////////
        /// legion
        
        public void GetRaidInfo(Action<MsgLegionRaidinfoResponse> callback, ErrorCallback errorCallback = null)
        {
            // When the cached raid info is valid, the callback runs at once with the cached
            // response and no request is sent.
            if (raidInfo.IsValid()) {
                ActionEx.Call(callback, raidInfo.Get());
                return;
            }
            new RaidInfoRequest(this).Send(delegate (MsgLegionRaidinfoResponse res)
            {
                // The response is cached so later calls take the early return above.
                raidInfo.Set(res);
                SetLord(res.Lord_simple);
                ActionEx.Call(callback, res);
            }, delegate(int c, string m, string mc) {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        
        public void GetRaidReward(Action<MsgLegionRaidrewardResponse> callback, ErrorCallback errorCallback = null)
        {
            // The legion index is invalidated before the reward request, so it stays marked even
            // if the request fails.
            legionIndex.Invalidate(false);
            
            new RaidRewardRequest(this).Send(delegate (MsgLegionRaidrewardResponse res) {
                // Raises "legion.changed" with no payload, then refreshes the lord and alerts
                // before calling back.
                AddEvent("legion.changed", null);
                SetLord(res.Lord, "RAID");
                alert2.Invalidate(false);
                RefreshAlert();
                ActionEx.Call(callback, res);
            }, delegate(int c, string m, string mc) {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        
        /// <summary>
        /// 지난지옥도 전투리포트
        /// </summary>
        public void GetRaidHistory(string reportId, Action<MsgReportRaidhistoryResponse> callback, ErrorCallback errorCallback = null)
        {
            // The caller's callback is passed directly as the success handler, so the response
            // reaches it without any local state change.
            new RaidHistoryRequest(this, reportId).Send(callback, delegate(int c, string m, string mc) {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
            
        }

        public void SetHeadHero(string heroId, Action<MsgLord> callback, ErrorCallback errorCallback = null)
        {
            new HeadHeroRequest(this, heroId).Send(delegate(MsgHeroSetheadheroResponse res)
            {
                // Head_hero_changed counts successful head-hero changes and goes up by one per
                // response.
                Head_hero_changed++;

                SetLord(res.Lord, "HEAD_HERO");
                // The callback receives the lord field as it stands after SetLord, not the raw
                // res.Lord.
                ActionEx.Call(callback, lord);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        public void SetLordName(string name, string episode, string tag, Action callback,
            ErrorCallback errorCallback = null)
        {
            new ChangeLordNameRequest(this, name, episode, tag).Send(delegate (MsgAuthChangenameResponse res)
            {
                // The local count for ITEM013 is lowered only after the server accepts the rename,
                // so a failed request leaves it unchanged.
                DecreaseItemCount(ItemId.ITEM013);
                SetLord(res.Lord, "LORD_NAME");
                ActionEx.Call(callback);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        public void SetLordDesc(string desc, Action callback, ErrorCallback errorCallback = null)
        {
            new ChangeLordIntroRequest(this, desc).Send(delegate (MsgAuthChangedescResponse res)
            {
                SetLord(res.Lord, "LORD_DESC");
                ActionEx.Call(callback);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        public void ChangeHeroNickName(string heroId, string nick, Action<MsgHero> callback, ErrorCallback errorCallback = null)
        {
            new ChangeHeroNickNameRequest(this, heroId, nick).Send(delegate (MsgHeroRenameResponse res)
            {
                // As with the lord rename, the OBLIVION_STONE count is lowered only on success.
                DecreaseItemCount(ItemId.OBLIVION_STONE);
                UpdateHeroes(new MsgHero[] {res.Hero});
                ActionEx.Call(callback, res.Hero);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        public void UpgradeVillain(string hero_id, Action<MsgHeroVillainpromoteResponse> callback, ErrorCallback errorCallback = null)
        {
            // Inventory is invalidated before the promotion request is sent.
            inven.Invalidate(false);

            new UpgradeVillainRequest(this, hero_id).Send(delegate (MsgHeroVillainpromoteResponse res)
            {
                // Heroes and scene are updated and the caller's callback runs before the quest and
                // logging steps below.
                UpdateHeroes(res.Heroes);
                SetScene(res.Scene);
                ActionEx.Call(callback, res);

                // A local lord taken from Net.Instance hides the lord field inside this delegate.
                MsgLord lord = Net.Instance.GetLord();
                // The hero whose Id matches the lord's Head_hero_id is picked from the returned
                // heroes, and its Villain_grade selects the villain info used for tracking.
                MsgHero hero = res.Heroes.Find((h) => { return lord.Head_hero_id == h.Id; });
                MsgHeroVillain villainInfo = VillainUpgradePopup.GetVillainInfo(hero.Villain_grade);
                // The new main quest is sent as an "insert_quest" event and then used to reset the
                // main quest state.
                EventComponent.SendEvent("insert_quest", res.Main_quest);
                ResetMainQuest(res.Main_quest);

                // Both logs read the grade from heroMap after UpdateHeroes above, so they carry
                // the promoted hero's grade.
                DortelixLogBridge.SendActionLog("villain", "promote", heroMap.GetHero(hero_id).Grade, string.Empty, 0);
                DortelixLogBridge.SendActionLog("villain", "getSkillPoint", heroMap.GetHero(hero_id).Grade, string.Empty, 1);

                TrackEvent(TrackCategory.USER_INFO, TrackEventName.LEVEL_UP, villainInfo.Title, null, 1);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }


        ///////////////////////////
        /// research
        
        public void GetResearch(ResearchType type, Action<List<MsgResearch>> callback, ErrorCallback errorCallback = null)
        {
            // With a valid researchMap the callback gets the cached list for the type at once;
            // otherwise only that type is fetched and stored.
            if (researchMap.IsValid()) {
                ActionEx.Call(callback, researchMap.Get(type));
            }
            else {
                new ResearchListRequest(this, type).Send(delegate(MsgResearchIndexResponse res)
                {
                    // The fetched list is stored under the requested type before the callback gets
                    // the same list.
                    researchMap.UpdateResearch(type, res.Researches);
                    ActionEx.Call(callback, res.Researches);
                }, delegate (int c, string m, string mc)
                {
                    OpenErrorPopup(c, m, mc, errorCallback);
                });
            }
        }

        public void Research(string researchId, string heroId, Action<MsgResearchExecResponse> callback,
            ErrorCallback errorCallback = null)
        {
            new ResearchRequest(this, researchId, heroId).Send(delegate (MsgResearchExecResponse res)
            {
                // On success the research, the assigned hero, the new task and the lord are all
                // updated before the caller's callback.
                researchMap.UpdateResearch(res.Research);
                UpdateHeroes(new MsgHero[] {res.Hero});
                AddTask(res.Task);
                SetLord(res.Lord_simple, "RESEARCH");
                ActionEx.Call(callback, res);

                DortelixLogBridge.SendActionLog("insideAffair", "research", researchId, string.Empty, 0);

            }, delegate (int c, string m, string mc)
            {
                // On failure the method announces a research change and invalidates the hero and
                // task caches before showing the error, since local state may no longer match the
                // server.
                AddEvent("research.changed", null);
                heroMap.Invalidate();
                taskMap.Invalidate();
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        public void AwayTrampShop(string fieldId, Action<MsgLandTrampshopResponse> callback, ErrorCallback errorCallback = null)
        {
            new TrampAwayRequest(this, fieldId).Send(delegate (MsgLandTrampshopResponse res)
            {
                // The field is looked up when the response arrives, and the whole field is
                // replaced from res.Field.
                FieldData field = exploreFieldMap.Get(fieldId);
                field.UpdateField(res.Field);
                ActionEx.Call(callback, res);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        public void BuyTrampItem(string fieldId, string slotId, Action<MsgItemTrampbuyResponse> callback, ErrorCallback errorCallback = null)
        {
            new TrampBuyRequest(this, fieldId, slotId).Send(delegate (MsgItemTrampbuyResponse res)
            {
                FieldData field = exploreFieldMap.Get(fieldId);
                // Unlike AwayTrampShop, only the field's tramp shop is replaced; the rest of the
                // field stays as it was.
                field.Field.Tramp_shop = res.Tramp_shop;
                SetLord(res.Lord_simple, "BUY_TRAMP");
                // Inventory is invalidated after a purchase, and the reward is recorded through
                // SetRewardGain before "tramp" is raised with the new shop.
                inven.Invalidate(false);
                SetRewardGain(res.Reward, TrackEventName.BUY_TRUMP, true);
                AddEvent("tramp", res.Tramp_shop);
                ActionEx.Call(callback, res);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        ///////////////////////////
        /// shop

        public void GetShopInfo(Action<MsgItemShopResponse> callback, ErrorCallback errorCallback = null)
        {
            // A valid shop cache is returned with no request; shopLabels is assigned only when the
            // shop is fetched.
            if (shop.IsValid()) {
                ActionEx.Call(callback, shop.Get());
            } else {
                new ShopRequest(this).Send(delegate (MsgItemShopResponse res)
                {
                    shop.Set(res);
                    shopLabels = res.Shop_labels;
                    ActionEx.Call(callback, res);
                }, delegate (int c, string m, string mc)
                {
                    OpenErrorPopup(c, m, mc, errorCallback);
                });
            }
        }

        ///////////////////////////
        /// User

        public void GetHeroIndex(bool add_event, Action<MsgHeroIndexResponse> callback, ErrorCallback errorCallback = null)
        {
            new HeroIndexRequest(this).Send(delegate (MsgHeroIndexResponse res)
            {
                // heroMap is replaced by a new instance built from the three hero lists and the
                // lord's name, so any reference to the old map keeps the old data.
                heroMap = new HeroMap(res.Heroes, res.Supporter_heroes, res.Rescue_heroes, lord.Name);
                // "hero.changed" is raised only when add_event is true.
                if (add_event) AddEvent("hero.changed", heroMap);
                ActionEx.Call(callback, res);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        
        public void GetHeroWiki(Action<MsgHeroWikilist2Response> callback, ErrorCallback errorCallback = null)
        {
            new HeroWikiRequest2(this).Send(delegate (MsgHeroWikilist2Response res)
            {
                ActionEx.Call(callback, res);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        
        public void GetWikicollectionReward(string collectionId, Action<MsgHeroWikicollectionrewardResponse> callback, ErrorCallback errorCallback = null)
        {
            new WikicollectionRewardRequest(this, collectionId).Send(delegate (MsgHeroWikicollectionrewardResponse res)
            {
                // The collection reward gains are recorded before the lord is refreshed.
                SetRewardsGain(res.Gains, TrackEventName.GAIN, false);
                SetLord(res.Lord, "GET_WIKI_REWARD");
                ActionEx.Call(callback, res);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        
        public void GetHeroRating(string heroId, Action<MsgHeroWikisingleResponse> callback, ErrorCallback errorCallback = null)
        {
            new HeroRatingRequest(this, heroId).Send(delegate (MsgHeroWikisingleResponse res)
            {
                ActionEx.Call(callback, res);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        public void WriteHeroComment(string cardId, string comment, Action<MsgHeroCommentResponse> callback, ErrorCallback errorCallback = null)
        {
            new HeroCommentRequest(this, cardId, comment).Send(delegate (MsgHeroCommentResponse res)
            {
                ActionEx.Call(callback, res);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        
        /// <summary>
        /// Sends a prebuilt comment request object instead of separate card id and comment.
        /// </summary>
        public void WriteHeroComment(MsgHeroCommentRequest req, Action<MsgHeroCommentResponse> callback, ErrorCallback errorCallback = null)
        {
            new HeroCommentRequest(this, req).Send(delegate (MsgHeroCommentResponse res)
            {
                ActionEx.Call(callback, res);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        
        public void LikeHeroComment(string cardId, string commentId, Action<MsgHeroLikecommentResponse> callback, ErrorCallback errorCallback = null)
        {
            new LikeCommentRequest(this, cardId, commentId).Send(delegate (MsgHeroLikecommentResponse res)
            {
                ActionEx.Call(callback, res);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        
        /// <summary>
        /// Sends a prebuilt like request object instead of separate card and comment ids.
        /// </summary>
        public void LikeHeroComment(MsgHeroLikecommentRequest req, Action<MsgHeroLikecommentResponse> callback, ErrorCallback errorCallback = null)
        {
            new LikeCommentRequest(this, req).Send(delegate (MsgHeroLikecommentResponse res)
            {
                ActionEx.Call(callback, res);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        
        public void GetHeroData(string cardId, Action<MsgHeroDataResponse> callback, ErrorCallback errorCallback = null)
        {
            new HeroDataRequest(this, cardId).Send(delegate (MsgHeroDataResponse res)
            {
                ActionEx.Call(callback, res);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        
        public void GetHeroEquipData(string equipId, Action<MsgHeroEquipdataResponse> callback, ErrorCallback errorCallback = null)
        {
            new HeroEquipDataRequest(this, equipId).Send(delegate (MsgHeroEquipdataResponse res)
            {
                ActionEx.Call(callback, res);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        
        public void GetDailyReward(Action<MsgAuthGettimeboxResponse> callback, ErrorCallback errorCallback = null)
        {
            new GetDailyRequest(this).Send(delegate (MsgAuthGettimeboxResponse res)
            {
                SetLord(res.Lord, "GET_DAILY_REWARD");
                
                // Card, box, equip and prisoner rewards only set Has_new_deposit on the alert;
                // gem, action point, item and morale rewards update the item when Item is present
                // and otherwise the gem; any other type changes neither, and a null reward skips
                // all of this.
                if (res.Reward != null)
                {
                    if (res.Reward.Type_reward == "CARD" || res.Reward.Type_reward == "HERO_BOX" || 
                        res.Reward.Type_reward == "EQUIP" || res.Reward.Type_reward == "EQUIP_BOX" ||
                        res.Reward.Type_reward == "PRISONER" || res.Reward.Type_reward == "PRISONER_BOX") {
                        alert2.Update(delegate (MsgAuthAlertResponse a) {
                            a.Alert.Has_new_deposit = true;
                        });
                    } else if (res.Reward.Type_reward == "GEM" || res.Reward.Type_reward == "ACTION_POINT" || 
                        res.Reward.Type_reward == "ITEM" || res.Reward.Type_reward == "MORALE") {
                        // Item is checked first, so when both Item and Gem are set, only the item
                        // is updated.
                        if (res.Reward.Item != null) UpdateConsumeItem(res.Reward.Item);
                        else if (res.Reward.Gem != null) UpdateGem(res.Reward.Gem);
                    }
                }

                // The remaining time-box value is written into the chat history, which is then
                // sent with "chat_refresh".
                ChatHistory chatHistory = GetChatHistory();
                chatHistory.timeBoxLeft = res.Time_box_remain;
                AddEvent("chat_refresh", chatHistory);

                // time_box_step is stored after the chat refresh event and before the caller's
                // callback.
                time_box_step = res.Time_box_step;

                ActionEx.Call(callback, res);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        public void GetAttendance(Action<MsgAuthAttendinfoResponse> callback, ErrorCallback errorCallback = null)
        {
            new AttendanceRequest(this).Send(delegate(MsgAuthAttendinfoResponse res) {
                // Fetching attendance info sets Has_new_deposit on the alert data before the
                // callback runs.
                alert2.Update(delegate(MsgAuthAlertResponse a) {
                    a.Alert.Has_new_deposit = true;
                });
                ActionEx.Call(callback, res);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// Same flow as GetAttendance for the newbie attendance info.
        /// </summary>
        public void GetNewbieAttendance(Action<MsgAuthAttendnewbieinfoResponse> callback, ErrorCallback errorCallback = null)
        {
            new NewbieAttendanceRequest(this).Send(delegate (MsgAuthAttendnewbieinfoResponse res)
            {
                alert2.Update(delegate (MsgAuthAlertResponse a)
                {
                    a.Alert.Has_new_deposit = true;
                });
                ActionEx.Call(callback, res);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        
        public void GetAttendanceReward(Action<MsgAuthAttendrewardResponse> callback, ErrorCallback errorCallback = null)
        {
            // Mail is invalidated before the reward request is sent.
            mail.Invalidate(false);

            new AttendanceRewardRequest(this).Send(delegate(MsgAuthAttendrewardResponse res) {
                // The event and reward flags come straight from the response.
                hasAttendEvent = res.Has_attend_event;
                hasAttendReward = res.Has_attend_reward;
                // Has_new_deposit is set on the alert from GetAlert, then set again on the alert
                // read on the next line, which is stored through SetAlert.
                GetAlert().Alert.Has_new_deposit = true;
                var alert = GetAlert().Alert;
                alert.Has_new_deposit = true;
                SetAlert(alert);
                ActionEx.Call(callback, res);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        
        public void GetNewbieAttendanceReward(Action<MsgAuthAttendnewbierewardResponse> callback, ErrorCallback errorCallback = null)
        {
            // Same flow as GetAttendanceReward, but it writes the newbie flags.
            mail.Invalidate(false);

            new NewbieAttendanceRewardRequest(this).Send(delegate (MsgAuthAttendnewbierewardResponse res)
            {
                hasNewbieAttendEvent = res.Has_attend_event;
                hasNewbieAttendReward = res.Has_attend_reward;
                GetAlert().Alert.Has_new_deposit = true;
                var alert = GetAlert().Alert;
                alert.Has_new_deposit = true;
                SetAlert(alert);
                ActionEx.Call(callback, res);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        ///////////////////////////
        /// etc.
        
        public void GetSlotMachineInfo(Action<MsgBuildingRoulettelistResponse> callback, ErrorCallback errorCallback = null)
        {
            new SlotMachineRequest(this).Send(delegate (MsgBuildingRoulettelistResponse res)
            {
                // The list is stored because RunSlotMachine writes into it; in this file
                // slotMachineList is assigned only here.
                slotMachineList = res;
                ActionEx.Call(callback, res);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        public void RunSlotMachine(string roulette_id, bool is_free_use, Action<MsgBuildingRouletteResponse> callback, ErrorCallback errorCallback = null)
        {
            new SlotMachineRunRequest(roulette_id, is_free_use, this).Send(delegate (MsgBuildingRouletteResponse res)
            {
                SetLord(res.Lord);
                // Only Roulettes on the stored list is replaced, the run result is kept in
                // slotMachine, and "slotmachine.changed" is raised with the updated list.
                slotMachineList.Roulettes = res.Roulettes;
                slotMachine = res;
                AddEvent("slotmachine.changed", slotMachineList);
                ActionEx.Call(callback, res);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        ///////////////////////////
        /// chaoscube

        public void GetChaosCube(Action<MsgItemChaoscubeinfoResponse> callback, ErrorCallback errorCallback = null)
        {
            new ChaoscubeRequest(this).Send(delegate (MsgItemChaoscubeinfoResponse res)
            {
                ActionEx.Call(callback, res);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        public void PickChaosCube(string cubeId, bool is_discount, Action<MsgItemChaoscubeResponse> callback, ErrorCallback errorCallback = null)
        {
            new ChaoscubePickRequest(this, cubeId, is_discount).Send(delegate (MsgItemChaoscubeResponse res)
            {
                // Here the caller's callback runs before the "chaoscube" event and before SetLord,
                // so at that point the lord still holds its old state.
                ActionEx.Call(callback, res);
                AddEvent("chaoscube", res);
                SetLord(res.Lord, "CHAOSCUBE");
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        public void GetChaosCubeHistory(string cubeId, Action<MsgItemChaoscubehistoryResponse> callback, ErrorCallback errorCallback = null)
        {
            new ChaoscubeHistoryRequest(this, cubeId).Send(delegate (MsgItemChaoscubehistoryResponse res)
            {
                ActionEx.Call(callback, res);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        
        public void GetRecoveryInfo(Action<MsgItemRecoverlistResponse> callback, ErrorCallback errorCallback = null)
        {
            // Once recoveryInfo is set it is never fetched again here; each later call loads the
            // inventory and refreshes the AP and morale item lists from it before calling back.
            if (recoveryInfo != null) {
                // No error delegate is given to GetInventory, so errorCallback is used only on the
                // first fetch.
                GetInventory(delegate(MsgItemInventoryResponse inven) {
                    RefreshItems(inven, recoveryInfo.Items_ap);
                    RefreshItems(inven, recoveryInfo.Items_morale);
                    ActionEx.Call(callback, recoveryInfo);
                });
            }else { 
                new RecoveryRequest(this).Send(delegate(MsgItemRecoverlistResponse res) {
                    // The first response is cached in recoveryInfo, which later calls refresh
                    // instead of refetching.
                    recoveryInfo = res;
                    ActionEx.Call(callback, res);
                }, delegate (int c, string m, string mc)
                {
                    OpenErrorPopup(c, m, mc, errorCallback);
                });
            }
        }

        public void GetRecoveryHeroInfo(string hero_id, Action<MsgHeroRecoverinfoResponse> callback, ErrorCallback errorCallback = null)
        {
            new RecoveryHeroInfoRequest(this, hero_id).Send(delegate (MsgHeroRecoverinfoResponse res)
            {
                ActionEx.Call(callback, res);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// Sends a prebuilt request object and passes the response on with no local state change.
        /// </summary>
        public void SwayItem(MsgItemSwayitemRequest req, Action<MsgItemSwayitemResponse> callback, ErrorCallback errorCallback = null)
        {
            new SwayItemRequest(this, req).Send(delegate (MsgItemSwayitemResponse res)
            {
                ActionEx.Call(callback, res);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

    }
}
