#define USE_RESPONSE
#define USE_HERO_EVENT_LOG

using System;
using System.Collections.Generic;

using UnityEngine;

using QUARIZA;
using valvanor.log;
using valvanor.util;

namespace com.evlalix.network
{
    public partial class LzServer : MonoBehaviour, INetLayer
    {































        private List<Friend> dpFriends;

        private void UpdatePrison(MsgPrisonInfo size) {
            MsgPrisonListResponse res = prison.Get();
            if(res != null && res.Prisoners != null && size != null && res.Prisoners.Count != size.Prisoner_max) {
                //size 변경.
                prison.Invalidate(false);
            }
        }

        private void UpdatePrison(List<MsgPrisoner> prisoners, List<MsgPrisonHistory> histories) {
            prison.Update((p) =>
            {
                if (prisoners != null) {
                    p.Prisoners = prisoners;
                    AddEvent("prison.changed", prisoners);
                }
                if (histories != null) {
                    p.Histories = histories;
                }
            });
        }     

        private void UpdateQuests(QuestType type, List<MsgQuest> q) {
            questList.Update((d) =>
            {
                d.UpdateQuest(type, q);
            });
            SetQuest(questList.Get());
        }
        
        
        private bool HasCompletedTask(List<MsgQuest> quests) {
            if(quests.IsNotEmpty()) {
                foreach(var q in quests) {
                    if(q.Is_completed) return true;
                }
            }
            return false;
        }

        private void SetCity(MsgCity city) {
            this.city = city;
        }
        

        private void SetScene(MsgScene scene) {
            if(scene != null) {
                AddEvent("hero_event", scene);
                TrackEvent(TrackCategory.HERO_EVENT, TrackEventName.GAIN, scene.Type_reward, scene.Reward_value, 1);
                heroMap.Invalidate();
            }
        }

        /// <summary>
        /// 레기온을 쫓겨났습니다.
        /// </summary> 
        private void CheckLegion(MsgAlert alert) {
            MsgLegion myLegion = GetMyLegion();
            if (myLegion != null && alert.Legion_id != myLegion.Id) {
                this.legionIndex.Invalidate(false);
                this.myLegion.Invalidate(false);
            }
        }

        private void SetAlert(MsgAlert alert) {
            if (alert == null) {
                return;
            }
            MsgAuthAlertResponse alertResponse = alert2.Get();
            if (alertResponse == null) {
                alertResponse = new MsgAuthAlertResponse();
            }
            alertResponse.Alert = alert;
            CheckLegion(alert);
            alert2.Set(alertResponse);
        }
        // Without doInvalidate (GetMissionQuest, on the detail it has just fetched) the detail is kept:
        // dropping it made each fetch's "mission_quest.chagned" ask for another fetch.
        private void SetAlertMissionQuest(MsgMissionQuestSimple mqs, bool doInvalidate = false) {
            if(mqs != null) {
                EventComponent.SendEvent("insert_quest", mqs.Quest_id);     
            }
     
            MsgAuthAlertResponse alertResponse = alert2.Get();
            if(alertResponse == null) {
                alertResponse = new MsgAuthAlertResponse();
            }
            alertResponse.Mission_quest_simple = mqs;
            

            if(mqs != null) {
                int timeleft = LocalTime.GetTimeLeftInSec(mqs.Remain_time);
                if(mqs.Type_status == "READY") {
                    if(timer_mqs == null) {
                        timer_mqs = TimerControl.CreateTimer(gameObject, ClearMissionQuestSimple, timeleft, false);
                    } else
                    {
                        timer_mqs.Set(timeleft, ClearMissionQuestSimple);
                    }
                    timer_mqs.Begin();
                } else if(mqs.Type_status == "STARTED" || mqs.Type_status == "INVADER") {
                    if(timer_mqs == null) {
                        timer_mqs = TimerControl.CreateTimer(gameObject, ClearMissionQuestSimple, timeleft, false);
                    } else
                    {
                        timer_mqs.Set(timeleft, ClearMissionQuestSimple);
                    }
                    timer_mqs.Begin();
                }
                AddEvent("mission_quest.chagned", null);
            }
            else if(timer_mqs != null) {
                timer_mqs.Stop();
                timer_mqs = null;
                AddEvent("mission_quest.chagned", null);
            }
            if(!this.alert2.IsCompare(alertResponse) && mqs == null) {
                //do nothing
            } else 
            {
                if(doInvalidate)
                missionQuestRes.Invalidate(false);
            }
            alert2.Set(alertResponse);
        }

