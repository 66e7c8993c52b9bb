/*
 * Sends alliance, ranking, mission, report and friend calls to the server and keeps the
 * client-side caches in step with the replies. Each public method sends at most one request object
 * built with this LzServer. On success it updates shared state, such as the lord, my legion,
 * tasks, heroes and holders like missions or envoy, and then hands the reply to the caller's
 * callback. Read methods check a cache holder first and answer from it without a request while it
 * is valid. Write methods invalidate or patch those holders so the next read fetches again. Every
 * failure goes to OpenErrorPopup with the caller's errorCallback, except for one error code in
 * LeaveLegion.
 */
namespace com.evlalix.network {
    using System;
    using System.Collections.Generic;
    using TTypes;

    public partial class LzServer : UnityEngine.MonoBehaviour, INetLayer {

        public void GetLordRank(int rank, int league, int pageSize
                , Action<MsgRankingLordResponse> callback, ErrorCallback errorCallback = null) {

            // A cached page is reused only when three things hold: the stored list exists, it has
            // exactly pageSize entries, and its first entry's Rank equals the requested rank. A
            // final page shorter than pageSize never passes this test, so it is fetched again on
            // every call.
            if(lordRanks != null && lordRanks.Count == pageSize && lordRanks[0].Rank == rank) {
                // The first cached entry's League is grouped into a bucket: 1 alone, 2–4, 5–7,
                // 8–10 or 11–13. The cache is used only when the requested league equals the
                // lowest value of that bucket. For example, a cached League of 6 with a request
                // for league 5 returns rankLordResponse, while a request for league 2 falls
                // through to the network. A League outside 1–13 always falls through.
                var resLeague = Convert.ToInt32(lordRanks[0].League);
                if(resLeague == 1) {
                	if(league == 1) {
                		callback.Call(rankLordResponse);
                		return;
                	}
                } else if(resLeague >= 2 && resLeague < 5) {
                	if(league == 2) {
                		callback.Call(rankLordResponse);
                		return;
                	}
                } else if(resLeague >= 5 && resLeague < 8) {
                	if(league == 5) {
                		callback.Call(rankLordResponse);
                		return;
                	}
                } else if(resLeague >= 8 && resLeague < 11) {
                	if(league == 8) {
                		callback.Call(rankLordResponse);
                		return;
                	}
                } else if(resLeague >= 11 && resLeague <= 13) {
                	if(league == 11) {
                		callback.Call(rankLordResponse);
                		return;
                	}
                }
            }

            // SetRankLordResponse stores the reply before the callback runs, so a repeat call for
            // the same page and league bucket can be answered from the cache.
            new LordRankRequest(this, rank, league, pageSize).Send(res => {
                SetRankLordResponse(res);
                callback.Call(res);
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 길드 가입 신청자 목록
        public void GetApplyList(Action<MsgLegionApplylistResponse> callback
                , ErrorCallback errorCallback = null) {
            // Applicant lists are not cached, so every call sends a request.
            new GetApplyListRequest(this).Send(res => {
                callback.Call(res);
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 길드 정보 가져오기
        public void GetFriendLegion(string legionId, Action<MsgLegionInfoResponse> callback
                , ErrorCallback errorCallback = null) {
            new FriendLegionRequest(this, legionId).Send(res => {
                callback.Call(res);
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 길드 정보 편집
        public void EditLegionInfo(MsgLegionEditRequest req, Action<MsgLegionEditResponse> 
                callback, ErrorCallback errorCallback = null) {
            // The edited legion from the reply replaces the stored legion before the callback, so
            // the callback sees the new values.
            new LegionEditRequest(this, req).Send(res => {				
                SetMyLegion(res.Legion_single);
                callback.Call(res);
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 길드 가입 수락
        public void AcceptLegionApply(string lordId, Action<MsgLegionAcceptResponse> callback
                , ErrorCallback errorCallback = null) {
            // Three caches are invalidated: the legion index, the portal and my legion. The
            // "legion.changed" event is then raised before the callback, so listeners and the
            // callback both run after the holders are marked for refetch.
            new AcceptApplyRequest(this, lordId).Send(res => {
                legionIndex.Invalidate(false);
                portalIndex.Invalidate(false);
                myLegion.Invalidate(false);
                AddEvent("legion.changed", null);
                callback.Call(res);
                // The logged level comes from myLegion.Get() after that holder's Invalidate call,
                // so it is whatever the holder returns at this point.
                DortelixLogBridge.SendActionLog("guild", "join", myLegion.Get().Legion_single.Legion.Level.ToString(), string.Empty, 0L);
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 길드 가입 거부
        public void DeclineLegionApply(string lordId, Action<MsgLegionRejectResponse> callback
                , ErrorCallback errorCallback = null) {
            new DeclineApplyRequest(this, lordId).Send(res => {
                callback.Call(res);
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 길드 가입 신청
        public void ApplyToLegion(string legionId, string reportId
                , Action<MsgLegionApplyResponse> callback, ErrorCallback errorCallback = null) {
            new ApplyToLegionRequest(this, legionId, reportId).Send(res => {
                // The lord is updated for every successful application, but the membership refresh
                // below runs only when the server joined the lord at once.
                SetLord(res.Lord, null, null, false);
                callback.Call(res);
                // On an immediate join, the neutral lock is cleared on every hero and the caches
                // and alerts are refreshed. The joinGuild flag is set last. The callback has
                // already run before this block.
                if(res.Auto_joined) {
                    heroMap.GetHeroes().ForEach(h => h.Locked_neutral = null);
                    portalIndex.Invalidate(false);
                    AddEvent("legion.changed", null);
                    alert2.Invalidate(false);
                    legionIndex.Invalidate(false);
                    myLegion.Invalidate(false);
                    RefreshAlert(null, null);
                    joinGuild = true;
                }
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 자동 길드 가입
        public void ApplyToLegionNewbie(Action<MsgLegionApplynewbieResponse> callback
                , ErrorCallback errorCallback = null) {
            new ApplyToLegionNewbieRequest(this).Send(res => {
                SetLord(res.Lord, null, null, false);
                portalIndex.Invalidate(false);
                AddEvent("legion.changed", null);
                legionIndex.Invalidate(false);
                myLegion.Invalidate(false);
                // The reward is recorded under the NEWBIE_LEGION tracking name after the legion
                // caches are invalidated and before the callback runs.
                SetRewardGain(res.Reward, TrackEventName.NEWBIE_LEGION, true);
                callback.Call(res);
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 길드 탈퇴
        public void LeaveLegion(Action<MsgLegionLeaveResponse> callback
                , ErrorCallback errorCallback = null) {
            // The guild level is read before the request because the success handler replaces my
            // legion with the reply's legion, and the log must carry the level of the guild that
            // was left. This line needs myLegion to already hold a legion.
            var guildLevel = myLegion.Get().Legion_single.Legion.Level;
            new LeaveLegionRequest(this).Send(res => {
                // Leaving clears the neutral lock on every hero, the same as the auto-join path in
                // ApplyToLegion.
                heroMap.GetHeroes().ForEach(h => h.Locked_neutral = null);
                SetLord(res.Lord, null, null, false);
                SetMyLegion(res.Legion_single);
                callback.Call(res);
                legionIndex.Invalidate(false);
                alert2.Invalidate(false);
                RefreshAlert(null, null);
                DortelixLogBridge.SendActionLog("guild", "withdraw", guildLevel.ToString(), string.Empty, 0L);
            }, (c, m, mc) => {
                // On any failure, the legion index and my legion are invalidated so the next read
                // fetches the real membership from the server.
                legionIndex.Invalidate(false);
                myLegion.Invalidate(false);
                // For this one error code no popup is shown, and the error goes only to
                // errorCallback when one is given. Every other code goes through OpenErrorPopup.
                if(mc != "EC_0226") OpenErrorPopup(c, m, mc, errorCallback);
                else if(errorCallback != null) errorCallback(c, m, mc);
            });
        }

        // 맞춤형 연맹 추천.
        public void RecommendLegion(Action<MsgLegionRecommendResponse> callback
                , ErrorCallback errorCallback = null) {
            // Recommendations are not cached, so each call asks the server again.
            new RecommendLegionRequest(this).Send(res => {
                callback.Call(res);
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 연맹 검색.
        public void SearchLegion(string keyword, Action<List<MsgLegion>> callback
                , ErrorCallback errorCallback = null) {
            // Only the reply's Legions list reaches the callback, not the whole response.
            new SearchLegionRequest(this, keyword).Send(res => {
                callback.Call(res.Legions);
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 연맹 생성.
        public void CreateLegion(MsgLegionCreateRequest req, Action<MsgLegionCreateResponse> callback
                , ErrorCallback errorCallback = null) {
            new CreateLegionRequest(this, req).Send(res => {
                // This is the only legion call in this file that passes a reason to SetLord; the
                // others pass null.
                SetLord(res.Lord, "CREATE_LEGION", null, false);
                SetMyLegion(res.Legion_single);
                callback.Call(res);
                legionIndex.Invalidate(false);
                alert2.Invalidate(false);
                RefreshAlert(null, null);
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 연맹 맹주 위임
        public void LegionAppointLeader(string lord_id, Action<MsgLegionAppointleaderResponse> callback, ErrorCallback errorCallback = null)
        {
            new LegionAppointLeaderRequest(this, lord_id).Send(res =>
            {
                SetLord(res.Lord, null, null, false);
                SetMyLegion(res.Legion_single);
                callback.Call(res);
                portalIndex.Invalidate(false);
                // Unlike the other "legion.changed" events in this file, this one carries the new
                // legion as its payload.
                AddEvent("legion.changed", res.Legion_single);
                legionIndex.Invalidate(false);
            }, (c, m, mc) =>
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 부장 명령
        public void LegionAppointViceLeader(string lord_id, bool is_vice_leader
                , Action<MsgLegionViceleaderResponse> callback, ErrorCallback errorCallback = null) {
            // The is_vice_leader flag is sent as given, whether it grants or removes the role.
            // Only my legion and the legion index are refreshed here, with no portal invalidation
            // and no event.
            new LegionAppointViceLeaderRequest(this, lord_id, is_vice_leader).Send(res => {
                SetMyLegion(res.Legion_single);
                callback.Call(res);
                legionIndex.Invalidate(false);
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 연맹원 추방.
        public void LegionKick(string lord_id, Action<MsgLegionKickResponse> callback
                , ErrorCallback errorCallback = null) {
            // The level is captured before the request, as in LeaveLegion. A kick is logged with
            // the same "withdraw" action.
            var guildLevel = myLegion.Get().Legion_single.Legion.Level;
            new LegionKickRequest(this, lord_id).Send(res => {
                SetMyLegion(res.Legion_single);
                legionIndex.Invalidate(false);
                callback.Call(res);
                DortelixLogBridge.SendActionLog("guild", "withdraw", guildLevel.ToString(), string.Empty, 0L);
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 연맹 메신저 가져오기.
        public void GetLegionMessages(Action<MsgLegionMessagesResponse> callback, ErrorCallback errorCallback = null) {
           // Messages are fetched fresh on every call; posting or deleting a message does not
           // touch any cache.
           new LegionMessageRequest(this).Send(res => {
                callback.Call(res);
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 연맹 메신저 보내기.
        public void SendLegionMessage(string message, Action<MsgLegionMessagepostResponse> callback, ErrorCallback errorCallback = null) {
            new LegionMessageSendRequest(this, message).Send(res => {
                callback.Call(res);
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 연맹 메신저 삭제.
        public void DeleteLegionMessage(string mes_id, Action<MsgLegionMessagedeleteResponse> callback, ErrorCallback errorCallback = null) {
            new LegionMessageDelRequest(this, mes_id).Send(res => {
                callback.Call(res);
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 연맹 공지 편집
        public void EditLegionNotice(string notice, Action<MsgLegionNoticeResponse> callback
                , ErrorCallback errorCallback = null) {
            new LegionNoticeRequest(this, notice).Send(res => {
                // The reply's legion replaces the stored one, so the new notice shows without a
                // refetch.
                SetMyLegion(res.Legion_single);
                callback.Call(res);
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 연맹 커뮤니티 링크 편집.
        public void EditLegionLink(string link, Action<MsgLegionCommunitylinkResponse> callback
                , ErrorCallback errorCallback = null) {
            new EditLegionLinkRequest(this, link).Send(res => {
                SetMyLegion(res.Legion_single);
                callback.Call(res);
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 연맹자의 주요 활동 내역 가져오기.
        public void GetLegionHistory(Action<MsgLegionHistoryResponse> callback
                , ErrorCallback errorCallback = null) {
            new LegionHistoryRequest(this).Send(res => {
                callback.Call(res);
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 감옥 소 목록 새로고침
        public void GetPrison(Action<MsgPrisonListResponse> callback
                , ErrorCallback errorCallback = null) {
            // The prison list is served from its holder while the holder is valid. Set stores a
            // fresh reply for later calls.
            if(prison.IsValid()) {
                callback.Call(prison.Get());
            } else {
                new PrisonRequest(this).Send(res => {
                    prison.Set(res);
                    callback.Call(res);
                }, (c, m, mc) => {
                    OpenErrorPopup(c, m, mc, errorCallback);
                });
            }
        }

        // 내정 목록 가져오기
        public void GetMissions(Action<MsgMissionIndexResponse> callback, ErrorCallback errorCallback = null) {
            // Cached missions are used while the holder is valid and either a mission has STARTED
            // or the refresh timer has not run out. Once the timer is over and nothing is started,
            // the list is fetched again.
            if(missions.IsValid() && 
                (missions.Get().GetStatus() == MissionStatus.STARTED || 
                    !missions.Get().GetRefreshTimer().IsOver())) {
                callback.Call(missions.Get());
            } else {
                new MissionListRequest(this).Send(res => {
                    missions.Set(res);
                    callback.Call(res);
                }, (c, m, mc) => {
                    OpenErrorPopup(c, m, mc, errorCallback);
                });
            }
        }
        // 객잔 목록 가져오기
        public void GetSaloonMissions(Action<MsgSaloonIndexResponse> callback, ErrorCallback errorCallback = null) {
            // Saloon missions have no timer condition, so any cached status other than STARTED
            // causes a refetch.
            if(saloonMissions.IsValid() && saloonMissions.Get().GetStatus() == MissionStatus.STARTED) {
                callback.Call(saloonMissions.Get());
            } else {
                new SaloonMissionListRequest(this).Send(res => {
                    saloonMissions.Set(res);
                    callback.Call(res);
                }, (c, m, mc) => {
                    OpenErrorPopup(c, m, mc, errorCallback);
                });
            }
        }

        // 객잔 마일리지 보상 받기.
        public void GetSaloonMileageRwd(Action<MsgSaloonMileagerewardResponse> callback, ErrorCallback errorCallback = null) {
            // Claiming the mileage reward changes both the inventory and the saloon state, so both
            // holders are invalidated before the callback.
            new GetSaloonMileageReward(this).Send(res => {
                inven.Invalidate(false);
                saloonMissions.Invalidate(false);
                callback.Call(res);
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 내정 지시 내리기
        public void RequestMission(string missionId, string heroId, Action<MsgMissionStartResponse> callback
                , ErrorCallback errorCallback = null) {
            new MissionBeginRequest(this, missionId, heroId).Send(res => {
                // The task and the hero from the reply are applied before the callback, so the
                // callback sees the hero as busy.
                UpdateTasks(new MsgTask[] { res.Task });
                UpdateHero(res.Hero);
                callback.Call(res);
                // After the callback, the cached mission is patched in place with the hero id and
                // the STARTED status. GetMissions then keeps serving it from the cache instead of
                // refetching.
                missions.Update(m => {
                    m.Hero_id = heroId;
                    m.Status_mission = MissionStatus.STARTED.ToText();
                });
                TrackEvent(TrackCategory.BUILDING, TrackEventName.REQUEST, res.Task.Target_id);
                DortelixLogBridge.SendActionLog("insideAffair", "request", missionId, string.Empty, 0L);
            }, (c, m, mc) => {
                // On failure, an event is raised and the missions, task and hero holders are all
                // invalidated, so local state is fetched again from the server before the popup
                // appears.
                AddEvent("mission.changed", null);
                missions.Invalidate(false);
                taskMap.Invalidate();
                heroMap.Invalidate();
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 객잔 의뢰 지시 내리기
        public void RequestSaloonMission(string missionId, string heroId, Action<MsgSaloonStartResponse> callback
                , ErrorCallback errorCallback = null) {
            new SaloonMissionBeginRequest(this, missionId, heroId).Send(res => {
                UpdateTasks(new MsgTask[] { res.Task });
                UpdateHero(res.Hero);
                // Here the saloon cache is patched before the callback runs, the reverse of the
                // order in RequestMission.
                saloonMissions.Update(m => {
                    m.Hero_id = heroId;
                    m.Status_saloon = MissionStatus.STARTED.ToText();
                });
                callback.Call(res);
                TrackEvent(TrackCategory.BUILDING, TrackEventName.REQUEST, res.Task.Target_id);
            }, (c, m, mc) => {
                AddEvent("saloon.changed", null);
                saloonMissions.Invalidate(false);
                taskMap.Invalidate();
                heroMap.Invalidate();
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 객잔 의뢰 즉시 완료.
        public void RequestSaloonMissionInstantly(string missionId
                , Action<MsgSaloonInstantcompleteResponse> callback
                , ErrorCallback errorCallback = null) {
            new SaloonMissionCompleteInstantlyRequest(this, missionId).Send(res => {							
                // The saloon cache is invalidated rather than patched, because the instant
                // completion changes its contents.
                saloonMissions.Invalidate(false);
                SetLord(res.Lord_simple, "MISSION", null, false);	
                AddEvent("saloon.changed", null);
                // Reward_bonus is optional; its item is applied only when the reply carries one.
                if(res.Reward_bonus != null) {
                    UpdateConsumeItem(res.Reward_bonus.Item);
                }
                callback.Call(res);
            }, (c, m, mc) => {
                AddEvent("saloon.changed", null);
                saloonMissions.Invalidate(false);
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 전투 보고서 목록 가져오기
        public void GetReports(Action<IList<MsgReport>> callback, ErrorCallback errorCallback = null) {
            // The callback receives only the Reports list, both on a cache hit and after a fetch.
            if(reports.IsValid()) {
                callback.Call(reports.Get().Reports);
            } else {
                new ReportListRequest(this).Send(res => {
                    reports.Set(res);
                    callback.Call(res.Reports);
                }, (c, m, mc) => {
                    OpenErrorPopup(c, m, mc, errorCallback);
                });
            }
        }

        // 전투 결과 가져오기.
        public void GetBattleReport(string reportId, string linkId, Action<MsgReportBattleResponse> callback
                , ErrorCallback errorCallback = null) {
            new BattleReportRequest(this, reportId, linkId).Send(res => {
                // AddReport is given the linkId, the same key that GetBattleReplay looks up in
                // battleReports.
                AddReport(linkId, res.Battle_report);
                callback.Call(res);
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 전투 리플레이 가져오기.
        public void GetBattleReplay(string linkId, Action<MsgBattleReport> callback
            , ErrorCallback errorCallback = null) {

            // A null result means no replay is stored for this linkId, so one is requested and
            // then added under that key.
            BattleReportData replay = battleReports.Get(linkId, false);
            if(replay != null) {
                callback.Call(replay.Report);
            } else {
                new BattleReplayRequest(this, linkId).Send(res => {
                    AddReport(linkId, res.Battle_report);
                    callback.Call(res.Battle_report);
                }, (c, m, mc) => {
                    OpenErrorPopup(c, m, mc, errorCallback);
                });
            }
        }
        
        // 특정 Following에 등록된 Follower 리스트 가져오기
        public void GetFollowerList(string socialType, List<string> socialIds, 
                Action<MsgFriendFollowerlistResponse> callback, ErrorCallback errorCallback = null) {

            // The request message is built here from the social type and ids, then passed whole to
            // the request object.
            MsgFriendFollowerlistRequest request = new MsgFriendFollowerlistRequest();
            request.Social_type = socialType;
            request.Social_ids = socialIds;

            new FollowerListRequest(this, request).Send(res => {
                callback.Call(res);
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 친구 팔로우
        public void FollowFriend(string lordId, Action<MsgFriendFollowResponse> callback, ErrorCallback errorCallback = null) {
            new FollowFriendRequest(this, lordId).Send(res => {
                callback.Call(res);
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 친구 언팔
        public void UnFollowFriend(string lordId, Action<MsgFriendUnfollowResponse> callback, ErrorCallback errorCallback = null) {
            new UnfollowFriendRequest(this, lordId).Send(res => {
                callback.Call(res);
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 우정의 깃털.
        public void SendGift(string socialType, string targetId, Action<MsgFriendPresentResponse> callback
                , ErrorCallback errorCallback = null) {
            new SendGiftRequest(this, socialType, targetId).Send(res => {
                SetLord(res.Lord, "SendGift", null, false);
                callback.Call(res);
                // The exchange count from the reply is cast to long for the tracking call.
                TrackEvent(TrackCategory.FRIEND, TrackEventName.FEATHER_SEND, (long)res.Exchange_count);
                DortelixLogBridge.SendActionLog("feather", "send", string.Empty, string.Empty, 0L);
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        // 사신 메시지 목록
        public void GetEnvoys(Action<MsgFriendExchangelistResponse> callback
                , ErrorCallback errorCallback = null) {
            // The envoy holder is invalidated by ExchangeEnvoy, so a list read after an exchange
            // always fetches again.
            if(envoy.IsValid()) {
                callback.Call(envoy.Get());
            } else {
                new EnvoyListRequest(this).Send(res => {
                    envoy.Set(res);
                    callback.Call(res);
                }, (c, m, mc) => {
                    OpenErrorPopup(c, m, mc, errorCallback);
                });
            }
        }

        // 선물 중계소 선물목록 가져오기
        public void GetGiftList(Action<MsgDepoboxListResponse> callback
                , ErrorCallback errorCallback = null) {
            if(mail.IsValid()) {
                callback.Call(mail.Get());
            } else {
                new GiftListRequest(this).Send(res => {
                    mail.Set(res);
                    // The lord is updated only when the gift list is fetched; a cache hit leaves
                    // the lord as it is.
                    SetLord(res.Lord, null, null, false);
                    callback.Call(res);
                }, (c, m, mc) => {
                    OpenErrorPopup(c, m, mc, errorCallback);
                });
            }
        }
        // 공지사항 리스트 가져오기
        public void GetNoticeList(Action<List<MsgNotice>> callback
            , ErrorCallback errorCallback = null) {
            // The callback receives only the Notices list, both on a cache hit and after a fetch.
            if(notice.IsValid()) {
                callback.Call(notice.Get().Notices);
            } else {
                new NoticeListRequest(this).Send(res => {
                    notice.Set(res);
                    callback.Call(res.Notices);
                }, (c, m, mc) => {
                    OpenErrorPopup(c, m, mc, errorCallback);
                });
            }
        }
        // 사신 보내기.
        public void ExchangeEnvoy(string friendId, Action<MsgFriendExchangeResponse> callback
                , ErrorCallback errorCallback = null) {

            new ExchangeEnvoyRequest(this, friendId).Send(res => {
                // The envoy list is invalidated, but the friend cache is patched in place instead.
                // The exchanged friend's entry is replaced and the exchange count is updated,
                // which avoids a friend-list refetch.
                envoy.Invalidate(false);
                friend.Update(f => {
                    MsgEx.Replace(f.Friends, res.Exchanged_friend);
                    f.Exchange_count = res.Exchange_count;
                });
                callback.Call(res);
                // Both a send event and an accept event are tracked with the same count, and the
                // action is logged as "receive".
                TrackEvent(TrackCategory.FRIEND, TrackEventName.FEATHER_SEND, (long)res.Exchange_count);
                TrackEvent(TrackCategory.FRIEND, TrackEventName.FEATHER_ACCEPT, (long)res.Exchange_count);

                DortelixLogBridge.SendActionLog("feather", "receive", string.Empty, string.Empty, 0L);
            }, (c, m, mc) => {
                OpenErrorPopup(c, m, mc, errorCallback);
            });

        }
    }
}
