/*
 * Stands in for the live network layer by answering NetLayer calls with serialized response
 * objects loaded from local assets instead of sending requests. Every lookup goes through Load<T>,
 * which by default uses the response type's name as the asset name, so each method returns
 * whatever was last saved for that type. A few getters keep the first loaded object in a field and
 * reuse it, while the rest deserialize again on every call. Battle responses pass through
 * SetStartTurn, which can cut the replay so that it begins at a chosen turn. Each callback runs
 * synchronously before the method returns, and no method here invokes errorCallback.
 */
using System;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.io;
using valvanor.util;
using UnityEngine;

/// <summary>
/// Test network to be used instead of Network.inst
/// </summary>
public class ReplayServer : NetLayer
{
    /// <summary>
    /// Optional popup opened in Start, so one screen can be exercised against the canned data.
    /// </summary>
    public PopupBase testPopup;
    /// <summary>
    /// Only matters inside the editor: outside it Load always reads from Resources, whatever this
    /// flag says.
    /// </summary>
    public bool accessFromResource = true;
    /// <summary>
    /// Turn index a replay should begin at; 0 or any value not below the report's turn count leaves
    /// reports whole (see SetStartTurn).
    /// </summary>
    public int startTurn;
    /// <summary>
    /// Empty containers created once per instance and handed out by GetTasks and GetChatHistory, so
    /// callers share and can fill the same objects.
    /// </summary>
    private TaskMap taskMap = new TaskMap();
    private ChatHistory chat = new ChatHistory();

    /// <summary>
    /// Caches filled on the first call of the matching getter; once set they are never reloaded, so
    /// later changes to the asset files are not picked up by this instance.
    /// </summary>
    private MsgLord lord;
    private HeroMap heroMap;
    private MsgLoading loading;
    private MsgSetting setting;
    private MsgItemChaoscubeinfoResponse chaoscube;
    private MsgReportIndexResponse reports;
    private MsgFriendExchangelistResponse envoyList;

    public ReplayServer()
    {
    }

    protected override void Init()
    {
    }

    /// <summary>
    /// An AttackPopup is not opened directly: its object is deactivated and the arena battle popup
    /// is opened in its place with a null argument.
    /// </summary>
    protected virtual void Start()
    {
        if (testPopup != null)
        {
            if (testPopup is AttackPopup)
            {
                testPopup.SetActiveEx(false);
                ArenaBattlePopup.Open(null);
            }
            else testPopup.OpenPopup(null, null);
        }
    }

    /// <summary>
    /// Uses the bare type name as the asset name, for example "MsgLord" for MsgLord; generic types
    /// get the runtime name, such as "List`1" or "Dictionary`2".
    /// </summary>
    private T Load<T>() where T: class
    {
        return Load<T>(typeof(T).Name);
    }
    private T Load<T>(string name) where T: class
    {
        // In a player build, or when the flag is set, the asset comes from a Resources TextAsset
        // read by BinarySerializer; otherwise it comes from a .bytes file under the platform's
        // persistent data path.
        if (accessFromResource || !Application.isEditor)
        {
            TextAsset t = Resources.Load(name) as TextAsset;
            BinarySerializer s = new BinarySerializer(t);
            return s.Deserialize<T>();
        }
        else
        {
            // Editor-only path, for example <persistentDataPath>/MsgLord.bytes, which lets saved
            // responses be swapped without rebuilding Resources.
            return SerializationUtil.ReadObject<T>(PathUtil.Combine(core.ex.Platform.persistentDataPath, name + ".bytes"));
        }
    }

    /// <summary>
    /// Loads once and then returns the same instance, so any caller that changes the returned
    /// object changes what later calls see.
    /// </summary>
    public override MsgLord GetLord()
    {
        if (lord == null)
        {
            lord = Load<MsgLord>();
        }
        return lord;
    }

    public override HeroMap GetHeroes()
    {
        if (heroMap == null)
        {
            heroMap = Load<HeroMap>();
        }
        return heroMap;
    }

    public override MsgLoading GetLoading()
    {
        if (loading == null)
        {
            loading = Load<MsgLoading>();
        }
        return loading;
    }