        private void SetConsumeItems(List<MsgItem> items) {
            inven.Update((d) =>
            {
                d.Items = items;
            });
        }

        private void UpdateConsumeItem(MsgItem item) {
            inven.Update((d) =>
            {
                d.SetItem(item);
            });
        }

        private void UpdateGems(List<MsgGem> gems)
        {
            inven.Update(d => d.Gems = gems);
        }

        private void UpdateGem(MsgGem gem) {
            if(gem != null) {
                inven.Update((d) =>
                {
                    d.SetGem(gem);
                });
            }
        }
        
        private void AddConsumeItems(ICollection<MsgItemData> items, object fiveRocksEventName, bool isEvent = true, bool isRefresh = false) {
            if(items.IsEmpty()) return;
            
            inven.Update((d)=>
            {
                foreach(MsgItemData item in items) {
                    d.SetItem(item.item);
               }
            });

            if(isEvent)
                AddEvent("new_item", items);
            
            if(isRefresh)
                AddEvent("new_itemrefresh", null);
        }

        private void SetEquipItems(List<MsgEquip> i, object fiveRocksEventName = null) {
#if !NO_TRACK
            if(equipItems != null && fiveRocksEventName != null) {            // 캐시 로딩은 Event처리 하지 않음.
                List<MsgEquip> newItems = new List<MsgEquip>();
                List<MsgEquip> copyItems = new List<MsgEquip>(equipItems);
                foreach(MsgEquip equip in i) {
                    MsgEquip saveItem = equipItems.Find((e) => { return e.Equip_id == equip.Equip_id; });
                    if(saveItem != null) {
                        copyItems.Remove(saveItem);
                    } else {
                        newItems.Add(equip);
                    }
                }
                foreach(var newItem in newItems) {
                    TrackEvent(TrackCategory.EQUIP, fiveRocksEventName, newItem.Type_equip, newItem.Grade, (int)1);
                }
            }
#endif
            equipItems = i;
            AddEvent("equip.changed", equipItems);
        }

        private void AddEquipItem(MsgEquip equip, object fiveRocksEventName) {
            if ((equip == null)) {
                return;
            }
            AddEquipItems(new MsgEquip[] { equip }, fiveRocksEventName);
        }

        private void AddEquipItems(ICollection<MsgEquip> equips, object fiveRocksEventName) {
            if(equips.IsEmpty()) return;

            GetEquipItems((items) =>
            {
                foreach (MsgEquip equip in equips)
                {
                    items.Add(equip);
                    TrackEvent(TrackCategory.EQUIP, fiveRocksEventName, equip.Type_equip, equip.Grade, (int)1);          // 유니크 횟수.
                }

                AddEvent("new_equip",equips);
                AddEvent("equip.changed", items);
            }, null);
        }

        private void UpdateEquipItem(MsgEquip update_equip,bool is_event = true) {
            if(update_equip == null) return;
            if(equipItems == null) return;

            foreach(MsgEquip equip in equipItems) {

                if(update_equip.Equip_id == equip.Equip_id) {
                    equipItems.Remove(equip);
                    equipItems.Add(update_equip);
                    break;
                }
            }
            if(is_event) {
                AddEvent("equip.changed", equipItems);
            }
        }

        private void SetParties(List<MsgParty> list) {
            parties.Clear();
            heroPartyMap.Clear();
            foreach(MsgParty party in list) {
                parties[party.Field_id] = party;
                foreach(string heroId in party.Hero_ids) {
                    MsgHero hero = heroMap.GetHero(heroId);
                    if(hero != null) {
                        heroPartyMap[hero.Id] = party;
                    }
                }
            }
        }
        /// <summary>
        /// Stores the parties a reply names, keeping the other parties as they are.
        /// </summary>
        private void UpdatePara(List<MsgParty> list) {
            if(list == null) return;
            foreach(MsgParty party in list) {
                UpdatePart(party);
            }
        }
        /// <summary>
        /// Stores one party under its field and points its heroes at it.
        /// </summary>
        private void UpdatePart(MsgParty party) {
            if(party == null) return;
            parties[party.Field_id] = party;
            foreach(string heroId in party.Hero_ids) {
                heroPartyMap[heroId] = party;
            }
        }
        /// <summary>
        /// The enemies are the lords of revengable reports: once revenged (or gone) a lord's
        /// reports are revengable no more.
        /// </summary>
        private void RemoveEnemy(string enemyId) {
            MsgReportIndexResponse index = reports.Get();
            if(index == null || index.Reports == null) return;
            foreach(MsgReport report in index.Reports) {
                if(report.Link_id == enemyId) {
                    report.Is_revengable = false;
                }
            }
        }
        private void InvalidateEnemies() {
            reports.Invalidate(false);
        }
        private void SetExpandInfo(List<MsgExpandPair> list) {
            foreach(MsgExpandPair p in list) {
                var type = EnumClass<ExpandType>.Parse(p.Type_expand);
                expandInfo[type] = p;
            }
            this.AddEvent("expand.changed", null);
        }

