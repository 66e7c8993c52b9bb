/*
 * Wraps the tower and vfc server calls of LzServer. Each public method builds a request object and
 * sends it with two handlers: on success it updates client-side state (vfcindex, vfcTacticInfo,
 * the rank cache, the lord) and then passes the response to the caller's callback; on error it
 * hands the code and messages to OpenErrorPopup along with the caller's errorCallback. Cached
 * getters answer from their cache while it is valid and otherwise fetch and store; calls that
 * change battle state invalidate the index so the next read goes back to the server.
 * setAndGetSwayParam rebuilds a shared parameter dictionary and diffs it against the previous
 * snapshot. The nested closure classes hold a server reference and callbacks as fields, and apply
 * login, land-area and item-use responses to server state in a fixed order.
 */
#define PROFILING
#define FIX_S813
#define FIX_S544
#define FIX_S1229
#define FIX_S845
#define FIX_S1906
#define FIX_S1231
#define FIX_S1239
#define FIX_S1876
#define USE_FORCE_LOGOUT
#define FIX_S1930
#define SUPPORT_OPEN_SORCERY
#define SUPPORT_FIRST_BUYING_BONUS
#define SUPPORT_REVIEW_POPUP
#define S_2034_ADD_POPUP
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.CrashLog;
using TapjoyUnity;
using System.Text;
namespace com.evlalix.network
{
    public partial class LzServer : MonoBehaviour, INetLayer
    {
        /// <summary>
        /// Sends no cache check and stores nothing, so every call is a round trip; the response
        /// goes straight to callback.
        /// </summary>
        public void GetTowerInfo(Action<MsgTowerIndexResponse> callback, ErrorCallback errorCallback = null)
        {
           
            new TowerInfoRequest(this).Send((MsgTowerIndexResponse res) =>
            {
                ActionEx.Call(callback, res);
            }, (int c, string m, string mc) =>
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// Passes tower_id and the requested floor list to the request as given; the response is
        /// forwarded untouched.
        /// </summary>
        public void GetFloorInfo(string tower_id, List<string> tower_floors, Action<MsgTowerFloorindexResponse> callback, ErrorCallback errorCallback = null)
        {
            new TowerFloorRequest(this, tower_id, tower_floors).Send((MsgTowerFloorindexResponse res) =>
            {
                ActionEx.Call(callback, res);
            }, (int c, string m, string mc) =>
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        public void BuyTicketInfo(string tower_id, Action<MsgTowerBuyticketResponse> callback, ErrorCallback errorCallback = null)
        {
            new TowerTicketRequest(this, tower_id).Send((MsgTowerBuyticketResponse res) =>
            {
                // The lord is updated before callback runs, so the callback already sees the
                // post-purchase lord.
                SetLord(res.Lord_simple, "TOWER_TICKET");
                ActionEx.Call(callback, res);
            }, (int c, string m, string mc) =>
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        public void ResetTower(string towerId, Action<MsgTowerResetResponse> callback, ErrorCallback errorCallback = null)
        {
            // Unlike the other tower calls, the message object is filled here and handed to the
            // request whole.
            var req = new MsgTowerResetRequest();
            req.Tower_id = towerId;
            new TowerResetRequest(this, req).Send((MsgTowerResetResponse res) =>
            {
                ActionEx.Call(callback, res);
            }, (int c, string m, string mc) =>
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        public string GetMapMode()
        {
            // Returns the mode chosen at login (first entry of setting.Mode_list) or whatever
            // value mapMode was later given.
            return mapMode;
        }

        // 전환 분석
        public Dictionary<string, string> getSwayParam()
        {
            // Returns the shared instance itself, not a copy, so its contents are whatever the
            // last setAndGetSwayParam call left.
            return sway_parameters;
        }
        public Dictionary<string, string> setAndGetSwayParam()
        {
            // Clearing instead of reallocating keeps every earlier reference to sway_parameters in
            // step with the new values.
            sway_parameters.Clear();
            sway_parameters.Add("user_id", lord.Id);
            sway_parameters.Add("ver", "1.4");
            sway_parameters.Add("lv", lord.Level.ToString());
            sway_parameters.Add("exp", lord.Villains_fame_best.ToString());
            sway_parameters.Add("cash1", lord.Rune.ToString());
            sway_parameters.Add("rs1", lord.Gold.ToString());
            sway_parameters.Add("rs2", lord.Food.ToString());
            sway_parameters.Add("rs3", lord.Morale.ToString());
            sway_parameters.Add("rs4", lord.Action_point.ToString());
            sway_parameters.Add("rs5", lord.Legionz_point.ToString());
            sway_parameters.Add("rs6", lord.Medal_coin.ToString());
            sway_parameters.Add("_encode", "user_id");
            MsgQuest mainQuest = GetAlert().Main_quest;
            try
            {
                // A null main quest gives "1"; otherwise the quest's table number is used. If the
                // lookup throws, the catch below swallows it and clr1 is simply absent, because
                // Add is reached only after the value is computed.
                sway_parameters.Add("clr1", mainQuest.IsNull() ? "1" : TutorialManager.Instance.GetTableInfoOfQuest(mainQuest.Quest_id).questNum);
            }
            catch (Exception)
            {

            }
            // Adds a ch_ key only when the previous snapshot holds the key and the string differs.
            // Example: previous cash1 "100", current "130" gives ch_cash1 "30". On the first call
            // the snapshot is empty, so no ch_ keys appear. Both strings are parsed with
            // Convert.ToInt32 in base 10, so the values must fit in Int32 or the call throws here.
            if (pre_sway_parameters.ContainsKey("cash1") && pre_sway_parameters["cash1"] != sway_parameters["cash1"])
            {
                sway_parameters.Add("ch_cash1", (Convert.ToInt32(sway_parameters["cash1"], 10) - Convert.ToInt32(pre_sway_parameters["cash1"], 10)).ToString());
            }
            if (pre_sway_parameters.ContainsKey("rs1") && pre_sway_parameters["rs1"] != sway_parameters["rs1"])
            {
                sway_parameters.Add("ch_rs1", (Convert.ToInt32(sway_parameters["rs1"], 10) - Convert.ToInt32(pre_sway_parameters["rs1"], 10)).ToString());
            }
            if (pre_sway_parameters.ContainsKey("rs2") && pre_sway_parameters["rs2"] != sway_parameters["rs2"])
            {
                sway_parameters.Add("ch_rs2", (Convert.ToInt32(sway_parameters["rs2"], 10) - Convert.ToInt32(pre_sway_parameters["rs2"], 10)).ToString());
            }
            if (pre_sway_parameters.ContainsKey("rs3") && pre_sway_parameters["rs3"] != sway_parameters["rs3"])
            {
                sway_parameters.Add("ch_rs3", (Convert.ToInt32(sway_parameters["rs3"], 10) - Convert.ToInt32(pre_sway_parameters["rs3"], 10)).ToString());
            }
            if (pre_sway_parameters.ContainsKey("rs4") && pre_sway_parameters["rs4"] != sway_parameters["rs4"])
            {
                sway_parameters.Add("ch_rs4", (Convert.ToInt32(sway_parameters["rs4"], 10) - Convert.ToInt32(pre_sway_parameters["rs4"], 10)).ToString());
            }
            if (pre_sway_parameters.ContainsKey("rs5") && pre_sway_parameters["rs5"] != sway_parameters["rs5"])
            {
                sway_parameters.Add("ch_rs5", (Convert.ToInt32(sway_parameters["rs5"], 10) - Convert.ToInt32(pre_sway_parameters["rs5"], 10)).ToString());
            }
            if (pre_sway_parameters.ContainsKey("rs6") && pre_sway_parameters["rs6"] != sway_parameters["rs6"])
            {
                sway_parameters.Add("ch_rs6", (Convert.ToInt32(sway_parameters["rs6"], 10) - Convert.ToInt32(pre_sway_parameters["rs6"], 10)).ToString());
            }
            pre_vip_point = lord.Vip_point;
            // The snapshot is taken after the ch_ keys are added, so it holds them too; the next
            // call only reads the base keys from it. The copy constructor means later Clear calls
            // on sway_parameters do not empty the snapshot.
            pre_sway_parameters = new Dictionary<string, string>(sway_parameters);

            return sway_parameters;
        }

        public void GetVFCIndex(Action<MsgVfcIndexResponse> callback, ErrorCallback errorCallback = null)
        {
            // A valid cache answers synchronously with the stored response; otherwise the fetched
            // response is stored before callback runs.
            if (vfcindex.IsValid())
            {
                ActionEx.Call(callback, vfcindex.Get());
            }
            else
            {
                new VFCIndexRequest(this).Send((MsgVfcIndexResponse res) =>
                {
                    vfcindex.Set(res);
                    ActionEx.Call(callback, res);
                }, (int c, string m, string mc) =>
                {
                    OpenErrorPopup(c, m, mc, errorCallback);
                });
            }
        }
        public void RefreshVFC(Action<MsgVfcRefreshResponse> callback, ErrorCallback errorCallback = null)
        {
            new VFCRefreshRequest(this).Send((MsgVfcRefreshResponse res) =>
            {
                // Only the opponent lists and the refresh count are patched into the cached index;
                // all other index fields keep their cached values.
                vfcindex.Update((MsgVfcIndexResponse p) =>
                {
                    p.Hard_opp_infos = res.Hard_opp_infos;
                    p.Normal_opp_infos = res.Normal_opp_infos;
                    p.Easy_opp_infos = res.Easy_opp_infos;
                    p.Remain_refresh_count = res.Remain_refresh_count;
                });
                // Raised after the cache patch, so listeners reading vfcindex see the refreshed
                // opponents.
                AddEvent("vfc.changed");
                ActionEx.Call(callback, res);

            }, (int c, string m, string mc) =>
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        public void SetVFCParty(List<string> hero_ids, List<int> slot_ids, List<string> spell_type, List<string> extra_hero_ids, List<int> extra_slot_ids, Action<MsgVfcSetdefenceResponse> callback, ErrorCallback errorCallback = null)
        {
            new VFCSetPartyRequest(this, hero_ids, slot_ids, spell_type, extra_hero_ids, extra_slot_ids).Send((MsgVfcSetdefenceResponse res) =>
            {
                vfcindex.Update((MsgVfcIndexResponse p) =>
                {
                    // Replaces the whole Defence_info in the cached index with the server's
                    // version.
                    p.Defence_info = res.Defence_info;
                });
                AddEvent("vfc.changed");
                ActionEx.Call(callback, res);

            }, (int c, string m, string mc) =>
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        public void AttackVFC(MsgVfcBattleRequest req, Action<MsgVfcBattleResponse> callback, ErrorCallback errorCallback = null)
        {
            new VFCAttackRequest(this, req).Send((MsgVfcBattleResponse res) =>
            {
                // Battle flag and lord are set first; the index is then invalidated so the next
                // GetVFCIndex refetches counts and opponents.
                SetBeginBattleFlag();
                SetLord(res.Lord_simple, "VFC_ATTACK");
                vfcindex.Invalidate();
                ActionEx.Call(callback, res);

            }, (int c, string m, string mc) =>
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        public void GetVfcTaticInfo(Action<MsgVfcSpellinfoResponse> callback, ErrorCallback errorCallback = null)
        {

            if (vfcTacticInfo.IsValid())
            {
                ActionEx.Call(callback, vfcTacticInfo.Get());
            }
            else
            {
                // vfc 준비
                new VFCTacticRequest(this).Send((MsgVfcSpellinfoResponse res) =>
                {
                    // The callback runs before the response is cached, so a call to this method
                    // made from inside the callback finds no valid cache and sends another
                    // request.
                    ActionEx.Call(callback, res);
                    vfcTacticInfo.Set(res);
                }, (int c, string m, string mc) =>
                {
                    OpenErrorPopup(c, m, mc, errorCallback);
                });
            }
        }
        public void SetVfcTactic(List<string> spell_ids, Action<MsgVfcSetdefencespellResponse> callback, ErrorCallback errorCallback = null)
        {
            new VFCSetTacticRequest(this, spell_ids).Send((MsgVfcSetdefencespellResponse res) =>
            {
                vfcindex.Update((MsgVfcIndexResponse p) =>
                {
                    // Writes into the cached index's Defence_info, so that object must already
                    // exist in the cached response.
                    p.Defence_info.Defence_spells = res.Defence_spell_infos;
                });
                ActionEx.Call(callback, res);
            }, (int c, string m, string mc) =>
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        public void UpgradeVfcTactic(string spell_id, string type, bool is_rune, int amount, Action<MsgVfcSpellupgradeResponse> callback, ErrorCallback errorCallback = null)
        {
            new VFCTacticUpgradeRequest(this, spell_id, type, is_rune, amount).Send((MsgVfcSpellupgradeResponse res) =>
            {
                vfcTacticInfo.Update((MsgVfcSpellinfoResponse p) =>
                {
                    // type picks which list is replaced: "MAGE" and "MELEE" map to their lists,
                    // and any other string, including null, replaces Range_spell_infos.
                    if (type == "MAGE")
                        p.Mage_spell_infos = res.Spell_infos;
                    else if (type == "MELEE")
                        p.Melee_spell_infos = res.Spell_infos;
                    else
                        p.Range_spell_infos = res.Spell_infos;
                    // Spell points are shared across all three lists, so they are updated
                    // whichever list changed.
                    p.Remain_spell_point = res.Remain_spell_point;

                });
                ActionEx.Call(callback, res);
            }, (int c, string m, string mc) =>
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        public void RevengeVFC(MsgVfcBattlerevengeRequest req, Action<MsgVfcBattlerevengeResponse> callback, ErrorCallback errorCallback = null)
        {
            new VFCRevengeRequest(this, req).Send((MsgVfcBattlerevengeResponse res) =>
            {
                SetBeginBattleFlag();
                SetLord(res.Lord_simple, "VFC_REVENGE");
                // The report is stored under its battle id before the index is invalidated and the
                // caller is notified.
                AddReport(res.Battle_id, res.Report);
                vfcindex.Invalidate();
                ActionEx.Call(callback, res);

            }, (int c, string m, string mc) =>
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        public void GetVFCRevengeDefenseInfo(string opp_lord_id,Action<MsgVfcRevengedefenceinfoResponse> callback, ErrorCallback errorCallback = null)
        {
            // Fetches the opponent's defence for a revenge fight; nothing is cached.
            new VFCRevengeDefenseInfoRequest(this, opp_lord_id).Send((MsgVfcRevengedefenceinfoResponse res) =>
            {
                ActionEx.Call(callback, res);

            }, (int c, string m, string mc) =>
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        public void ResetVFCTactic(bool is_all, string type, string id, Action<MsgVfcSpellresetResponse> callback, ErrorCallback errorCallback = null)
        {
            // is_all and id are passed to the server as given; the cached list is then chosen by
            // type with the same fallback to Range as UpgradeVfcTactic.
            new VFCResetTacticRequest(this, is_all, type, id).Send((MsgVfcSpellresetResponse res) =>
            {
                vfcTacticInfo.Update((MsgVfcSpellinfoResponse p) =>
                {
                    if (type == "MAGE")
                        p.Mage_spell_infos = res.Spell_infos;
                    else if (type == "MELEE")
                        p.Melee_spell_infos = res.Spell_infos;
                    else
                        p.Range_spell_infos = res.Spell_infos;
                    p.Remain_spell_point = res.Remain_spell_point;

                });
                ActionEx.Call(callback, res);
            }, (int c, string m, string mc) =>
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        public void BuyVFCTicket(Action<MsgVfcBuyattackcountResponse> callback, ErrorCallback errorCallback = null)
        {
            new VFCBuyTicketRequest(this).Send((MsgVfcBuyattackcountResponse res) =>
            {
                vfcindex.Update((MsgVfcIndexResponse p) =>
                {
                    // Patches remaining purchases, their rune cost and the attack count from the
                    // response, then raises "vfc.changed".
                    p.Remain_buy_attack_count = res.Remain_buy_attack_count;
                    p.Buy_attack_count_need_rune = res.Buy_attack_count_need_rune;
                    p.Remain_attack_count = res.Remain_attack_count;
                });
                AddEvent("vfc.changed");
                ActionEx.Call(callback, res);
            }, (int c, string m, string mc) =>
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });


        }
        public void GetVFCLordRank(int rank, int league, int pageSize, Action<MsgVfcRankingResponse> callback, ErrorCallback errorCallback = null)
        {
            // The stored page is reused only when it exists, has exactly pageSize entries and
            // starts at the requested rank; every other case falls through to a fresh request. The
            // stored first entry's League then decides which requested league value can reuse it.
            if (VFCLordRanks != null && VFCLordRanks.Count == pageSize && VFCLordRanks[0].Rank == rank)
            { //기존에 저장된 정보가 있고, 받으려는 데이터 갯수가 늘어나지 않았을때.
                var crt_league = Convert.ToInt32(VFCLordRanks[0].League); //현재로부터 저장된 리그 파악
                // League values are grouped into buckets with a base value of 1, 2, 5, 8 or 11.
                // The cached page is returned only when the requested league equals the base of
                // the stored entry's bucket. Example: stored League 6 lies in 5..7, so league 5
                // reuses the cache and league 6 refetches.
                if (crt_league == 1) //현재 전체 리그임
                {
                    if (league == 1)
                    { //현재 전체 리그값하고 받으려고 했던 리그값도 동일함
                        ActionEx.Call(callback, VFCRankLordResponse);
                    }
                    else
                    { //저장된값과 요구하는 리그값이 다름 새로 받아옴
                        new VFCRankRequest(this, rank, league, pageSize).Send((MsgVfcRankingResponse res) =>
                        {
                            SetRankLordResponse(res);
                            ActionEx.Call(callback, res);
                        }, (int c, string m, string mc) =>
                        {
                            OpenErrorPopup(c, m, mc, errorCallback);
                        });
                    }
                }
                else if (crt_league >= 2 && crt_league < 5) //1부리그
                {
                    if (league == 2)
                    { //현재 전체 리그값하고 받으려고 했던 리그값도 동일함
                        ActionEx.Call(callback, VFCRankLordResponse);
                    }
                    else
                    { //저장된값과 요구하는 리그값이 다름 새로 받아옴
                        new VFCRankRequest(this, rank, league, pageSize).Send((MsgVfcRankingResponse res) =>
                        {
                            SetRankLordResponse(res);
                            ActionEx.Call(callback, res);
                        }, (int c, string m, string mc) =>
                        {
                            OpenErrorPopup(c, m, mc, errorCallback);
                        });
                    }
                }
                else if (crt_league >= 5 && crt_league < 8) //2부리그
                {
                    if (league == 5)
                    { //현재 전체 리그값하고 받으려고 했던 리그값도 동일함
                        ActionEx.Call(callback, VFCRankLordResponse);
                    }
                    else
                    { //저장된값과 요구하는 리그값이 다름 새로 받아옴
                        new VFCRankRequest(this, rank, league, pageSize).Send((MsgVfcRankingResponse res) =>
                        {
                            SetRankLordResponse(res);
                            ActionEx.Call(callback, res);
                        }, (int c, string m, string mc) =>
                        {
                            OpenErrorPopup(c, m, mc, errorCallback);
                        });
                    }
                }
                else if (crt_league >= 8 && crt_league < 11) //3부리그
                {
                    if (league == 8)
                    { //현재 전체 리그값하고 받으려고 했던 리그값도 동일함
                        ActionEx.Call(callback, VFCRankLordResponse);
                    }
                    else
                    { //저장된값과 요구하는 리그값이 다름 새로 받아옴
                        new VFCRankRequest(this, rank, league, pageSize).Send((MsgVfcRankingResponse res) =>
                        {
                            SetRankLordResponse(res);
                            ActionEx.Call(callback, res);
                        }, (int c, string m, string mc) =>
                        {
                            OpenErrorPopup(c, m, mc, errorCallback);
                        });
                    }
                }
                else if (crt_league >= 11 && crt_league <= 13) //4부리그
                {
                    if (league == 11)
                    { //현재 전체 리그값하고 받으려고 했던 리그값도 동일함
                        ActionEx.Call(callback, VFCRankLordResponse);
                    }
                    else
                    { //저장된값과 요구하는 리그값이 다름 새로 받아옴
                        new VFCRankRequest(this, rank, league, pageSize).Send((MsgVfcRankingResponse res) =>
                        {
                            SetRankLordResponse(res);
                            ActionEx.Call(callback, res);
                        }, (int c, string m, string mc) =>
                        {
                            OpenErrorPopup(c, m, mc, errorCallback);
                        });
                    }
                }
                else
                { //5부리그
                    new VFCRankRequest(this, rank, league, pageSize).Send((MsgVfcRankingResponse res) =>
                    {
                        SetRankLordResponse(res);
                        ActionEx.Call(callback, res);
                    }, (int c, string m, string mc) =>
                    {
                        OpenErrorPopup(c, m, mc, errorCallback);
                    });
                }

            }
            else
            {
                // Any cache miss fetches the page and stores it through SetRankLordResponse before
                // the caller gets it.
                new VFCRankRequest(this, rank, league, pageSize).Send((MsgVfcRankingResponse res) =>
                {
                    SetRankLordResponse(res);
                    ActionEx.Call(callback, res);
                }, (int c, string m, string mc) =>
                {
                    OpenErrorPopup(c, m, mc, errorCallback);
                });
            }

        }


        /// <summary>
        /// Drops every applicant whose Id matches a friend's Member.Id, so nobody shows as both
        /// friend and applicant. res is changed in place.
        /// </summary>
        static void RemoveFriendApplicants(MsgFriendList2Response res) {
		// With no applicants there is nothing to remove, and the lookup map is not built.
		if (ICollectionEx.IsNotEmpty<MsgLegionMember>(res.Applicants)) {
			// The map keyed by applicant Id gives each friend a single lookup instead of a scan of
			// the applicant list.
			Dictionary<string, MsgLegionMember> applicants = IEnumerableEx.ToDictionary(res.Applicants, (MsgLegionMember f) => {
				return f.Id;
			});
			MsgFriend fried;
			List<MsgFriend>.Enumerator enumerator = res.Friends.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					fried = enumerator.Current;
					MsgLegionMember recvApplicant = IDictionaryEx.Get(applicants, fried.Member.Id);
					if (recvApplicant != null) {
						// Removal is from Applicants while the loop walks Friends, so the
						// enumerator in use is not affected by the change.
						res.Applicants.Remove(recvApplicant);
					}
				}
			}
			finally {
				((IDisposable)(object)enumerator).Dispose();
			}
		}
	}

        /// <summary>
        /// Holds one equip and matches any MsgEquip with the same Equip_id; equip must be set
        /// before Matches is called.
        /// </summary>
        sealed class EquipMatcher {
            internal MsgEquip equip;

            public EquipMatcher() {
            }

            internal bool Matches(MsgEquip e) {
                return e.Equip_id == equip.Equip_id;
            }
        }

        /// <summary>
        /// Carries the caller's callback and the server so OnLogin can be passed as the login
        /// success handler.
        /// </summary>
        sealed class LoginClosure {
            internal Action<MsgAuthLogin2Response> callback;
            internal LzServer server;

            public LoginClosure() {
            }

            /// <summary>
            /// Loads the full login response into server state and queues popups. The caller's
            /// callback runs only after lord, heroes, buildings, quests and alerts are in place.
            /// </summary>
            internal void OnLogin(MsgAuthLogin2Response res) {
                server.setting = res.Setting;
                // Must run before the HeroMap is built, which reads server.lord.Name.
                server.SetLord(res.Lord);
                server.heroMap = new HeroMap(res.Heroes, res.Supporter_heroes, res.Rescue_heroes, server.lord.Name);
                MsgLegionMylegionResponse myInfo = new MsgLegionMylegionResponse();
                myInfo.Legion_single = new MsgLegionSingle();
                myInfo.Legion_single.Legion = res.Legion;
                // The legion from login is stored and then marked invalid at once, so IsValid
                // reports false for it while the data is still held.
                server.myLegion.Set(myInfo);
                server.myLegion.Invalidate();
                server.SetBuildings(res.Buildings);
                server.SetTasks(res.Tasks);
                server.SetParties(res.Parties);
                server.episodes = res.Episodes;
                server.SetCity(res.City);
                server.SetAlert(res.Alert);
                server.SetExpandInfo(res.Expand_pairs);
                server.loading = res.Loading;
				server.pushSettings = res.Push_settings;
                server.pack_popups = res.Popups;
                server.status_review = res.Status_review;
                server.Head_hero_changed = res.Head_hero_changed;
                server.bov = res.Bob_lord;
                // pack_popup is queued only for a non-empty list, while promotion_popup is queued
                // on every login.
                if (res.Popups != null && res.Popups.Count > 0)
                {
                    server.AddEvent("pack_popup", server.pack_popups);
                }
                server.AddEvent("promotion_popup");
                if (res.Has_attend_reward)
                {
                    server.AddEvent("attend_popup");
                }
                if (res.Has_newbie_attend_reward)
                {
                    server.AddEvent("newbie_attend_popup");
                }
                server.vip = res.Vips;
                server.timebox_info = res.Time_box_infos;
                // -1 resets the chat channel on each login.
                server.chatChannel = -1;
                server.SetProduction(res.Productions);
                MsgQuestListResponse quests = new MsgQuestListResponse();
                quests.Quests = res.Quests;
                // Only main quests come with login; the daily and event lists are set to empty
                // rather than null, and the list is then invalidated.
                quests.Daily_fixed_quests = new List<MsgQuest>();
                quests.Events = new List<MsgQuest>();
                server.questList.Set(quests);
                server.questList.Invalidate();
                server.shopLabels = res.Shop_labels;
                // Writes into the object alert2.Get() returns, so that object must exist at this
                // point; SetAlert above runs first.
                server.alert2.Get().Chaos_cube_on_sale = res.Chaos_cube_on_sale;
                server.alert2.Get().Rune_event_expires_in = res.Rune_event_expires_in;
                server.alert2.Get().Main_quest = res.Main_quest;
                server.alert2.Get().Mission_quest_simple = res.Mission_quest_simple;
                server.hasAttendEvent = res.Has_attend_event;
                server.hasAttendReward = res.Has_attend_reward;
                // The user id is passed on only while Tapjoy reports a connection.
                if (Tapjoy.IsConnected)
                    server.SetUserID(server.lord.Id);
                server.SetAlertMissionQuest(res.Mission_quest_simple, true);
                server.CheckReviewLogin();
                // Runs before mapMode and exploreMaps are set below, so code inside the callback
                // still sees their values from before this login.
                ActionEx.Call(callback, res);

                // Mode_list needs at least one entry, since index 0 is read directly.
                server.mapMode = server.setting.Mode_list[0];
                foreach (var v in server.setting.Mode_list)
                {
                    // Replaces the map cache of every listed mode with a new FOREVER entry,
                    // discarding maps fetched before this login.
                    server.exploreMaps[v] = new TimeLimitData<MsgLandIndex2Response>(FOREVER);
                }

            }
        }



        /// <summary>
        /// Keeps the requested areaId next to the callbacks so the response can be filed under that
        /// area.
        /// </summary>
        sealed class LandAreaClosure {
            internal string areaId;
            internal Action<MsgLandAreaResponse> callback;
            internal ErrorCallback errorCallback;
            internal LzServer server;

            public LandAreaClosure() {
            }

            /// <summary>
            /// Stores the area, merges its fields into exploreFieldMap, records the area's field
            /// ids, updates the lord, and only then calls back.
            /// </summary>
            internal void OnLandArea(MsgLandAreaResponse res) {
                server.SetLandArea(areaId, res);
                List<string> fieldIds = new List<string>();
                MsgField nf;
                List<MsgField>.Enumerator enumerator = res.Fields.GetEnumerator();
                try {
                    while (enumerator.MoveNext()) {
                        nf = enumerator.Current;
                        fieldIds.Add(nf.Field_id);
                        // Known fields are updated in place so existing FieldData references stay
                        // current; unknown ones are created through SetExploreField.
                        FieldData f = IDictionaryEx.Get(server.exploreFieldMap, nf.Field_id);
                        if (f != null) {
                            f.UpdateField(nf);
                        }
                        else {
                            server.SetExploreField(nf);
                        }
                    }
                }
                finally {
                    ((IDisposable)enumerator).Dispose();
                }
                // Replaces the area's field id list with the ids in the response order, so fields
                // missing from the response drop out of it.
                server.exploreAreaFieldList[areaId] = fieldIds;
                server.SetLord(res.Lord);
                ActionEx.Call(callback, res);
            }

            internal void OnError(int c, string m, string mc) {
                // Forwards to the shared error popup with this closure's errorCallback.
                LzServer.OpenErrorPopup(c, m, mc, errorCallback);
            }
        }

        sealed class ItemUseClosure {
            internal Action<MsgItemUseResponse> callback;
            internal ErrorCallback errorCallback;
            internal LzServer server;
            public ItemUseClosure() {
            }


            /// <summary>
            /// Applies an item-use response: updates the item, refreshes legion state for GUILD_EXP
            /// items, shows the rewards or a completion popup, updates the lord, tracks
            /// action-point gains, and adjusts the event dungeon ticket for EVENT_AREA_TICKET
            /// items.
            /// </summary>
            internal void OnItemUse(MsgItemUseResponse res) {
                server.UpdateConsumeItem(res.Item);
                if (ObjectEx.EqualsEx(res.Item.Type_effect, "GUILD_EXP")) {
                    server.myLegion.Invalidate();
                    server.AddEvent("legion.changed");
                }
                // With rewards present they are shown through SetRewardsGain; only an empty reward
                // list opens the plain completion popup.
                if (ICollectionEx.IsNotEmpty<MsgRewardGain>(res.Rewards)) {
                    server.SetRewardsGain(res.Rewards, TrackEventName.ITEM_USE, true);
                }
                else {
                    CompletePopup.OpenComplete(CompleteType.UseItem, res.Item, null, null);
                }
                server.SetLord(res.Lord, "ITEM");
                // Tracks only a positive change between lord and oldLord after SetLord. Example:
                // 40 before and 55 after tracks 15; a drop or no change tracks nothing.
                if (server.lord.Action_point - server.oldLord.Action_point > 0) {
                    server.TrackEvent(TrackCategory.AP, TrackEventName.USE_ITEM, server.lord.Action_point - server.oldLord.Action_point);
                }
                if (ObjectEx.EqualsEx(res.Item.Type_effect, "EVENT_AREA_TICKET")) {
                    server.GetMap(server.mapMode, delegate(TimeLimitData<MsgLandIndex2Response> map_info) {
                        MsgLandIndex2Response areas = map_info.Get();
                        MsgAreaSimple area;
                        List<MsgAreaSimple>.Enumerator enumerator = areas.Area_simples.GetEnumerator();
                        try {
                            while (enumerator.MoveNext()) {
                                area = enumerator.Current;
                                // Only the first area carrying Event_info gets the extra ticket,
                                // and the loop stops there.
                                if (area.Event_info != null) {
                                    area.Event_info.Ticket++;
                                    EventComponent.SendEvent("event_dungeon", area.Event_info);
                                    break;
                                }
                            }
                        }
                        finally {
                            ((IDisposable)(object)enumerator).Dispose();
                        }
                        // The map is invalidated after the local ticket increment, so the next
                        // fetch reloads it from the server.
                        map_info.Invalidate();
                    });
                }
                ActionEx.Call(callback, res);
            }

            internal void OnError(int c, string m, string mc) {
                LzServer.OpenErrorPopup(c, m, mc, errorCallback);
            }
        }

        sealed class SilentItemUseClosure {
            internal Action<MsgItemUseResponse> callback;
            internal ErrorCallback errorCallback;
            internal LzServer server;
            public SilentItemUseClosure() {
            }

            /// <summary>
            /// Same handling as ItemUseClosure.OnItemUse, except that no completion popup opens
            /// when the reward list is empty.
            /// </summary>
            internal void OnItemUse(MsgItemUseResponse res) {
                server.UpdateConsumeItem(res.Item);
                if (ObjectEx.EqualsEx(res.Item.Type_effect, "GUILD_EXP")) {
                    server.myLegion.Invalidate();
                    server.AddEvent("legion.changed");
                }
                if (ICollectionEx.IsNotEmpty<MsgRewardGain>(res.Rewards)) {
                    server.SetRewardsGain(res.Rewards, TrackEventName.ITEM_USE, true);
                }
                server.SetLord(res.Lord, "ITEM");
                if (server.lord.Action_point - server.oldLord.Action_point > 0) {
                    server.TrackEvent(TrackCategory.AP, TrackEventName.USE_ITEM, server.lord.Action_point - server.oldLord.Action_point);
                }
                if (ObjectEx.EqualsEx(res.Item.Type_effect, "EVENT_AREA_TICKET")) {
                    server.GetMap(server.mapMode, delegate(TimeLimitData<MsgLandIndex2Response> map_info) {
                        MsgLandIndex2Response areas = map_info.Get();
                        MsgAreaSimple area;
                        List<MsgAreaSimple>.Enumerator enumerator = areas.Area_simples.GetEnumerator();
                        try {
                            while (enumerator.MoveNext()) {
                                area = enumerator.Current;
                                if (area.Event_info != null) {
                                    area.Event_info.Ticket++;
                                    EventComponent.SendEvent("event_dungeon", area.Event_info);
                                    break;
                                }
                            }
                        }
                        finally {
                            ((IDisposable)(object)enumerator).Dispose();
                        }
                        map_info.Invalidate();
                    });
                }
                ActionEx.Call(callback, res);
            }

            internal void OnError(int c, string m, string mc) {
                LzServer.OpenErrorPopup(c, m, mc, errorCallback);
            }
        }

        sealed partial class TimeReduceTicketClosure {
            /// <summary>
            /// The caller's success handler for the time-reduce ticket response.
            /// </summary>
            internal Action<MsgItemUsetimereduceticketResponse> callback;
            internal ErrorCallback errorCallback;
            internal LzServer server;
            /// <summary>
            /// Static, so one value is shared by every TimeReduceTicketClosure instance rather than
            /// held per call.
            /// </summary>
            static Action<TimeLimitData<MsgLandIndex2Response>> mapInfoCallback;
            public TimeReduceTicketClosure() {
            }
        }
    }
}