    public override MsgSetting GetSetting()
    {
        if (setting == null)
        {
            setting = Load<MsgSetting>();
        }
        return setting;
    }

    /// <summary>
    /// 군단성 전투
    /// </summary>
    /// <param name="req"></param>
    /// <param name="callback">전투응답</param>
    /// <param name="errorCallback"></param>
    public override void AttackLord(MsgLegionBattleRequest req, Action<MsgLegionBattleResponse> callback, ErrorCallback errorCallback)
    {
        // The battle methods down to RandomShipAttackDone all follow this order: load,
        // ReplaceMissing, trim to startTurn, then callback. The trim runs before the callback, so
        // the caller only ever sees the shortened report. Request arguments are not read.
        MsgLegionBattleResponse resp = Load<MsgLegionBattleResponse>();
        resp.ReplaceMissing();
        SetStartTurn(resp.Report);
        callback.Call(resp);
    }

    /// <summary>
    /// 투기장
    /// </summary>
    /// <param name="req"></param>
    /// <param name="callback">전투응답</param>
    /// <param name="errorCallback"></param>
    public override void AttackArena(MsgArenaBattleRequest req, Action<MsgArenaBattleResponse> callback, ErrorCallback errorCallback)
    {
        MsgArenaBattleResponse resp = Load<MsgArenaBattleResponse>();
        resp.ReplaceMissing();
        SetStartTurn(resp.Report);
        callback.Call(resp);
    }

    /// <summary>
    /// 필드 보스 전투 정보 획득과 완료
    /// </summary>
    /// <param name="fieldId"></param>
    /// <param name="callback">전투 정보 획득후 전투 완료 호출 응답</param>
    /// <param name="errorCallback"></param>
    public override void AttackExploreBossDone(string fieldId, Action<MsgLandBossdoneResponse> callback, ErrorCallback errorCallback)
    {
        MsgLandBossdoneResponse resp = Load<MsgLandBossdoneResponse>();
        resp.ReplaceMissing();
        SetStartTurn(resp.Report);
        callback.Call(resp);
    }
    /// <summary>
    /// 필드 드반 전투 정보 획득과 완료
    /// </summary>
    /// <param name="fieldId"></param>
    /// <param name="callback">전투 정보 획득후 전투 완료 호출 응답</param>
    /// <param name="errorCallback"></param>
    public override void AttackExploreDevanDone(string fieldId, Action<MsgLandInvaderdoneResponse> callback, ErrorCallback errorCallback)
    {
        MsgLandInvaderdoneResponse resp = Load<MsgLandInvaderdoneResponse>();
        resp.ReplaceMissing();
        SetStartTurn(resp.Report);
        callback.Call(resp);
    }

    public override void AttackRaid(MsgLegionRaidRequest req, Action<MsgLegionRaidResponse> callback, ErrorCallback errorCallback)
    {
        MsgLegionRaidResponse resp = Load<MsgLegionRaidResponse>();
        resp.ReplaceMissing();
        SetStartTurn(resp.Report);
        callback.Call(resp);
    }

    public override void GetBattleReplay(string linkId, Action<MsgBattleReport> callback, ErrorCallback errorCallback)
    {
        MsgReportReplaybattleResponse resp = Load<MsgReportReplaybattleResponse>();
        // Only the nested report is repaired, trimmed and passed on, not the wrapping response.
        resp.Battle_report.ReplaceMissing();
        SetStartTurn(resp.Battle_report);
        callback.Call(resp.Battle_report);
    }

    public override void AttackColosseumDone(Action<MsgColosseumBattledoneResponse> callback, ErrorCallback errorCallback)
    {
        MsgColosseumBattledoneResponse resp = Load<MsgColosseumBattledoneResponse>();
        // Unlike the methods above, ReplaceMissing is called on the nested report rather than on
        // the whole response; the same holds for the next three methods.
        resp.Report.ReplaceMissing();
        SetStartTurn(resp.Report);
        callback.Call(resp);
    }