        private void SetExpandInfo(MsgExpandPair p) {
            var type = EnumClass<ExpandType>.Parse(p.Type_expand);
            expandInfo[type] = p;
            this.AddEvent("expand.changed", null);
        }
        private void SetBuildings(List<MsgBuilding> list) {
            foreach(MsgBuilding b in list) {
                BuildingId type = EnumClass<BuildingId>.Parse(b.Type_building);
                buildings[type] = b;
            }
        }

        /// <summary>
        /// 빌딩 한개 업데이트 하기
        /// </summary>
        private void UpdateBuilding(MsgBuilding b)
        {
            BuildingId type = EnumClass<BuildingId>.Parse(b.Type_building);
            buildings[type] = b;
        }



        private void SetTasks(IEnumerable<MsgTask> list) {
            taskMap.Clear();
            this.UpdateTasks(list);
        }

        private void UpdateTasks(IEnumerable<MsgTask> list)
        {
            foreach (MsgTask t in list)
            {
                taskMap.Add(t);
            }
            this.AddEvent("task.changed", taskMap);
        }
        private void UpdateTasks(params MsgTask[] list)
        {
            this.UpdateTasks((IEnumerable<MsgTask>)list);
        }
        private void AddTask(MsgTask task) {
            taskMap.Add(task);
            this.AddEvent("task.changed", taskMap);
        }
        private void RemoveTask(MsgTask task) {
            taskMap.Remove(task.Type_task,task.Target_id);
            this.AddEvent("task.changed", taskMap);
        }
        private void UpdateVisitor(MsgVisitor visitor) {
            if(visitor != null && visitorList != null) {
                for(int i = 0; i < visitorList.Count; i++) {
                    if(visitorList[i].Visitor_id == visitor.Visitor_id) {
                        visitorList[i] = visitor;
                        this.AddEvent("visitor.changed", visitor);
                        break;
                    }
                }
            } else {
                this.AddEvent("visitor.changed", visitor);
            }
        }

        /// <summary>
        /// 외적요인으로 영웅이 제거됨
        /// </summary>
        private void RemoveHeroes(IEnumerable<MsgHero> heroes) {
            heroMap.RemoveHeroes(heroes);
        }

        /// <summary>
        /// 영웅을 직간접적으로 업데이트함
        /// </summary>
        private void UpdateHeroes(IEnumerable<MsgHero> heroes) {
            if(heroes!=null)
            {
                heroMap.UpdateHeroes(heroes,lord.Name);
                this.AddEvent("hero.changed", heroMap);
            }
        }

        public void GetHeroSellInfo(System.Action<MsgHeroSellinfoResponse> callback, ErrorCallback errorCallback = null) {
            if(heroPriceRes.IsValid()) {
                callback.Call(heroPriceRes.Get());
            } else {
                var req = new HeroSellInfoRequest(this);
                req.Send((res) =>
                {
                    heroPriceRes.Set(res);
                    callback.Call(res);
                }, (c, m, mc) =>
                {
                    OpenErrorPopup(c, m, mc, errorCallback);
                });
            }
        }

