/*
 * Wraps account-level server calls in the partial LzServer class: hero recovery and training, shop
 * and in-app purchases, equipment, hero draws, push settings, the visitor list, prison actions,
 * scouting and battles. Each public method builds a request object around this server, sends it,
 * and in the success handler writes the returned lord, heroes, equips, prison, scene or shop data
 * into the shared caches before it calls the caller's callback. Failures mostly go to
 * OpenErrorPopup with the caller's optional errorCallback. BuyRune chains three steps: CheckInApp,
 * then the store purchase, then BuyRuneRequest.
 */
using com.evlalix;
using com.evlalix.effect;
using LitJson;
using Random = UnityEngine.Random;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.CrashLog;
using UnityEngine.UI;

namespace com.evlalix.network
{
    public partial class LzServer : MonoBehaviour, INetLayer
    {
        /// <summary>
        /// Sends a recovery for hero_id that spends the given rune amount. On success it replaces
        /// the lord under the reason "RECOVERY_HERO" and merges the single returned hero. It then
        /// invalidates the cached inventory before the caller sees the response.
        /// </summary>
        public void RecoveryHero(string hero_id, int rune, Action<MsgHeroRecoverResponse> callback, ErrorCallback errorCallback = null)
        {
            new RecoveryHeroRequest(this, hero_id, rune).Send(delegate(MsgHeroRecoverResponse res)
            {
                this.SetLord(res.Lord_simple, "RECOVERY_HERO");
                this.UpdateHeroes(new MsgHero[]
                {
                    res.Hero
                });
                this.InvalidateInven();
                callback.Call(res);
            }, delegate(int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// Replaces each entry of store in place with the inventory's item of the same Type. The
        /// list keeps its length, and anyone holding the same list object sees the new items.
        /// </summary>
        private void RefreshItems(MsgItemInventoryResponse inven, List<MsgItem> store)
        {
            for (int i = 0; i < store.Count; i++)
            {
                store[i] = inven.GetItem(store[i].Type);
            }
        }
        
        /// <summary>
        /// Asks the server to check cash_item_id before a store purchase and calls callback with no
        /// data on success. BuyRune uses it as the gate, so the store purchase starts only after
        /// this check passes.
        /// </summary>
        public void CheckInApp(string cash_item_id, Action callback, ErrorCallback errorCallback)
        {
            new CheckInAppRequest(this, cash_item_id).Send(delegate
            {
                callback.Call();
            }, delegate(int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        
        public void BuyRune(string productId, string type, Action<MsgItemDeliveryResponse> callback, ErrorCallback errorCallback, List<string> from = null)
        {
            // Runs only once CheckInApp has succeeded. The store purchase and the server-side
            // delivery both happen inside this delegate.
            Action CheckPreRequest = delegate()
            {
                // The blocker is keyed by productId and hidden with the same key at the start of
                // the result handler for every status, so the show and hide must stay paired.
                NetSyncBlocker.ShowDP(productId);
                // Builds the JSON payload sent with the purchase. A lord at level 12 gives
                // {"lord_level":12}.
                string text = "{\"lord_level\":" + this.GetLord().Level.ToString() + "}";
                QUARIZA.Core.Purchase2(productId, text, delegate(QUARIZA.Result r)
                {
                    NetSyncBlocker.Hide(productId);
                    // Only an OK status goes on to the server delivery request. Any other status
                    // goes straight to errorCallback below.
                    if (r.status == QUARIZA.Status.OK)
                    {
                        // Delivery failures are passed to errorCallback directly, so unlike the
                        // other methods here no error popup is opened for them.
                        new BuyRuneRequest(this).Send(delegate(MsgItemDeliveryResponse res)
                        {
                            // Only the three cash item lists in the cached shop are replaced from
                            // the response. The other shop fields are left as they were.
                            this.shop.Update(delegate(MsgItemShopResponse s)
                            {
                                s.Cash_items = res.Cash_items;
                                s.Event_cash_items = res.Event_cash_items;
                                s.Daily_cash_items = res.Daily_cash_items;
                            });
                            this.SetLord(res.Lord_simple, "BUY", null);
                            // is_logged guards the lookups that follow: each later source is
                            // searched only if no earlier one had an item with a matching product
                            // id.
                            bool is_logged = false;
                            if (!is_logged)
                            {
                                res.Cash_items.ForEachEx(delegate(MsgCashItem i)
                                {
                                    if (i.GetProductId() == productId)
                                    {
                                        // Price_usc is divided by 100 to give the USD amount, so a
                                        // Price_usc of 499 is tracked as 4.99.
                                        this.TrackPurchase(productId, "USD", Convert.ToDouble(i.Price_usc) / 100.0, null, from);
                                        is_logged = true;
                                    }
                                });
                            }
                            if (!is_logged && res.Daily_cash_items != null)
                            {
                                res.Daily_cash_items.ForEach(delegate(MsgCashItem i)
                                {
                                    if (i.GetProductId() == productId)
                                    {
                                        this.TrackPurchase(productId, "USD", Convert.ToDouble(i.Price_usc) / 100.0, null, from);
                                        is_logged = true;
                                    }
                                });
                            }
                            // Sway items are read from the cached shop, not from the response, and
                            // the search is skipped when that cache is null or has no sway items.
                            if (!is_logged && !this.shop.Get().IsNull() && this.shop.Get().Sway_items != null)
                            {
                                this.shop.Get().Sway_items.ForEachEx(delegate(MsgSwayItem i)
                                {
                                    if (i.Cash_item.GetProductId() == productId)
                                    {
                                        this.TrackPurchase(productId, "USD", Convert.ToDouble(i.Cash_item.Price_usc) / 100.0, null, from);
                                        is_logged = true;
                                    }
                                });
                            }
                            if (!is_logged && res.Popups != null)
                            {
                                // Popups are searched two levels deep: each popup's Items list is
                                // scanned, and popups without items are skipped.
                                res.Popups.ForEach(delegate (MsgPackPopup package) {
                                    if (package.Items != null)
                                    {
                                        package.Items.ForEach(delegate (MsgPackPopupItem it)
                                        {
                                            if (it.Cash_item.GetProductId() == productId)
                                            {
                                                this.TrackPurchase(productId, "USD", Convert.ToDouble(it.Cash_item.Price_usc) / 100.0, null, from);
                                                is_logged = true;
                                            }
                                        });
                                    }


                                });
                            }
                            // When the first element of from is "iam_popup", the fourth element
                            // (index 3) is read as a cent price. For example, "999" is tracked as
                            // 9.99. In that case from needs at least four entries.
                            if (from.IsNotEmpty() && from[0].EqualsEx("iam_popup"))
                            {
                                TrackPurchase(productId, "USD", Convert.ToDouble(from[3]) / 100.0, null, from);
                            }
                            // Stores the response's popups and raises "package_popups" with the
                            // same list.
                            this.pack_popups = res.Popups;
                            AddEvent("package_popups", res.Popups);
                            // Invalidates the inventory and equip caches so the next reads reflect
                            // the delivered goods, before the caller gets the response.
                            this.inven.Invalidate(false);
                            this.InvalidateEquipItems();
                            callback.Call(res);
                        }, errorCallback);
                    }
                    else
                    {
                        // The error code is the negated store status and the message pairs the
                        // store message with the status, so a status with value n is reported as
                        // code -n.
                        errorCallback(-(int)r.status, string.Format("{0}({1})", r.message, r.status), string.Empty);
                    }
                });
            };
            // The check uses type, while the store purchase inside the delegate uses productId. If
            // the check fails, the caller's errorCallback goes through the popup.
            this.CheckInApp(type, CheckPreRequest, errorCallback);
        }

        /// <summary>
        /// Buys action points. After SetLord the handler compares lord and oldLord: going from 30
        /// to 80 points tracks a recovery of 50. No gain means no tracking. The caller's callback
        /// runs before the tracking.
        /// </summary>
        public void BuyAp(Action<MsgItemBuyapResponse> callback, ErrorCallback errorCallback = null)
        {
            new BuyApRequest(this).Send(delegate(MsgItemBuyapResponse res)
            {
                this.SetLord(res.Lord_simple, "BUY", null);
                callback.Call(res);
                if (this.lord.Action_point - this.oldLord.Action_point > 0)
                {
                    this.TrackEvent(TrackCategory.AP, TrackEventName.RUNE_RECOVERY, (long)(this.lord.Action_point - this.oldLord.Action_point));
                }
            }, delegate(int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// Buys morale. Only the lord is updated from the response before the callback runs.
        /// </summary>
        public void BuyMorale(Action<MsgItemBuymoraleResponse> callback, ErrorCallback errorCallback = null)
        {
            new BuyMoraleRequest(this).Send(delegate(MsgItemBuymoraleResponse res)
            {
                this.SetLord(res.Lord_simple, "BUY", null);
                callback.Call(res);
            }, delegate(int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// Uses the full Lord from the response rather than a simple lord, and replaces the arena
        /// cache before the callback.
        /// </summary>
        public void BuyArena(Action<MsgArenaBuyResponse> callback, ErrorCallback errorCallback = null)
        {
            new BuyArenaRequest(this).Send(delegate(MsgArenaBuyResponse res)
            {
                this.SetLord(res.Lord, "BUY", null);
                this.arena.Set(res.Arena);
                callback.Call(res);
            }, delegate(int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// The callback gets the cached lord after SetLord has applied the response, not the
        /// response itself.
        /// </summary>
        public void BuyTactics(string type, int amount, Action<MsgLord> callback, ErrorCallback errorCallback = null)
        {
            new BuyTacticsRequest(this, type, amount).Send(delegate(MsgItemBuytacticResponse res)
            {
                this.SetLord(res.Lord_simple, "TACTICS", null);
                callback.Call(this.lord);
            }, delegate(int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// The inventory is invalidated before sending, so it stays invalid even if the request
        /// fails. The pack type doubles as the SetLord reason, and "shop_item_changed" is raised
        /// with the whole response.
        /// </summary>
        public void BuyPack(string type, Action<MsgItemBuypackResponse> callback, ErrorCallback errorCallback = null)
        {
            this.inven.Invalidate(false);
            new BuyPackRequest(this, type).Send(delegate (MsgItemBuypackResponse res)
            {
                this.SetLord(res.Lord_simple, type, null);
                this.SetConsumeItems(res.Items);
                AddEvent("shop_item_changed", res);
                callback.Call(res);
            }, delegate(int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });

        }

        /// <summary>
        /// After the callback, scans the cached shop for the entry whose Id equals type and whose
        /// cost is RUNE, and tracks Price times amount runes spent. A price of 50 bought 3 times
        /// tracks 150. The prison cache is invalidated along with the item update.
        /// </summary>
        public void BuyItem(string type, int amount, Action<MsgItem> callback, ErrorCallback errorCallback = null)
        {
            new BuyItemRequest(this, type, amount).Send(delegate(MsgItemBuyResponse res)
            {
                this.SetLord(res.Lord_simple, "ITEM_BUY", res.Item.Type);
                this.prison.Invalidate(false);
                this.UpdateConsumeItem(res.Item);
                callback.Call(res.Item);
                this.shop.Get().Items.ForEachEx(delegate(MsgShopItem item)
                {
                    if (item.Id == type && item.Type_cost == "RUNE")
                    {
                        this.TrackEvent(TrackCategory.RUNE, TrackEventName.USE_BUY_ITEM, "ITEM", item.Item.Type, (long)(item.Price * amount));
                    }
                });
            }, delegate(int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// Applies the reward and raises "buy_expansion_item" with the updated expansion shop. Rune
        /// spending is tracked with Need_count only for the slot that was bought, only when its
        /// cost type is RUNE, and only when a reward came back.
        /// </summary>
        public void BuyExpansionItem(string slot_id, Action<MsgItemExpansionbuyResponse> callback, ErrorCallback errorCallback = null)
        {
            new BuyExpansionRequest(this, slot_id).Send(delegate(MsgItemExpansionbuyResponse res)
            {
                this.SetLord(res.Lord_simple, "EXPANSION_ITEM_BUY", null);
                this.SetRewardGain(res.Reward, TrackEventName.BUY_EXPANSION, true);
                callback.Call(res);
                this.AddEvent("buy_expansion_item", res.Expansion_shop);
                res.Expansion_shop.Items.ForEachEx(delegate(MsgTrampShopItem item)
                {
                    if (item.Slot_id == slot_id && item.Cost.Type_cost == "RUNE" && res.Reward != null)
                    {
                        this.TrackEvent(TrackCategory.RUNE, TrackEventName.USE_BUY_ITEM, res.Reward.Type_reward, res.Reward.Reward_id, (long)item.Cost.Need_count);
                    }
                });
            }, delegate(int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// Raises the same "buy_expansion_item" event as a purchase, so listeners refresh for both.
        /// Each refresh is tracked as one shop buy.
        /// </summary>
        public void RefreshExpansionItem(Action<MsgItemExpansionrefreshResponse> callback, ErrorCallback errorCallback = null)
        {
            new RefreshExpansionRequest(this).Send(delegate(MsgItemExpansionrefreshResponse res)
            {
                this.SetLord(res.Lord_simple, "EXPANSION_ITEM_REFRESH", string.Empty);
                callback.Call(res);
                this.AddEvent("buy_expansion_item", res.Expansion_shop);
                this.TrackEvent(TrackCategory.SHOP, TrackEventName.BUY, "EXPANSION_REFRESH", null, 1L);
            }, delegate(int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// The request takes no errorCallback: failures go to OpenErrorPopup passed as a method
        /// group. callback is invoked directly, so it must not be null.
        /// </summary>
        public void EquipTactics(string type, List<MsgTactic> tactics, Action callback)
        {
            new EquipTacticsRequest(this, type, tactics).Send(delegate
            {
                AddEvent("tactics_changed", null);
                callback.Invoke();
            }, OpenErrorPopup);
        }

        /// <summary>
        /// Order of updates: the hero first, then the full equip list, then the lord under
        /// "ARM_EQUIP", and only then the caller.
        /// </summary>
        public void ArmEquip(string heroId, string equipId, string slotId, Action<MsgHeroAssignequipResponse> callback, ErrorCallback errorCallback = null)
        {
            new ArmEquipRequest(this, heroId, equipId, slotId).Send(delegate(MsgHeroAssignequipResponse res)
            {
                this.UpdateHeroes(new MsgHero[]
                {
                    res.Hero
                });
                this.SetEquipItems(res.Equips);
                this.SetLord(res.Lord, "ARM_EQUIP");
                callback.Call(res);
            }, delegate(int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// bUseRune is forwarded to the server as is. The local update matches ArmEquip except the
        /// lord reason is "DETACH_EQUIP".
        /// </summary>
        public void DisarmEquip(string equipId, bool bUseRune, Action<MsgHeroDisarmequip2Response> callback, ErrorCallback errorCallback = null)
        {
            new DisarmEquipRequest(this, equipId, bUseRune).Send(delegate(MsgHeroDisarmequip2Response res)
            {
                this.UpdateHeroes(new MsgHero[]
                {
                    res.Hero
                });
                this.SetEquipItems(res.Equips);
                this.SetLord(res.Lord, "DETACH_EQUIP");
                callback.Call(res);
            }, delegate(int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// Shared success handler for both draw paths. It first copies the pick lists into the
        /// cached shop, then updates the lord under the USE_BUY_PACK reason with type as the
        /// detail. For "PREMIUM_PLATINUM" it applies no scene, equips or heroes, and spends the
        /// ticket only when pick.Status is not "REWARD". For any other type it applies all three,
        /// spends the ticket, and dispatches events before the callback. The draw is tracked after
        /// the callback in both branches.
        /// </summary>
        private void SetMsgHeroPickResponse(MsgHeroPickResponse res, string type, string ticket_id, MsgPick pick, Action callback)
        {
            this.shop.Update(delegate(MsgItemShopResponse s)
            {
                s.Event_picks = res.Event_picks;
                s.Picks = res.Picks;
            });
            this.SetLord(res.Lord_simple, TrackEventName.USE_BUY_PACK, type);
            if ("PREMIUM_PLATINUM" == type)
            {
                if (pick.Status != "REWARD")
                {
                    // GetConsumeItemCount returns -1 when no inventory is cached and 0 when the
                    // ticket is missing. Both fail the > 0 test, so no count is decreased.
                    int consumeItemCount = this.GetConsumeItemCount(ticket_id);
                    if (consumeItemCount > 0)
                    {
                        this.DecreaseItemCount(ticket_id);
                    }
                }
                callback.Call();
            }
            else
            {
                this.SetScene(res.Scene);
                this.AddEquipItems(res.Equips, type);
                this.AddHeroes(res.Pick_results, type);
                int consumeItemCount2 = this.GetConsumeItemCount(ticket_id);
                if (consumeItemCount2 > 0)
                {
                    this.DecreaseItemCount(ticket_id);
                }
                this.DispatchEvent();
                callback.Call();
            }
            this.TrackEvent(TrackCategory.HERO, TrackEventName.DRAWPACK, type, null, 1L);
        }

        public void BuyHero(MsgPick pick, Action<MsgHeroPickResponse> callback, ErrorCallback errorCallback = null)
        {
            // alert2 must already hold a response, because its Main_quest is read without a null
            // check.
            MsgAuthAlertResponse msgAuthAlertResponse = this.alert2.Get();
            MsgQuest mainQuest = msgAuthAlertResponse.Main_quest;
            // A draw goes through the quest-conduct request when the main quest is of type
            // "EVENT_CONDUCT" and its parameter equals the pick type. Otherwise it is a plain
            // purchase.
            if (mainQuest != null && mainQuest.Quest_type == "EVENT_CONDUCT" && pick.Type_pick == mainQuest.Quest_param)
            {
                new PickHeroQuestConductRequest(this, mainQuest.Quest_id, mainQuest.Quest_param).Send(delegate(MsgQuestConductResponse res)
                {
                    this.ResetMainQuest(res.Main_quest);
                    // The quest id, not the pick type, is passed as type. The "PREMIUM_PLATINUM"
                    // branch of the shared handler is therefore tested against the quest id on
                    // this path.
                    this.SetMsgHeroPickResponse(res.Hero_pick, mainQuest.Quest_id, pick.Ticket_id, pick, delegate
                    {
                        callback.Call(res.Hero_pick);
                    });
                    // The log runs after the caller's callback, which fires inside the shared
                    // handler. The tag "Tutorial" separates this path from the "Shop" path below.
                    this.SendHeroPickLog("Tutorial", res.Hero_pick.Pick_results);
                }, delegate(int c, string m, string mc)
                {
                    OpenErrorPopup(c, m, mc, errorCallback);
                });
            }
            else
            {
                new BuyHeroRequest(this, pick.Type_pick).Send(delegate(MsgHeroPickResponse res)
                {
                    this.SetMsgHeroPickResponse(res, pick.Type_pick, pick.Ticket_id, pick, delegate
                    {
                        callback.Call(res);
                    });
                    this.SendHeroPickLog("Shop", res.Pick_results);
                }, delegate(int c, string m, string mc)
                {
                    OpenErrorPopup(c, m, mc, errorCallback);
                });
            }
        }
        
        /// <summary>
        /// Sends one "villain"/"get" action log per pick result, using the hero's grade. A null
        /// list sends nothing.
        /// </summary>
        private void SendHeroPickLog(string logId, List<MsgPickResult> picks)
        {
            if (picks != null)
            {
                foreach (var it in picks)
                {
                    DortelixLogBridge.SendActionLog("villain", "get", it.GetHero().Grade, logId, 0);
                }
            }
        }

        /// <summary>
        /// Returns -1 when the inventory cache is empty, 0 when the item is absent, and the item's
        /// Count otherwise.
        /// </summary>
        private int GetConsumeItemCount(string id)
        {
            MsgItemInventoryResponse msgItemInventoryResponse = this.inven.Get();
            if (msgItemInventoryResponse == null)
            {
                return -1;
            }
            MsgItem item = msgItemInventoryResponse.GetItem(id);
            if (item != null)
            {
                return item.Count;
            }
            return 0;
        }

        /// <summary>
        /// Heroes are added and the lord is set under "PLAT", then the scene and shop pick lists
        /// are updated. All of this happens before the log and the callback.
        /// </summary>
        public void SelectPickHero(MsgHeroSelectRequest req, Action<MsgHeroSelectResponse> callback, ErrorCallback errorCallback = null)
        {
            new HeroSelectPickRequest(this, req).Send(delegate(MsgHeroSelectResponse res)
            {
                this.AddHeroes(res.Pick_results, "PLAT");
                this.SetLord(res.Lord_simple, "PLAT", null);
                this.SetScene(res.Scene);
                this.shop.Update(delegate(MsgItemShopResponse s)
                {
                    s.Event_picks = res.Event_picks;
                    s.Picks = res.Picks;
                });
                this.SendHeroPickLog("Shop_Select3", res.Pick_results);
                callback.Call(res);
            }, delegate(int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// Returns the cached list object itself, so changes made by the caller also change the
        /// cache.
        /// </summary>
        public List<MsgPushSetting> GetPushSetting()
        {
            return this.pushSettings;
        }

        /// <summary>
        /// The local setting changes only after the server accepts it. "push.changed" is raised
        /// after the caller's callback, carrying the whole settings list.
        /// </summary>
        public void SetPushSetting(string type, bool active, Action callback)
        {
            new PushSettingRequest(this, type, active).Send(delegate
            {
                this.pushSettings.SetEnabled(type, active);
                callback.Call();
                this.AddEvent("push.changed", this.pushSettings);
            }, OpenErrorPopup);
        }

        /// <summary>
        /// Applies the new search options, the hero and the task. The lord reason is "SEARCH_"
        /// followed by optionId.
        /// </summary>
        public void SearchHero(string heroId, string optionId, int count, Action<MsgHeroSearchResponse> callback, ErrorCallback errorCallback = null)
        {
            new SearchHeroRequest(this, heroId, optionId, count).Send(delegate(MsgHeroSearchResponse res)
            {
                this.SetHeroSearchOptions(res.Search);
                this.UpdateHeroes(new MsgHero[]
                {
                    res.Hero
                });
                this.UpdateTasks(new MsgTask[]
                {
                    res.Task
                });
                this.SetLord(res.Lord_simple, "SEARCH_" + optionId, null);
                callback.Call(res);
            }, delegate(int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// Before reusing the cached visitor list, checks it against the inventory. A mismatch with
        /// the alert's Can_visitor_pick invalidates the inventory, and an expired visitor that has
        /// options clears the cache so a new list is requested.
        /// </summary>
        public void GetVisitorList(Action<List<MsgVisitor>> callback, ErrorCallback errorCallback = null)
        {
            if (this.visitorList != null)
            {
                // cnt and check_cashing are read right after the loop, so only inventory callbacks
                // that have already run by then affect them.
                int cnt = 0;
                bool check_cashing = false;
                foreach (MsgVisitor it in visitorList)
                {
                    Net.Instance.GetInventory(delegate (MsgItemInventoryResponse res) {
                        MsgItem item = res.GetItem(it.Visitor_id);
                        // Only visitors with a positive item count and a running timer add to cnt.
                        // An expired non-"CITYGUARDS" visitor with Inv_options sets check_cashing
                        // instead.
                        if (item != null && item.Count > 0 && !it.GetTimer().IsOver())
                        {
                            cnt += item.Count;
                        }
                        else if (it.Visitor_id != "CITYGUARDS" && it.Inv_options != null && it.GetTimer().IsOver())
                        {
                            check_cashing = true;
                        }
                    });
                }
                // Invalidates when the local count and the alert disagree. For example, cnt 0
                // while picking is allowed, or cnt 2 while it is not.
                if (cnt == 0 && GetAlert().Can_visitor_pick)
                {
                    InvalidateInven();
                }
                else if (cnt > 0 && !GetAlert().Can_visitor_pick)
                {
                    InvalidateInven();
                }
                if (check_cashing)
                {
                    this.visitorList = null;
                }
            }
            // A cache hit calls back at once without a request. A miss or a cleared cache goes to
            // the server.
            if (this.visitorList != null)
            {
                callback.Call(this.visitorList);
            }
            else 
            {
                // The fetched list is cached for later calls. The lord is updated with no reason
                // arguments.
                new VisitorListRequest(this).Send(delegate (MsgLegionVisitorResponse res)
                {
                    this.SetLord(res.Lord_simple, null, null);
                    this.visitorList = res.Visitors;
                    callback.Call(this.visitorList);
                }, delegate (int c, string m, string mc)
                {
                    OpenErrorPopup(c, m, mc, errorCallback);
                });
            } 
        }

        public MsgSetting GetSetting()
        {
            return this.setting;
        }

        /// <summary>
        /// Only fetches training info. No cache is touched, and the response goes straight to the
        /// callback.
        /// </summary>
        public void GetTrainInfo(string heroId, Action<MsgHeroTraininfoResponse> callback, ErrorCallback errorCallback = null)
        {
            new TrainInfoRequest(this, heroId).Send(delegate(MsgHeroTraininfoResponse res)
            {
                callback.Call(res);
            }, delegate(int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// Invalidates the quest list, applies the trained hero, the task and the lord under
        /// "GROW", then removes the consumed heroes locally. The callback runs before the logs: one
        /// "use" log per consumed hero, then one "enchant" log with the trained hero's grade.
        /// </summary>
        public void TrainHero(MsgHero hero, List<MsgHero> consumeHeroes, Action<MsgHeroTrainResponse> callback, ErrorCallback errorCallback = null)
        {
            new TrainHeroRequest(this, hero.Id, consumeHeroes).Send(delegate(MsgHeroTrainResponse res)
            {
                this.questList.Invalidate(false);
                this.UpdateHeroes(new MsgHero[]
                {
                    res.Hero
                });
                this.UpdateTasks(new MsgTask[]
                {
                    res.Task
                });
                this.SetLord(res.Lord_simple, "GROW", null);
                this.RemoveHeroes(consumeHeroes);
                callback.Call(res);
                this.SendConsumeHeroLog(consumeHeroes);
                DortelixLogBridge.SendActionLog("villain", "enchant", res.Hero.Grade, string.Empty, 0);
            }, delegate(int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// One "villain"/"use" log per consumed hero, by grade. The list must be non-null.
        /// </summary>
        private void SendConsumeHeroLog(List<MsgHero> consumeHeroes)
        {
            foreach(var it in consumeHeroes)
            {
                DortelixLogBridge.SendActionLog("villain", "use", it.Grade, string.Empty, 0);
            }
        }

        /// <summary>
        /// blockInput is forwarded to the request. The returned heroes only reset HP values through
        /// ResetHeroesHp before the callback.
        /// </summary>
        public void Scout(string targetId, bool blockInput, Action<MsgLegionScoutResponse> callback, ErrorCallback errorCallback = null)
        {
            new ScoutRequest(this, targetId, blockInput).Send(delegate(MsgLegionScoutResponse res)
            {
                this.ResetHeroesHp(res.Heroes);
                callback.Call(res);
            }, delegate(int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// Arena variant of Scout. It takes no blockInput and treats the returned heroes the same
        /// way.
        /// </summary>
        public void ScoutArena(string targetId, Action<MsgArenaScoutResponse> callback, ErrorCallback errorCallback = null)
        {
            new ScoutArenaRequest(this, targetId).Send(delegate(MsgArenaScoutResponse res)
            {
                this.ResetHeroesHp(res.Heroes);
                callback.Call(res);
            }, delegate(int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// Invalidates the inventory and prison caches before sending, whatever the outcome. The
        /// success handler only updates the lord under "APPEASE".
        /// </summary>
        public void AppeasePrisoner(string prisonerId, Action<MsgPrisonExtensionResponse> callback, ErrorCallback errorCallback = null)
        {
            this.inven.Invalidate(false);
            this.prison.Invalidate(false);
            new PrisonAppeaseRequest(this, prisonerId).Send(delegate(MsgPrisonExtensionResponse res)
            {
                this.SetLord(res.Lord, "APPEASE", null);
                callback.Call(res);
            }, delegate(int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// The lord is updated under "PERSUADE" with the prisoner's grade. The prison cache is then
        /// replaced with the returned prisoners and histories. A "gold" persuade log follows the
        /// callback.
        /// </summary>
        public void PersuadeByGold(MsgHero prisoner, MsgHero persuader, Action<MsgPrisonPersuadeResponse> callback, ErrorCallback errorCallback = null)
        {
            new PersuadeByGoldRequest(this, prisoner.Id, persuader.Id).Send(delegate(MsgPrisonPersuadeResponse res)
            {
                this.UpdateHeroes(new MsgHero[]
                {
                    res.Hero
                });
                this.UpdateTasks(new MsgTask[]
                {
                    res.Task
                });
                this.SetLord(res.Lord_simple, "PERSUADE", prisoner.Grade);
                this.UpdatePrison(res.Prisoners, res.Histories);
                callback.Call(res);
                DortelixLogBridge.SendActionLog("villain", "persuade", prisoner.Grade, "gold", 0);
            }, delegate(int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// Passes null histories to UpdatePrison and adds the won hero from Pick_result under the
        /// PRISON reason. It invalidates the quest list and sends a "rune" persuade log after the
        /// callback.
        /// </summary>
        public void PersuadeByRune(MsgHero prisoner, Action<MsgPrisonRunepersuadeResponse> callback, ErrorCallback errorCallback = null)
        {
            new PersuadeByRuneRequest(this, prisoner.Id).Send(delegate(MsgPrisonRunepersuadeResponse res)
            {
                this.UpdatePrison(res.Prisoners, null);
                this.SetLord(res.Lord, "PERSUADE", prisoner.Grade);
                this.SetScene(res.Scene);
                this.AddHero(res.Pick_result, TrackEventName.PRISON);
                this.questList.Invalidate(false);
                callback.Call(res);
                DortelixLogBridge.SendActionLog("villain", "persuade", prisoner.Grade, "rune", 0);
            }, delegate(int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        /// <summary>
        /// The callback gets the prison cache after UpdatePrison has applied the response, not the
        /// dismiss response.
        /// </summary>
        public void KickOffPrisoner(string prisonerId, Action<MsgPrisonListResponse> callback, ErrorCallback errorCallback = null)
        {
            new KickOffPrisonerRequest(this, prisonerId).Send(delegate(MsgPrisonDismissResponse res)
            {
                this.UpdatePrison(res.Prisoners, res.Histories);
                this.SetLord(res.Lord, "KICK_PRISONER", null);
                callback.Call(this.prison.Get());
            }, delegate(int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// Sends one "villain"/"seize" log per captured prisoner in the report. Nothing is sent
        /// when the list is empty.
        /// </summary>
        private void SendBattleLog(MsgBattleReport report)
        {
            if (report.Battle_prisoner_infos.IsNotEmpty())
            {
                foreach (var it in report.Battle_prisoner_infos)
                {
                    DortelixLogBridge.SendActionLog("villain", "seize", it.Prisoner.Grade, string.Empty, 0);
                }
            }
        }

        /// <summary>
        /// Invalidates the legion battle cache before sending. On success it sets the begin-battle
        /// flag before updating the lord, heroes, scene and report. Tracking and the seize logs run
        /// after the callback.
        /// </summary>
        public void AttackLord(MsgLegionBattleRequest req, Action<MsgLegionBattleResponse> callback, ErrorCallback errorCallback)
        {
            this.legionBattle.Invalidate(false);
            new AttackLordRequest(this, req).Send(delegate(MsgLegionBattleResponse res)
            {
                this.SetBeginBattleFlag();
                this.SetLord(res.Lord_simple, "PVP", null);
                this.UpdateHeroes(res.Heroes);
                this.SetScene(res.Scene);
                this.AddReport(res.Report_id, res.Report);
                callback.Call(res);
                this.TrackEvent(TrackCategory.PORTAL, TrackEventName.GUILDBATTLE, 1L);
                SendBattleLog(res.Report);
            }, delegate(int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// A report is optional here. The begin-battle flag and AddReport apply only when the
        /// response carries a report, while the lord and heroes are always updated.
        /// </summary>
        public virtual void DenSlotAttack(MsgDenAttackslotRequest req, Action<MsgDenAttackslotResponse> callback, ErrorCallback errorCallback = null)
        {
            new DenSlotAttackRequest(this, req).Send(delegate(MsgDenAttackslotResponse res)
            {
                this.SetLord(res.Lord_simple, null, null);
                this.UpdateHeroes(res.Heroes);
                if (res.Report != null)
                {
                    this.SetBeginBattleFlag();
                    this.AddReport(res.Report_id, res.Report);
                }
                callback.Call(res);
            }, delegate(int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// Updates only the heroes, then raises "den.changed" after the caller's callback.
        /// </summary>
        public virtual void DenSlotRetreat(MsgDenRetreatRequest req, Action<MsgDenRetreatResponse> callback, ErrorCallback errorCallback = null)
        {
            new DenSlotRetreatRequest(this, req).Send(delegate (MsgDenRetreatResponse res)
            {
                this.UpdateHeroes(res.Heroes);
                callback.Call(res);
                AddEvent("den.changed", null);
            }, delegate (int c, string m, string mc)
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// On success the enemy is removed locally along with the other updates. The lord reason is
        /// "REVERGE".
        /// </summary>
        public void RevengeLord(MsgLegionRevenge2Request req, Action<MsgLegionRevenge2Response> callback, ErrorCallback errorCallback = null)
        {
            new RevengeLordRequest(this, req).Send(delegate(MsgLegionRevenge2Response res)
            {
                this.SetBeginBattleFlag();
                this.SetLord(res.Lord_simple, "REVERGE", null);
                this.RemoveEnemy(req.Enemy_id);
                this.UpdateHeroes(res.Heroes);
                this.UpdatePrison(res.Prisoners, null);
                this.InvalidateEquipItems();
                this.SetScene(res.Scene);
                this.AddReport(res.Report_id, res.Report);
                callback.Call(res);
                this.TrackEvent(TrackCategory.PORTAL, TrackEventName.GUILDBATTLE, 1L);
            }, delegate(int c, string m, string mc)
            {
                // For the error codes -9230, -9223 and -9240, the enemy is also removed and the
                // enemy list invalidated before the popup opens. Other codes only open the popup.
                switch (c)
                {
                    case -9230:
                    case -9223:
                    case -9240:
                        {
                            this.RemoveEnemy(req.Enemy_id);
                            this.InvalidateEnemies();
                            break;
                        }
                }
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
    }
}