    public override void AttackPortal(MsgPortalAttackRequest req, Action<MsgPortalAttackResponse> callback, ErrorCallback errorCallback)
    {
        MsgPortalAttackResponse resp = Load<MsgPortalAttackResponse>();
        resp.Report.ReplaceMissing();
        SetStartTurn(resp.Report);
        callback.Call(resp);
    }

    public override void AttackMissionQuestDone(Action<MsgMissionQuestbuildinginvaderdoneResponse> callback, ErrorCallback errorCallback)
    {
        MsgMissionQuestbuildinginvaderdoneResponse resp = Load<MsgMissionQuestbuildinginvaderdoneResponse>();
        resp.Report.ReplaceMissing();
        SetStartTurn(resp.Report);
        callback.Call(resp);
    }

    public override void RandomShipAttackDone(string fieldId, Action<MsgLandShipfightdoneResponse> callback, ErrorCallback errorCallback)
    {
        MsgLandShipfightdoneResponse resp = Load<MsgLandShipfightdoneResponse>();
        resp.Report.ReplaceMissing();
        SetStartTurn(resp.Report);
        callback.Call(resp);
    }

    /// <summary>
    /// Drops the first startTurn turns and clears the initial, dual, trap and wall infos, so
    /// playback begins mid-battle without that setup data.
    /// </summary>
    private void SetStartTurn(MsgBattleReport r)
    {
        // Applies only when 0 < startTurn < turn count. With 10 turns, startTurn 10 or 0 returns
        // at once, so at least one turn always remains after trimming.
        if (startTurn <= 0 || startTurn >= r.Battle_turn_infos.Count) return;

        r.Battle_initial_infos = null;
        // Example: startTurn 3 with 10 entries removes indices 0 to 2, leaving the 7 entries that
        // were at indices 3 to 9.
        r.Battle_turn_infos.RemoveRange(0, startTurn);
        r.Battle_dual_info = null;
        r.Battle_trap_info = null;
        r.Battle_wall_info = null;
    }

    public override void AttackDungeonBoss(MsgLandDungeonbossRequest req, Action<MsgLandDungeonbossResponse> callback, ErrorCallback errorCallback)
    {
        // Dungeon and world boss responses are repaired but not trimmed; SetStartTurn is not
        // called for them.
        MsgLandDungeonbossResponse resp = Load<MsgLandDungeonbossResponse>();
        resp.ReplaceMissing();
        callback.Call(resp);
    }

    public override void AttackDungeonDevan(MsgLandDungeoninvaderRequest req, Action<MsgLandDungeoninvaderResponse> callback, ErrorCallback errorCallback)
    {
        MsgLandDungeoninvaderResponse resp = Load<MsgLandDungeoninvaderResponse>();
        resp.ReplaceMissing();
        callback.Call(resp);
    }

    public override void AttackWorldBoss(string bossId, string partId, string tactics, List<string> heroIds, List<int> slots, Action<MsgWorldbossBattleResponse> callback, ErrorCallback errorCallback)
    {
        MsgWorldbossBattleResponse resp = Load<MsgWorldbossBattleResponse>();
        resp.ReplaceMissing();
        callback.Call(resp);
    }

    public override void GetWorldBossInfo(Action<MsgWorldbossInfoResponse> callback, ErrorCallback errorCallback = null)
    {
        // Not cached: the asset is deserialized again on each call, so every caller gets a
        // separate object. The same holds for the other uncached getters below.
        callback.Call(Load<MsgWorldbossInfoResponse>());
    }
    public override void GetWorldBossRanking(int rank, int pageSize, string rankingType, Action<MsgRankingWorldbossResponse> callback, ErrorCallback errorCallback = null)
    {
        callback.Call(Load<MsgRankingWorldbossResponse>());
    }

    public override List<MsgEpisode> GetEpisodes()
    {
        // Loaded by an explicit name because the type name would be "List`1", which is shared by
        // every list type.
        return Load<List<MsgEpisode>>("episodes");
    }

    public override void GetChaosCube(Action<MsgItemChaoscubeinfoResponse> callback, ErrorCallback errorCallback = null)
    {
        if (chaoscube == null)
        {
            chaoscube = Load<MsgItemChaoscubeinfoResponse>();
        }
        callback.Call(chaoscube);
    }