        public void SellHeroes(List<MsgHero> heroes, Action<MsgHeroSellResponse> callback, ErrorCallback errorCallback = null) {
            MsgHeroSellRequest req = new MsgHeroSellRequest();
            req.Ingredients = heroes.ConvertAll<string>((h) => h.Id);

            HeroSellRequest sellReq = new HeroSellRequest(this, req);

            sellReq.Send((res) =>
            {

                this.SetLord(res.Lord_simple, "SellHeroes", null, false);// Track 이벤트는 재화량이 아니고 Spend,gain임. Lord에 올라가있는 자원은 다른 경로로 소모되지 않을 것. 오판방지.
                this.RemoveHeroes(heroes);
                callback.Call(res);

                this.InvalidateEquipItems();
                this.SendConsumeHeroLog(heroes);

            }, (c, m, mc) =>
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// 영웅을 직간접적으로 업데이트함
        /// </summary>
        private void AddHeroes(ICollection<MsgPickResult> picks, object fiveRocksEventName) {
            if(picks.IsEmpty()) return;
            
            List<HeroPickData> updated = heroMap.UpdateHeroes(picks,fiveRocksEventName.ToString());
            
            if(updated.IsNotEmpty()) {
                this.AddEvent("hero.changed", heroMap);
                this.AddEvent("new_hero", updated);
                foreach(var p in picks) {
                    TrackHeroEvent(p.Picked_hero, fiveRocksEventName);
                }
                heroPriceRes.Invalidate(false);
            }
        }

        private void AddHero(MsgPickResult result, object frEventName) {
            if(result == null) return;
            MsgPickResult[] picks = new MsgPickResult[] { result };
            AddHeroes(picks, frEventName);
        }

        /// <summary>
        /// 영웅을 직간접적으로 업데이트함
        /// </summary>
        private void UpdateHero(MsgHero hero) {
            if(hero == null) return;
            UpdateHeroes(new MsgHero[] { hero });
        }

        private void UpdateHeroes(params MsgHero[] arr) {
            UpdateHeroes((IEnumerable<MsgHero>)arr);
        }

        private void SetHeroSearchOptions(MsgSearch search) {
            heroSearchOptions = search;
            AddEvent("search_option.changed", null);
        }

        private void DecreaseItemCount(ItemId id) {
            DecreaseItemCount(id.ToString());
        }

        private void DecreaseItemCount(string itemType) {
            inven.Update((d) =>
            {
                MsgItem item = d.GetItem(itemType);
                if(item != null) {
                    item.Count--;
                    if(item.Count == 0) {
                        d.RemoveItem(itemType);
                    }
                }
            });
        }
        
        private void AddReport(string rid, MsgBattleReport r) {
            battleReports.Put(rid, new BattleReportData(rid, r));
        }
        
        private void SetBeginBattleFlag()
        {
            AddUrgentEvent("battle", true);
        }
        
        void Awake()
        {
            if (Net.Instance == null)
            {
                Net.Instance = this;
                DontDestroyOnLoad(this);
            } else
            {
                Destroy(this.gameObject);
            }
        }

        private void OpenErrorPopup(int code, string message, string msg_code) {
            ErrorMessagePopup.OpenNetErrorPopup(code, message, msg_code, null);
        }

        public static void OpenErrorPopup(int code, string message, string msg_code, ErrorCallback callback) {
            ErrorMessagePopup.OpenNetErrorPopup(code, message, msg_code, () =>
            {
                if(callback != null) {
                    callback(code, message, msg_code);
                }
            });
        }

        /// <summary>
        /// 네트워크 통신 요청 준비과정
        /// </summary>
        #region READY
        public void SetAddress(string address) {
            this.serverAddress = address;
        }

        public string GetAddress() {
            return this.serverAddress;
        }
        #endregion //READY

        #region AUTH

        public void SignUp(int planetId, System.Action<MsgAuthSignupdpResponse> callback, ErrorCallback failCallback) {
            new SignUpRequest(this, planetId).Send(callback, failCallback);
        }

        private void OnSignupComplete(Result result) {
            UnityEngine.Debug.Log("QUARIZA Signup Complete");
        }

        public void GetDPAccountInfo(string dpAccountId, System.Action<MsgAuthAccountinfodpResponse> callback, ErrorCallback failCallback) {
            new DPAccountInfoRequest(this, dpAccountId).Send(callback, failCallback);
        }

        public void GetDPFriends(System.Action<List<Friend>> callback) {
            GetDPFriends(0, int.MaxValue, callback);
        }

        public void GetDPFriends(int index, int count, System.Action<List<Friend>> callback) {
            if(QUARIZAEx.GetSocialType().IsNotEmpty() && dpFriends.IsEmpty()) {
                this.SyncDPFriends(() => 
                {
                    callback.Call(GetDPFriendsRange(index, count));
                });
            } else 
            {
                callback.Call(GetDPFriendsRange(index, count));
            }
        }

        
        private List<Friend> GetDPFriendsRange(int index, int count) {
            if(dpFriends.IsEmpty() || dpFriends.Count <= index || index < 0 || count <= 0) {
                return null;
            }

            int size = count == int.MaxValue? count : index + count;
            count = dpFriends.Count >= size ? count : dpFriends.Count - index;

            return dpFriends.GetRange(index, count);
        }

        public void SyncDPFriends(System.Action callback) {
            if(dpFriends == null) {
                dpFriends = new List<Friend>();
            } else {
                dpFriends.Clear(); // 재 로그인.
            }
            LoadDPFriendList(QUARIZAEx.GetSocialType(), string.Empty, () =>
            {
                if(dpFriends.IsNotEmpty()) {
                    List<string> idList = dpFriends.ConvertAll((f) => f.id);
                    Net.Instance.GetFollowerList(QUARIZAEx.GetSocialType(), idList, null, null);
                }
                callback.Call();
            });
        }

        /// <summary>
        /// DP 친구 목록 불러오기 ( socialType 에 따른 Loop 불러오기 )
        /// </summary>
        private void LoadDPFriendList(string socialType, string index, System.Action callback) {
            if(socialType.IsEmpty()) {
                log.Error("socialType is Empty");
                callback.Call();
                return;
            }
            int loadCnt = GetSetting().Friend_setting.Social_registered_page_size;

            NetSyncBlocker.ShowDP(this);
            QUARIZA.Core.SocialRegisteredFriends(socialType, index, loadCnt, (QUARIZA.Result result) =>
            {
                NetSyncBlocker.Hide(this);

                if(StringEx.IsEmpty(result.data)) {
                    callback.Call();
                } else {
                    QUARIZA.FriendsPage newData = LitJson.JsonMapper.ToObject<QUARIZA.FriendsPage>(result.data);
                    this.dpFriends.AddRange(newData.friends);
                    string nextIdx = newData.offset;
                    
                    if(newData.friends.Count >= loadCnt) {
                        LoadDPFriendList(socialType, nextIdx, callback);
                    } else {
                        callback.Call();
                    }
                }
            });
        }
        #endregion //AUTH

        #region FRIEND
        public void GetBoastList(System.Action<MsgFriendBoastlistResponse> callback, ErrorCallback errorCallback = null) {
            BoastListRequest req = new BoastListRequest(this, QUARIZAEx.GetSocialType());

            req.Send((res) =>
            {
                callback.Call(res);
            }, (c, m, mc) => 
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        public void GetBoastReward(string lordId, System.Action<MsgFriendBoastResponse> callback, ErrorCallback errorCallback = null) {
            BoastRewardRequest req = new BoastRewardRequest(this, QUARIZAEx.GetSocialType(), lordId);
            req.Send((res) =>
            {
                this.SetRewardGain(res.Gain_reward, "BoastReward", false);
                TitleMessagePopup.OpenTitleMessagePopup(string.Empty, Message.Get("6146", res.Gain_reward.Name), null);
                callback.Call(res);
            }, (c, m, mc) =>
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        #endregion //FRIEND


        #region COMMON
        public MsgDenSlotLordInfo GetBob() {
            return this.bov;
        }

        public void LogIn(int offset, System.Action<MsgAuthLogin2Response> callback, ErrorCallback failCallback) {
           
            new LogInRequest(this, offset).Send((res) =>
            {
                this.questList.Invalidate(false);
                this.prison.Invalidate(false);
                this.alert2.Invalidate();
                this.legionIndex.Invalidate();
                this.myLegion.Invalidate(false);
                this.legionRank.Invalidate(false);
                this.inven.Invalidate(false);
                this.missionQuestRes.Invalidate();
                this.heroPriceRes.Invalidate(false);
                new LoginClosure { callback = callback, server = this }.OnLogin(res);
            }, failCallback);
        }

        public bool HasAttendEvent() {
            return this.hasAttendEvent;
        }

        public bool HasAttendReward() {
            return this.hasAttendReward;
        }

        public void SetAttendReward() {
            this.hasAttendReward = false;
        }

        public void LogOut(Action callback) {           
            new LogoutRequest(this).Send(callback, OpenErrorPopup);
        }

        /// <summary>
        /// 탈퇴신청 정보 받기
        /// </summary>
        public virtual void GetSecessionInfo(System.Action<MsgAuthSignoutinfoResponse> callback, ErrorCallback errorCallback = null)
        {
            new SecessionInfoRequest(this).Send((res) =>
            {
                callback.Call(res);
            }, (c, m, mc) =>
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// 탈퇴신청
        /// </summary>
        public virtual void SecessionStart(System.Action<MsgAuthSignoutrequestResponse> callback, ErrorCallback errorCallback = null) {
            
            new SecessionStartRequest(this).Send((res) =>
            {
                callback.Call(res);
            }, (c, m, mc) =>
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// 탈퇴신청 철회
        /// </summary>
        public virtual void SecessionCancle(System.Action callback, ErrorCallback errorCallback = null) {

            new SecessionCancleRequest(this).Send(() =>
            {
                callback.Call();
            }, (c, m, mc) =>
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// 탈퇴 수락
        /// </summary>
        public virtual void SecessionAccept(System.Action callback, ErrorCallback errorCallback = null) {

            new SecessionAcceptRequest(this).Send(() =>
            {
                callback.Call();
            }, (c, m, mc) =>
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        /// <summary>
        /// 서버 리스트 받기
        /// </summary>
        public virtual void GetPlanetList(System.Action<MsgAuthPlanetlistResponse> callback, ErrorCallback failCallback)
        {
            new PlanetListRequest(this,QUARIZA.Core.AccessToken).Send(callback, (code,message,msgCode) => OpenErrorPopup(code, message, msgCode,failCallback));
        }

        public void GetPackageList(int clientVer, int resVer,string resType, Action<MsgPackageIndex2Response> callback, ErrorCallback errorCallback = null) {
            new PackageListRequest(this, clientVer, resVer, resType).Send(callback, (c, m, mc) => OpenErrorPopup(c, m, mc, errorCallback));
        }

        public MsgVip GetVip() {
            foreach (var item in vip) {
                if (lord.Vip_id == item.Id) {
                    return item;
                }
            }
            return null;
        }
        public List<MsgVip> GetAllVip() {
            return vip;
        }

        public MsgCity GetCity() {
            return this.city;
        }

        public MsgLord GetLord() {
            return this.lord;
        }

        public List<MsgPackPopup> GetPackage() {
            return this.pack_popups;
        }

        public string GetStatusReview() {
            return this.status_review;
        }

		
        public MsgMissionQuestSimple GetMissionQuestSimple() { // 레전드 몹 자동 사냥 정보.
            MsgAuthAlertResponse alertRes = alert2.Get();
            return alertRes.Mission_quest_simple;
        }

        /// <summary>
        /// VIP Timebox 대기열 받기(PaymentInit에서 획득)
        /// </summary>
        public List<MsgVipTimeboxInfo> GetTimeboxInfo()
        {
            return this.timebox_info;
        }

        #endregion //COMMON

		#region missionquest

        public void InvalidateMissionQuestSimple() {  
            SetAlertMissionQuest(null, true);
            missionQuestRes.Invalidate(false);
        }

		public void ClearMissionQuestSimple() {
			InvalidateMissionQuestSimple();
			EventComponent.SendEvent("mission_quest.clear", null);
		}
        #endregion //missionquest

        #region LEGION

        /// <summary>
        /// 대리 독자 여부 확인
        /// </summary>
        public bool IsViceReader(MsgLegion legion, string lordId)
        {
            foreach (string vLord in legion.Vice_leader_ids)
            {
                if (vLord == lordId)
                {
                    return true;
                }
            }
            return false;
        }

        public void ResetLegionMoveCool(System.Action<MsgLord> callback, ErrorCallback errorCallback = null) {
            this.inven.Invalidate(false);

            new ResetLegionMoveCoolRequest(this).Send((res) =>
            {
                this.SetLord(res.Lord, null, null, false);// 재화소모 추적은 이미 서버에서 소모된 상태로 클라에서 추적해야하지만 굳이 불필요 할 것 같음.
                callback.Call(res.Lord);
            }, (c, m, mc) =>
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }

        public void GetLegionRank(int rank, int pageSize, System.Action<IList<MsgLegion>> callback, ErrorCallback errorCallback =  null) {
            if(legionRank.IsValid() && legionRank.Get().GetCount() == pageSize && legionRank.Get()[0].Rank == rank)
            {
                callback.Call(legionRank.Get());
            } else 
            {
                new LegionRankRequest(this, rank, pageSize).Send((res) =>
                {
                    this.legionRank.Set(res.Legions);
                    callback.Call(res.Legions);
                }, (c, m, mc) =>
                {
                    OpenErrorPopup(c, m, mc, errorCallback);
                });
            }
        }
        
        public void GetLordInfo(List<string> lordIds, Action<List<MsgLegionMember>> callback, ErrorCallback errorCallback = null) {
            LordInfoRequest req = new LordInfoRequest(this, lordIds);
            req.Send((res) =>
            {
                callback.Call(res.Friends);
            }, (c, m, mc) => 
            {
                OpenErrorPopup(c, m, mc, errorCallback);
            });
        }
        #endregion //LEGION
    }
}
