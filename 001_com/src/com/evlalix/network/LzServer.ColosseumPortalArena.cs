/*
 * Client-side wrappers for the colosseum, portal, arena, tower, legion battle and explore-field
 * server calls. Each public method builds a request object bound to this server and sends it. On
 * success it writes the response into the shared caches (colosseum, portalIndex, arena,
 * legionBattle, exploreFieldMap, inven) and into lord and hero state, then calls the caller's
 * callback; on failure it shows an error popup and hands the caller's error callback along.
 * Getters return a valid cached value with no request and refill the cache otherwise, while portal
 * mutations patch the list inside the cached portal index. Explore spawn clears are either
 * resolved locally from the field's data or sent as a pioneer request, depending on what the field
 * returns.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

#pragma warning disable 1591

namespace com.evlalix.network {
	public partial class LzServer : MonoBehaviour, INetLayer {

		#region Explore
		// 파견 출발
		public void EnterExplore(MsgLandSetpartyRequest req, Action<MsgLandSetpartyResponse> callback, ErrorCallback failCallback = null) {
			// The field is invalidated before the request goes out, so a later GetExploreSpawns
			// fetches fresh spawns whether this call succeeds or fails.
			InvalidateExploreField(req.Field_id);

			new BeginExploreRequest(this, req).Send((MsgLandSetpartyResponse res) => {
				SetLord(res.Lord, "EXPLORE");
				// Only new heroes the player does not own are added as comrade heroes; the full
				// New_heroes list is then passed to UpdateHeroes.
				heroMap.AddComradeHero(res.New_heroes.Filter(h => heroMap.IsMyHero(h.Id) == false));
				heroMap.UpdateHeroes(res.New_heroes, lord.Name);
				SetParties(res.Parties);
				callback.Call(res);

				// 서포트 영웅을 사용한 경우 트래킹
				MsgHero hero = heroMap.GetComradeHero(req.Support_lord_id);
				if (hero != null) {
					TrackEvent(TrackCategory.SUPPORTER, TrackEventName.USE, hero.Grade, "PIONEER", 1);
				}
			}, (int r, string c, string mc) => {
				// 파견 출발에 실패했을 경우 서버에서 파견지는 생성되어 있으나 선발대가 없을 수 있으므로 필드 정보를 갱신하지 않는다.
				GetMap(mapMode, map_info => map_info.Invalidate());
				OpenErrorPopup(r, c, mc);
				// Unlike the other methods, the failure path calls failCallback itself after the
				// popup instead of passing it into OpenErrorPopup.
				if (failCallback != null) {
					failCallback(r, c, mc);
				}
			});		// errorHandler
		}
		#endregion

		public void GetComradeHeroes(string fieldId, Action<MsgLandSupporterlistResponse> callback, ErrorCallback errorCallback = null) {
			new ComradeHeroesRequest(this, fieldId).Send((MsgLandSupporterlistResponse res) => {
				// Supporter HP is reset before the caller sees the list, so the caller reads the
				// values ResetSupportHeroesHp leaves behind.
				ResetSupportHeroesHp(res.Supporters);
				callback.Call(res);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		// 콜로세움
		public void GetColosseum(Action<MsgColosseum> callback, ErrorCallback errorCallback = null) {
			// A cached colosseum is returned with no request. Note that errorCallback is
			// passed on to the refresh.
			if (colosseum.IsValid()) {
				callback.Call(colosseum.Get());
			} else {
				GetColosseumIndex(res => {
					callback.Call(res.Colosseum);
				}, errorCallback);
			}
		}

		/// <summary>
		/// Every successful index fetch refreshes the colosseum cache, which is what lets
		/// GetColosseum answer without a request afterwards.
		/// </summary>
		public void GetColosseumIndex(Action<MsgColosseumIndexResponse> callback, ErrorCallback errorCallback = null) {
			new GetColosseumRequest(this).Send((MsgColosseumIndexResponse res) => {
				colosseum.Set(res.Colosseum);
				callback.Call(res);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		/// <summary>
		/// The colosseum cache, lord and heroes are all replaced before the callback, so the caller
		/// already sees the entered state.
		/// </summary>
		public void EnterColosseum(List<string> heroIds, Action<MsgColosseumEnterResponse> callback, ErrorCallback errorCallback = null) {
			new EnterColosseumRequest(this, heroIds).Send((MsgColosseumEnterResponse res) => {
				colosseum.Set(res.Colosseum);
				SetLord(res.Lord);
				UpdateHeroes(res.Heroes);
				callback.Call(res);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		public void RetreatColosseum(Action<MsgColosseumRetreatResponse> callback, ErrorCallback errorCallback = null) {
			new RetreatColosseumRequest(this).Send((MsgColosseumRetreatResponse res) => {
				colosseum.Set(res.Colosseum);
				UpdateHeroes(res.Heroes);
				callback.Call(res);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		public void SelectColoOption(string optionId, List<string> heroIds, Action<MsgColosseumChoiceResponse> callback, ErrorCallback errorCallback = null) {
			new SelectColoOptionRequest(this, optionId, heroIds).Send((MsgColosseumChoiceResponse res) => {
				colosseum.Set(res.Colosseum);
				callback.Call(res);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		/// <summary>
		/// The battle response is only forwarded; no cache, lord or hero state changes here, as
		/// that update happens in AttackColosseumDone.
		/// </summary>
		public void AttackColosseum(List<string> heroIds, List<int> slotIds, Action<MsgColosseumBattleResponse> callback, ErrorCallback errorCallback = null) {
			new AttackColosseumRequest(this, heroIds, slotIds).Send((MsgColosseumBattleResponse res) => {
				callback.Call(res);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		/// <summary>
		/// State is written first, then the callback runs, and the battle log is sent last from the
		/// same report the callback saw.
		/// </summary>
		public void AttackColosseumDone(Action<MsgColosseumBattledoneResponse> callback, ErrorCallback errorCallback = null) {
			new AttackColosseumDoneRequest(this).Send((MsgColosseumBattledoneResponse res) => {
				SetLord(res.Lord_simple);
				UpdateHeroes(res.Heroes);
				AddReport(res.Report_id, res.Report);
				SetScene(res.Scene);
				colosseum.Set(res.Colosseum);
				callback.Call(res);
				SendBattleLog(res.Report);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		/// <summary>
		/// rank and pageSize go to the server unchanged, and the response is not cached.
		/// </summary>
		public void GetColoRanking(int rank, int pageSize, Action<MsgColosseumRankingResponse> callback, ErrorCallback errorCallback = null) {
			new ColoRankingRequest(this, rank, pageSize).Send((MsgColosseumRankingResponse res) => {
				callback.Call(res);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		#region Portal
		// 포탈 정보
		public void GetPortal(Action<MsgPortalIndexResponse> callback, ErrorCallback errorCallback = null) {
			// A valid cached index is handed back with no request and without touching the legion
			// state.
			if (portalIndex.IsValid()) {
				callback.Call(portalIndex.Get());
			} else {
				new PortalIndexRequest(this).Send((MsgPortalIndexResponse res) => {
					portalIndex.Set(res);
					// After a fetch the lord's legion is looked up in the response; if no legion
					// has the lord's Legion_id, the stored legion is left as it was.
					var lord = GetLord();
					var proper = res.Legions.Find(l => l.Id == lord.Legion_id);
					if (proper != null) {
						SetMyLegion(proper);
					}
					callback.Call(res);
				}, (int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
			}
		}

		// 거래내역
		public void GetTradeHistory(Action<MsgPortalTradehistoryResponse> callback, ErrorCallback errorCallback = null) {
			new MsgPortalTradehistoryRequest(this).Send((MsgPortalTradehistoryResponse res) => {
				callback.Call(res);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		// 포탈 스파이
		public void ScoutPortal(string spotId, Action<MsgPortalScoutResponse> callback, ErrorCallback errorCallback = null) {
			new PortalScoutRequest(this, spotId).Send((MsgPortalScoutResponse res) => {
				callback.Call(res);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		// 포탈 비탈 공격
		public void AttackPortal(MsgPortalAttackRequest req, Action<MsgPortalAttackResponse> callback, ErrorCallback errorCallback = null) {
			new PortalAttackRequest(this, req).Send((MsgPortalAttackResponse res) => {
				// Spot_id must already be in the cached spots list: FindIndex returns -1 for an
				// unknown id, and the indexer then throws instead of writing the new spot.
				MsgPortalIndexResponse indexRes = portalIndex.Get();
				indexRes.Portal = res.Portal;
				int pos = indexRes.Spots.FindIndex(s => s.Id.Equals(req.Spot_id));
				indexRes.Spots[pos] = res.Spot;
				portalIndex.Set(indexRes);

				// The battle flag and stored report depend on a non-empty Report_id, but
				// SendBattleLog below runs in either case.
				if (StringEx.IsNotEmpty(res.Report_id)) {
					SetBeginBattleFlag();
					AddReport(res.Report_id, res.Report);
				}
				SetScene(res.Scene);
				SetLord(res.Lord_simple, "Attack");
				UpdateHeroes(res.Heroes);
				callback.Call(res);
				SendBattleLog(res.Report);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		// 포탈 후퇴
		public void RetreatPortal(string spotId, Action<MsgPortalRetreatResponse> callback, ErrorCallback errorCallback = null) {
			new PortalRetreatRequest(this, spotId).Send((MsgPortalRetreatResponse res) => {
				MsgPortalIndexResponse indexRes = portalIndex.Get();
				// The retreated spot replaces its cached entry in place, and spotId must already
				// be in the cached list for the index lookup to find it.
				int pos = indexRes.Spots.FindIndex(s => s.Id.Equals(spotId));
				indexRes.Spots[pos] = res.Spot;
				portalIndex.Set(indexRes);
				UpdateHeroes(res.Heroes);
				EventComponent.SendEvent("spot.changed", res.Spot);
				callback.Call(res);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		// 구름 안개 정화
		public void ClearWarfog(string fogId, Action<MsgPortalWarfogResponse> callback, ErrorCallback errorCallback = null) {
			// Revealed spots and treasures are appended to the cached lists, while the warfog list
			// is replaced whole by the server's copy.
			new ClearWarfogRequest(this, fogId).Send((MsgPortalWarfogResponse res) => {
				var indexRes = portalIndex.Get();
				indexRes.Spots.AddRange(res.Warfog_spots);
				indexRes.Warfogs = res.Warfogs;
				indexRes.Treasures.AddRange(res.Warfog_treasures);
				portalIndex.Set(indexRes);
				SetLord(res.Lord, "warfog");
				// One spot.changed event fires per revealed spot, then a single cloud.changed
				// event carries the whole response.
				res.Warfog_spots.ForEachEx(s => { EventComponent.SendEvent("spot.changed", s); });
				EventComponent.SendEvent("cloud.changed", res);
				callback.Call(res);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		// 보물 획득
		public void GetTreasure(List<string> ids, Action<MsgPortalTreasureResponse> callback, ErrorCallback errorCallback = null) {
			// The cached treasure list is replaced with the server's list, so collected treasures
			// drop out of it; each reward is then recorded under "treasure".
			new GetTreasureRequest(this, ids).Send((MsgPortalTreasureResponse res) => {
				var indexRes = portalIndex.Get();
				indexRes.Treasures = res.Treasures;
				portalIndex.Set(indexRes);

				SetLord(res.Lord, "treasure");
				res.Rewards.ForEachEx(r => SetRewardGain(r, "treasure"));
				// The callback is invoked directly here rather than through Call, as in
				// NegotiateSpot.
				callback(res);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		// 교섭 정보
		public void GetNegoInfo(string spotId, Action<MsgPortalNegoinfoResponse> callback, ErrorCallback errorCallback = null) {
			new GetNegoInfoRequest(this, spotId).Send((MsgPortalNegoinfoResponse res) => {
				callback.Call(res);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		// 스팟 교섭
		public void NegotiateSpot(string spotId, string optionId, Action<MsgPortalNegotiateResponse> callback, ErrorCallback errorCallback = null) {
			// The negotiated spot replaces its cached entry, the lord is updated, and the
			// spot.changed event and action log are sent after the callback.
			new NegotiateSpotRequest(this, spotId, optionId).Send((MsgPortalNegotiateResponse res) => {
				MsgPortalIndexResponse indexRes = portalIndex.Get();
				int pos = indexRes.Spots.FindIndex(s => s.Id.Equals(spotId));
				indexRes.Spots[pos] = res.Spot;
				portalIndex.Set(indexRes);

				SetLord(res.Lord, "negotiate");
				callback(res);
				EventComponent.SendEvent("spot.changed", res.Spot);
				
				DortelixLogBridge.SendActionLog("portal", "negotiate", string.Empty, string.Empty, 0);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		public void TradeInfoPortal(string spotId, Action<MsgPortalTradeinfoResponse> callback, ErrorCallback errorCallback = null) {
			new PortalTradeInfoRequest(this, spotId).Send((MsgPortalTradeinfoResponse res) => {
				callback.Call(res);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		// 포탈 거래
		public void TradePortal(string spotId, Action<MsgPortalTradeResponse> callback, ErrorCallback errorCallback = null) {
			// The new trade ship is appended to the cached index before the callback, and
			// trade.added fires after it.
			new PortalTradeRequest(this, spotId).Send((MsgPortalTradeResponse res) => {
				MsgPortalIndexResponse indexRes = portalIndex.Get();
				indexRes.Trade_ships.Add(res.Trade_ship);
				portalIndex.Set(indexRes);
				callback.Call(res);
				EventComponent.SendEvent("trade.added", res.Trade_ship);
				
				DortelixLogBridge.SendActionLog("portal", "trade", string.Empty, string.Empty, 0);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		// 거래품 수령
		public void TradeRecievePortal(string trade_id, Action<MsgPortalTradereceiveResponse> callback, ErrorCallback errorCallback = null) {
			// The cached current trade is cleared to null once the goods are received, and
			// portal.refresh is sent with no payload after the callback.
			new PortalTradeRecieveRequest(this, trade_id).Send((MsgPortalTradereceiveResponse res) => {
				MsgPortalIndexResponse indexRes = portalIndex.Get();
				indexRes.Trade = null;
				portalIndex.Set(indexRes);

				SetLord(res.Lord, TrackEventName.TRADE);
				SetRewardGain(res.Reward, TrackEventName.TRADE, true);
				callback.Call(res);
				EventComponent.SendEvent("portal.refresh", null);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}
		#endregion

		#region Arena
		/// <summary>
		/// Always goes to the server. Opponent hero HP is reset only when the refreshed arena has
		/// an opponent, and the arena cache is then replaced.
		/// </summary>
		public void RefreshArena(Action<MsgArena> callback, ErrorCallback errorCallback = null) {
			new ArenaRefreshRequest(this).Send((MsgArenaRefreshResponse res) => {
				SetLord(res.Lord);
				if (res.Arena.Opponent != null) {
					ResetHeroesHp(res.Arena.Opponent.Heroes);
				}
				arena.Set(res.Arena);
				callback.Call(res.Arena);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		/// <summary>
		/// Same update as RefreshArena, but through the index request and only when the arena cache
		/// is not valid.
		/// </summary>
		public void GetArenaInfo(Action<MsgArena> callback, ErrorCallback errorCallback = null) {
			if (arena.IsValid()) {
				callback.Call(arena.Get());
			} else {
				new ArenaIndexRequest(this).Send((MsgArenaIndexResponse res) => {
					SetLord(res.Lord);
					if (res.Arena.Opponent != null) {
						ResetHeroesHp(res.Arena.Opponent.Heroes);
					}
					arena.Set(res.Arena);
					callback.Call(res.Arena);
				}, (int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
			}
		}

		/// <summary>
		/// Both the legion index and the arena cache are invalidated before sending, so they stay
		/// stale even if the battle fails, and the next GetArenaInfo refetches. errorCallback has
		/// no default here.
		/// </summary>
		public void AttackArena(MsgArenaBattleRequest req, Action<MsgArenaBattleResponse> callback, ErrorCallback errorCallback) {
			legionIndex.Invalidate();
			arena.Invalidate();
			new ArenaBattleRequest(this, req).Send((MsgArenaBattleResponse res) => {
				SetBeginBattleFlag();
				//save report
				AddReport(res.Report_id, res.Report);
				SetLord(res.Lord_simple);
				SetScene(res.Scene);
				UpdateHeroes(res.Heroes);
				callback.Call(res);

				TrackEvent(TrackCategory.PORTAL, TrackEventName.SINGLEBATTLE, 1);
				SendBattleLog(res.Report);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}
		#endregion

		#region BabelTower
		/// <summary>
		/// The tower attack only sets the battle flag and lord; the report is stored by
		/// AttackTowerDone.
		/// </summary>
		public void AttackTower(MsgTowerBattleRequest req, Action<MsgTowerBattleResponse> callback, ErrorCallback errorCallback = null) {
			new TowerBattleRequest(this, req).Send((MsgTowerBattleResponse res) => {
				SetBeginBattleFlag();
				SetLord(res.Lord_simple);
				callback.Call(res);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		/// <summary>
		/// The inventory cache is invalidated after the callback, so the next inventory read goes
		/// back to the server.
		/// </summary>
		public void AttackTowerDone(string tower_id, Action<MsgTowerBattledoneResponse> callback, ErrorCallback errorCallback = null) {
			new TowerBattleDoneRequest(this, tower_id).Send((MsgTowerBattledoneResponse res) => {
				SetBeginBattleFlag();
				AddReport(res.Report_id, res.Report);
				callback.Call(res);
				inven.Invalidate();
				TrackEvent(TrackCategory.TOWER, TrackEventName.SINGLEBATTLE, 1);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}
		#endregion

		#region	LordBattle
		/// <summary>
		/// A valid cached battle list is returned directly; otherwise the fetched list is cached
		/// before the callback.
		/// </summary>
		public void GetLegionBattleList(Action<MsgLegionBattlelistResponse> callback, ErrorCallback errorCallback = null) {
			if (legionBattle.IsValid()) {
				callback.Call(legionBattle.Get());
			} else {
				new LegionBattleListRequest(this).Send((MsgLegionBattlelistResponse res) => {
					legionBattle.Set(res);
					callback.Call(res);
				}, (int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
			}
		}
		#endregion

		/// <summary>
		/// The result can be null for a field that is not in exploreFieldMap, which GetFields below
		/// checks for.
		/// </summary>
		public FieldData GetField(string fieldId) {
			return exploreFieldMap.Get(fieldId);
		}

		public MsgDungeon GetDungeon(string dungeonId) {
			return dungeonList.Find(d => d.Dungeon_id == dungeonId);
		}

		void RemoveDungeon(string dungeonId) {
			dungeonList.RemoveOne(m => m.Dungeon_id == dungeonId);
		}

		/// <summary>
		/// Builds the MsgField list for the ids that have cached data and skips the rest; for
		/// example ids [a, b] with only a cached give [a's Field], and a null input gives an empty
		/// list.
		/// </summary>
		List<MsgField> GetFields(IEnumerable<string> fieldIds) {
			var list = new List<MsgField>();
			if (fieldIds != null) {
				foreach (var each in fieldIds) {
					var field = GetField(each);
					if (field != null) {
						list.Add(field.Field);
					}
				}
			}
			return list;
		}

		#region Explore
		/// <summary>
		/// Always sends a request and refreshes the cached field and spawns from the response.
		/// </summary>
		public void GetExploreInfo(string fieldId, Action<MsgLandSpawnsResponse> callback, ErrorCallback errorCallback = null) {
			new ExploreSpawnsRequest(this, fieldId).Send((MsgLandSpawnsResponse res) => {
				SetExploreField(res.Field, res.Spawns);
				callback.Call(res);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		/// <summary>
		/// Cached spawns are reused only when the field exists and is still valid; otherwise they
		/// are fetched and cached before the callback.
		/// </summary>
		public void GetExploreSpawns(string fieldId, Action<IList<MsgSpawn>> callback, ErrorCallback errorCallback = null) {
			var data = exploreFieldMap.Get(fieldId);
			if (data != null && data.IsValid()) {
				callback.Call(data.Spawns);
			} else {
				new ExploreSpawnsRequest(this, fieldId).Send((MsgLandSpawnsResponse res) => {
					SetExploreField(res.Field, res.Spawns);
					callback.Call(res.Spawns);
				}, (int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
			}
		}

		/// <summary>
		/// A recall invalidates the field up front and restores tasks, parties and recalled heroes.
		/// The other path keeps the cached spawns with the new field, so that field must already be
		/// in exploreFieldMap.
		/// </summary>
		public void ClearWormholeSpawn(string fieldId, bool isRecall, Action<MsgLandWormholeResponse> callback, ErrorCallback errorCallback = null) {
			if (isRecall) {
				InvalidateExploreField(fieldId);
			}
			new ExploreWormholeRequest(this, fieldId, isRecall).Send((MsgLandWormholeResponse res) => {
				SetLord(res.Lord, "WORMHOLE");
				if (isRecall) {
					SetTasks(res.Tasks);
					SetParties(res.Parties);
					UpdateHeroes(res.Recalled_heroes);
				} else {
					SetExploreField(res.Field, exploreFieldMap.Get(fieldId).Spawns);
				}
				callback.Call(res);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		/// <summary>
		/// The field and spawns are replaced from the response before the lord is updated, for both
		/// entering and leaving.
		/// </summary>
		public void ClearBlackholeSpawn(string fieldId, bool isEnter, Action<MsgLandBlackholeResponse> callback, ErrorCallback errorCallback = null) {
			new ExploreBlackholeRequest(this, fieldId, isEnter).Send((MsgLandBlackholeResponse res) => {
				SetExploreField(res.Field, res.Spawns);
				SetLord(res.Lord, "BLACKHOLE");
				callback.Call(res);
			}, (int c, string m, string mc) => {
				OpenErrorPopup(c, m, mc, errorCallback);
			});
		}

		/// <summary>
		/// Loads the spawns first and then asks the field how to clear the spawn. A null request
		/// gives the callback null, a request with req is sent to the server, and the remaining
		/// case is applied locally and answered with a synthesized response.
		/// </summary>
		public void ClearExploreSpawn(string fieldId, string heroId, MsgSpawn spawn, Action<MsgLandPioneerResponse> callback, ErrorCallback errorCallback) {
			GetExploreSpawns(fieldId, (IList<MsgSpawn> spawns) => {
				FieldData field = exploreFieldMap.Get(fieldId);
				SpawnRequest spawnReq = field.GetSpawnClearRequest(spawn, heroId);
				if (spawnReq == null) {
					callback.Call(null);
				} else if (spawnReq.req != null) {
					// If the send fails and an oldReq exists, oldReq is sent as a second try. If
					// that succeeds the first error is shown; if it fails too, the inventory and
					// field are invalidated and the second error is shown.
					ClearExploreSpawnNet(spawnReq.req, callback, (int c, string m, string mc) => {
						if (spawnReq.oldReq != null) {
							ClearExploreSpawnNet(spawnReq.oldReq, (MsgLandPioneerResponse oldRes) => {
								OpenErrorPopup(c, m, mc, errorCallback);
							}, (int code, string msg, string msg_code) => {
								inven.Invalidate();
								field.Invalidate();
								OpenErrorPopup(code, msg, msg_code, errorCallback);
							});
						} else {
							OpenErrorPopup(c, m, mc, errorCallback);
						}
					});
				} else {
					MsgLord lord = GetLord();

					MsgSpawnReward reward = spawnReq.reward;
					// Fame is boosted and capped at the maximum: with fame 90, max 100 and a
					// boosted gain of 15, the result is min(105, 100) = 100.
					lord.Villains_fame = Math.Min(lord.Villains_fame + lord.GetNowBooster("EXP_BOOST").GetBoosted(reward.Fame), lord.Villains_fame_max);

					MsgHero headHero = GetHeroes().GetHero(GetLord().Head_hero_id);
					// The head hero gets the full boosted fame with no cap, so in the example
					// above it still gains 15.
					headHero.Villain_fame += lord.GetNowBooster("EXP_BOOST").GetBoosted(reward.Fame);

					// A premium clear swaps in the premium gossip text; otherwise the gossip stays
					// as it was.
					spawn.Gossip = spawnReq.premium ? spawn.Gossip_premium : spawn.Gossip;

					string fieldMode = field.Field.Field_mode;
					// In black hole fields the pioneer point grows by the combo count minus one,
					// so a combo of 3 adds 2 and a combo of 1 adds nothing; other fields add the
					// boosted Develop value.
					if (StringEx.EqualsIgnoreCase(fieldMode, "BLACK_HOLE")) {
						field.Field.Pioneer_point += spawnReq.reward.Combo_count - 1;
					} else {
						field.Field.Pioneer_point += lord.GetNowBooster("EXP_BOOST").GetBoosted(reward.Develop);
					}

					// The reward is applied with the product booster, and the spawn's action point
					// cost is taken from the lord before SetLord stores it.
					ApplyReward(reward, spawnReq.premium, lord.GetNowBooster("PRODUCT_BOOST"));
					lord.Action_point -= spawn.Need_action_point;
					SetLord(lord, TrackCategory.PIONEER);
					AddEvent("spawn.changed", spawns);

					TrackEvent(TrackCategory.AP, TrackEventName.USE_EXPLORE, this.lord.Action_point - oldLord.Action_point);

					// The locally built response has the same shape as a server one, so the caller
					// handles both paths alike. It has one gain, the field's current spawns, and
					// no party heroes.
					MsgLandPioneerResponse resp = new MsgLandPioneerResponse();
					resp.Lord = lord;
					resp.Field = field.Field;
					MsgPioneerGain gain = new MsgPioneerGain();
					gain.Message = (spawnReq.premium ? reward.Message_premium : reward.Message);
					gain.Type_spawn_gain = (spawnReq.premium ? reward.Type_reward_premium : reward.Type_reward);
					gain.Gain_amount = (spawnReq.premium ? spawnReq.reward.Reward_value_premium : spawnReq.reward.Reward_value);
					resp.Gains = new List<MsgPioneerGain>();
					resp.Gains.Add(gain);
					resp.Spawns = field.Spawns;
					resp.Party_heroes = null;

					callback.Call(resp);

					// Events queued during the clear, such as spawn.changed, are dispatched only
					// after the callback has run.
					DispatchEvent();
				}
			}, null);
		}

		/// <summary>
		/// The field must be in exploreFieldMap, since its Field is dereferenced. The request is
		/// sent only when that field has a black hole; otherwise the callback gets null.
		/// </summary>
		public void ClearBlackholeFever(MsgLandPioneerRequest req, Action<MsgLandPioneerResponse> callback, ErrorCallback errorCallback) {
			var field = GetField(req.Field_id);
			if (field.Field.Black_hole != null)
				ClearExploreSpawnNet(req, callback, (int c, string m, string mc) => {
					OpenErrorPopup(c, m, mc, errorCallback);
				});
			else callback.Call(null);
		}

		void ClearExploreSpawnNet(MsgLandPioneerRequest req, Action<MsgLandPioneerResponse> callback, ErrorCallback errorCallback) {
			new ClearExploreSpawnRequest(this, req).Send((MsgLandPioneerResponse res) => {
				// The clears sent are done: the field's next clears make a new request.
				exploreFieldMap.Get(req.Field_id)?.ClearCache();
				SetExploreField(res.Field, res.Spawns);
				SetLord(res.Lord, TrackCategory.PIONEER);
				// New heroes are added to the player's heroes, and their ids are removed from the
				// Hero_ids of every APPLY_REWARD gain.
				if (res.New_heroes != null) {
					res.New_heroes.ForEachEx(each => { AddMyHero(each); });
					var collectHeroIds = res.New_heroes.OnlyId();
					res.Gains.ForEachEx(each => {
						if (each.Type_spawn_gain.EqualsIgnoreCase("APPLY_REWARD")) {
							each.Hero_ids.RemoveAllEx(heroId => collectHeroIds.Contains(heroId));
						}
					});
				}
				if (res.Inventory_added_items != null) {
					// The inventory cache is reset from the current local inventory, and each
					// added item queues an OBTAIN_ITEM event that DispatchEvent sends after the
					// callback.
					inven.Set(GetInven().ToResponse());
					res.Inventory_added_items.ForEachEx(each => AddEvent(EventName.OBTAIN_ITEM, each));
				}
				TrackEvent(TrackCategory.AP, TrackEventName.USE_EXPLORE, lord.Action_point - oldLord.Action_point);
				callback.Call(res);
				DispatchEvent();
			}, errorCallback);
		}
		#endregion
	}
}