    public override void GetReports(Action<IList<MsgReport>> callback, ErrorCallback errorCallback = null)
    {
        if (reports == null)
        {
            reports = Load<MsgReportIndexResponse>();
        }
        // Only the Reports list of the cached response is passed on, so changes made to it persist
        // for later calls.
        callback.Call(reports.Reports);
    }

    public override void GetEnvoys(Action<MsgFriendExchangelistResponse> callback, ErrorCallback errorCallback = null)
    {
        if (envoyList == null)
        {
            envoyList = Load<MsgFriendExchangelistResponse>();
        }
        callback.Call(envoyList);
    }

    public override void GetGiftList(Action<MsgDepoboxListResponse> callback, ErrorCallback errorCallback = null)
    {
        callback.Call(Load<MsgDepoboxListResponse>());
    }

    public override void GetNoticeList(Action<List<MsgNotice>> callback, ErrorCallback errorCallback = null)
    {
        // Resolves to the asset named "List`1", the same name any other List<T> loaded by type
        // name would use.
        callback.Call(Load<List<MsgNotice>>());
    }
    

    #region QUEST
    public override void GetQuests(Action<MsgQuestListResponse> callback, ErrorCallback errorCallback = null)
    {
        callback.Call(Load<MsgQuestListResponse>());
    }
    public override MsgQuestListResponse GetCachedQuests()
    {
        // Despite the name, this reads the asset again each time instead of keeping a copy.
        return Load<MsgQuestListResponse>();
    }
    #endregion

    #region LEGION
    public override void GetMyLegion(Action<MsgLegionMylegionResponse> callback, ErrorCallback errorCallback = null)
    {
        callback.Call(Load<MsgLegionMylegionResponse>());
    }

    public override void GetMyLegionMembers(Action<MsgLegionMembersResponse> callback, ErrorCallback errorCallback = null)
    {
        callback.Call(Load<MsgLegionMembersResponse>());
    }

    public override void GetOppLegionMembers(string legionId, Action<MsgLegionMembersResponse> callback, ErrorCallback errorCallback = null)
    {
        // legionId is ignored, and because the asset is chosen by type, the opponent members are
        // the same data as GetMyLegionMembers returns.
        callback.Call(Load<MsgLegionMembersResponse>());
    }

    public override void RecommendLegion(Action<MsgLegionRecommendResponse> callback, ErrorCallback errorCallback = null)
    {
        callback.Call(Load<MsgLegionRecommendResponse>());
    }

    public override void RecommendLord(string lordName, Action<MsgAuthRecommenderResponse> callback, ErrorCallback errorCallback = null)
    {
        callback.Call(Load<MsgAuthRecommenderResponse>());
    }

    public override void SearchLegion(string keyword, Action<List<MsgLegion>> callback, ErrorCallback errorCallback = null)
    {
        MsgLegionSearchResponse res = Load<MsgLegionSearchResponse>();
        callback.Call(res.Legions);
    }
    public override void CreateLegion(MsgLegionCreateRequest req, Action<MsgLegionCreateResponse> callback, ErrorCallback errorCallback = null)
    {
        callback.Call(Load<MsgLegionCreateResponse>());
    }
    #endregion

    #region EXPLORE
    public override IDictionary<string, MsgParty> GetParties()
    {
        // Read from the asset named "Parties" rather than the generic type name.
        IDictionary<string, MsgParty> parties = Load<Dictionary<string, MsgParty>>("Parties");
        List<string> keys = new List<string>(parties.Keys);
        // Side effect: ExploreScene.fieldId is set to the first key in the dictionary's
        // enumeration order; an empty dictionary makes keys[0] throw ArgumentOutOfRangeException.
        ExploreScene.fieldId = keys[0];
        return parties;
    }

    public override void GetExploreFields(string areaId, Action<MsgLandAreaResponse> callback, ErrorCallback errorCallback = null)
    {
        // The requested areaId is ignored, and the static scene area is always set to ADELLAN
        // before the fields are loaded.
        ExploreMapScene.areaId = ExploreAreaId.ADELLAN.ToString();
        MsgLandAreaResponse res = Load<MsgLandAreaResponse>();
                
        callback.Call(res);
    }
    public override FieldData GetField(string fieldId)
    {
        // fieldId is ignored: the first field of the area response is always used, and a null load
        // gives a FieldData with both parts null.
        MsgLandAreaResponse res = Load<MsgLandAreaResponse>();
        if (res != null)
        {
            return new FieldData(res.Fields[0],null);
        }
        else
        {
            return new FieldData(null, null);
        }
    }
    public override void GetExploreSpawns(string fieldId, Action<IList<MsgSpawn>> callback, ErrorCallback errorCallback = null)
    {
        callback.Call(Load<MsgLandSpawnsResponse>().Spawns);
    }
    public override void EnterExploreMap(string mode, Action<MsgLandIndex2Response> callback, ErrorCallback errorCallback = null)
    {
        callback.Call(Load<MsgLandIndex2Response>());
    }
    #endregion

    public override void GetPrison(Action<MsgPrisonListResponse> callback, ErrorCallback errorCallback = null)
    {
        callback.Call(Load<MsgPrisonListResponse>());
    }

    #region RANKING
    public override void GetLegionRank(int rank, int pageSize, Action<IList<MsgLegion>> callback, ErrorCallback errorCallback = null)
    {
        callback.Call(Load<MsgRankingLegionResponse>().Legions);
    }

    public override void GetLordRank(int rank, int league, int pageSize, Action<MsgRankingLordResponse> callback, ErrorCallback errorCallback = null)
    {
        callback.Call(Load<MsgRankingLordResponse>());
    }
    #endregion
    public override void GetRaidInfo(Action<MsgLegionRaidinfoResponse> callback, ErrorCallback errorCallback = null)
    {
        callback.Call(Load<MsgLegionRaidinfoResponse>());
    }

    public override void GetResearch(ResearchType type, Action<List<MsgResearch>> callback, ErrorCallback errorCallback = null)
    {
        MsgResearchIndexResponse res = Load<MsgResearchIndexResponse>();
        callback.Call(res.Researches);
    }

    public override void GetMissions(Action<MsgMissionIndexResponse> callback, ErrorCallback errorCallback = null)
    {
        callback.Call(Load<MsgMissionIndexResponse>());
    }

    public override MsgBuilding GetBuilding( BuildingId b )
    {
        // The whole map is deserialized on every call from the asset named "Dictionary`2" just to
        // look up one building; a null map returns null.
        Dictionary<BuildingId,MsgBuilding> map = Load<Dictionary<BuildingId, MsgBuilding>>();
        if (map != null)
        {
            return map.Get(b);
        }
        return null;
    }

    public override void GetArenaInfo(Action<MsgArena> callback, ErrorCallback errorCallback = null)
    {
        callback.Call(Load<MsgArenaIndexResponse>().Arena);
    }

    #region LEGION
    public override void GetLegion(Action<MsgLegionIndexResponse> callback, ErrorCallback errorCallback = null)
    {
        callback.Call(Load<MsgLegionIndexResponse>());
    }
    public override void SearchFriend(string userId, Action<List<MsgLegionMember>> callback, ErrorCallback errorCallback = null)
    {
        callback.Call(Load<MsgFriendSearchResponse>().Members);
    }

    public override void GetFriendList(List<string> facebookIds, Action<MsgFriendList2Response> callback, ErrorCallback errorCallback = null)
    {
        callback.Call(Load<MsgFriendList2Response>());
    }
    #endregion

    public override void GetTasks(Action<TaskMap> callback, ErrorCallback errorCallback = null)
    {
        // Hands out the shared, initially empty TaskMap, and invokes the delegate directly rather
        // than through Call.
        callback(taskMap);
    }

    public override bool CheckResourceEnough(int needRes, NavigatorCondiType resType, string hero_id = null)
    {
        // Every resource check passes, so the caller's flow never stops for lack of resources.
        return true;
    }

    public override ChatHistory GetChatHistory()
    {
        // Returns the one history object created with this instance, empty unless callers add to
        // it.
        return chat;
    }
}
