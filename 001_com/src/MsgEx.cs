/*
 * Extension helpers over network messages: lookups by id in response lists, enum parsing of type
 * and status strings, and in-place edits of friend, legion member, episode and push-setting lists.
 * Two results are kept in static fields that all callers share. The party membership set is
 * rebuilt whenever a different party object is passed in. The unit map is built once from the
 * first setting passed in.
 */
using System.Collections.Generic;
using valvanor.util;
using com.evlalix.network;
using valvanor.log;
using valvanor;

public static class MsgEx
{
    /// <summary>
    /// The party whose Hero_ids were last loaded into partyMember; IsPartyMember compares against
    /// it by reference.
    /// </summary>
    static MsgParty party;
    /// <summary>
    /// Hero ids of the cached party, held in a set so each membership check is a single lookup.
    /// </summary>
    static HashSet<string> partyMember;
    /// <summary>
    /// Linear search that returns the first mission with the given id, or null when none matches.
    /// </summary>
    public static MsgMission GetMission(this MsgMissionIndexResponse res, string missionId)
    {
        foreach (MsgMission m in res.Missions)
        {
            if (m.Id == missionId)
            {
                return m;
            }
        }
        return null;
    }

    public static MsgSaloonMission GetMission(this MsgSaloonIndexResponse res, string missionId)
    {
        foreach (MsgSaloonMission m in res.Missions)
        {
            if (m.Id == missionId)
            {
                return m;
            }
        }
        return null;
    }
    public static TaskType GetId(this MsgTask task)
    {
        return EnumClass<TaskType>.Parse(task.Type_task);
    }
    public static BuildingId GetId(this MsgBuilding b)
    {
        return EnumClass<BuildingId>.Parse(b.Type_building);
    }
    /// <summary>
    /// Research tasks are named by putting RESEARCH_ in front of the research type, so research
    /// type X parses as TaskType RESEARCH_X.
    /// </summary>
    public static TaskType GetTaskType(this MsgResearch research)
    {
        return EnumClass<TaskType>.Parse("RESEARCH_" + research.Type_research);
    }
    public static com.evlalix.network.ResearchType GetResearchType(this MsgResearch research)
    {
        return EnumClass<com.evlalix.network.ResearchType>.Parse(research.Type_research);
    }
    /// <summary>
    /// Matches on the prisoner's hero id and skips prisoners that have no hero; null when none
    /// matches.
    /// </summary>
    public static MsgPrisoner GetPrisoner(this MsgPrisonListResponse res, string prisonerId)
    {
        foreach (MsgPrisoner prisoner in res.Prisoners)
        {
            if (prisoner.Hero != null && prisoner.Hero.Id == prisonerId)
            {
                return prisoner;
            }
        }
        return null;
    }
    public static MissionStatus GetStatus(this MsgMissionIndexResponse res)
    {
        return StringEx.ParseEnum<MissionStatus>(res.Status_mission);
    }
    public static MissionStatus GetStatus(this MsgSaloonIndexResponse res)
    {
        return StringEx.ParseEnum<MissionStatus>(res.Status_saloon);
    }
    /// <summary>
    /// Writes the status back as text, the reverse of GetStatus for the same response.
    /// </summary>
    public static void SetStatus(this MsgMissionIndexResponse res, MissionStatus status)
    {
        res.Status_mission = status.ToText();
    }
    public static TaskType GetTaskType(this MsgTask task)
    {
        return EnumClass<TaskType>.Parse(task.Type_task);
    }
    public static HeroGrade GetCardGrade(this MsgVisitor visitor)
    {
        return HeroGrade.ParseEx(visitor.Type_card_grade_max);
    }
    /// <summary>
    /// Reads the visitor's local timer. A finished timer means NotVisiting, more than
    /// 315360000000000 ticks left means Stay, and any other time left means Visiting.
    /// </summary>
    public static VisitorStatus GetStatus(this MsgVisitor visitor)
    {
        TimerData state = LocalTime.GetTimer(visitor);
        if (state.IsOver())
        {
            return VisitorStatus.NotVisiting;
        }
        else if (state.GetTimeLeftTick() > 315360000000000L)
        {
            return VisitorStatus.Stay;
        }
        else
        {
            return VisitorStatus.Visiting;
        }

    }
    public static RaidStatus GetStatus(this MsgLegionRaidinfoResponse raid)
    {
        return StringEx.ParseEnum<RaidStatus>(raid.Status_raid);
    }
    /// <summary>
    /// The set is rebuilt only when a different party object arrives. Changes to the same object's
    /// Hero_ids after the first call are not seen until another party is checked.
    /// </summary>
    public static bool IsPartyMember(this MsgParty party, MsgHero h)
    {
        if (MsgEx.party != party)
        {
            MsgEx.party = party;
            MsgEx.partyMember = new HashSet<string>(party.Hero_ids);
        }
        return partyMember.Contains(h.Id);
    }
    public static HeroStatType GetStatType(this MsgMission mission)
    {
        return EnumClass<HeroStatType>.Parse(mission.Type_stat);
    }
    public static HeroStatType GetStatType(this MsgSaloonMission mission)
    {
        return EnumClass<HeroStatType>.Parse(mission.Type_stat);
    }
    public static PickType GetPickType(this MsgPick p)
    {
        return StringEx.ParseEnum<PickType>(p.Type_pick);
    }

    // replace specific element in list
    public static void Update(this List<MsgFriend> list, MsgFriend friend)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (friend.Member.Id == list[i].Member.Id)
            {
                list[i] = friend;
                return;
            }
        }
    }
    /// <summary>
    /// Removes only the first friend with that member id. Returning right after the removal stops
    /// the foreach before it continues over the changed list.
    /// </summary>
    public static void Remove(this List<MsgFriend> list, string friendId)
    {
        foreach (MsgFriend f in list)
        {
            if (f.Member.Id == friendId)
            {
                list.Remove(f);
                return;
            }
        }
    }
    /// <summary>
    /// Same effect as Update; an empty list simply returns early.
    /// </summary>
    public static void Replace(this List<MsgFriend> list, MsgFriend replace)
    {
        if (list.IsEmpty())
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].Member.Id == replace.Member.Id)
            {
                list[i] = replace;
                return;
            }
        }
    }
    /// <summary>
    /// Same first-match removal as for friends, matched on the legion member's own id.
    /// </summary>
    public static void Remove(this List<MsgLegionMember> list, string friendId)
    {
        foreach (MsgLegionMember f in list)
        {
            if (f.Id == friendId)
            {
                list.Remove(f);
                return;
            }
        }
    }

    /// <summary>
    /// A null list gives null; null entries are skipped, and the first episode with the id is
    /// returned.
    /// </summary>
    public static MsgEpisode Get(this List<MsgEpisode> list, string id)
    {
        if (list == null) return null;
        return list.Find((MsgEpisode e) => e != null && e.Id == id);
    }
    /// <summary>
    /// Returns the episode's Save_data, or null when no episode has that key.
    /// </summary>
    public static string GetTag(this List<MsgEpisode> episodes, string key)
    {
        MsgEpisode episode = episodes.Get(key);
        return episode != null ? episode.Save_data : null;
    }
    /// <summary>
    /// Does nothing when no episode has the key; no episode is created.
    /// </summary>
    public static void SetTag(this List<MsgEpisode> episodes, string key, string val)
    {
        MsgEpisode episode = episodes.Get(key);
        if (episode != null)
        {
            episode.Save_data = val;
        }
    }
    /// <summary>
    /// Null when either the episode or the chapter is missing.
    /// </summary>
    public static MsgChapter GetChapter(this List<MsgEpisode> episodes, string episodeId, string chapterId)
    {
        var episode = episodes.Get(episodeId);
        if (episode != null)
        {
            foreach (var chapter in episode.Chapters)
            {
                if (chapter.Id == chapterId)
                    return chapter;
            }
        }
        return null;
    }
    /// <summary>
    /// Returns the first chapter marked opened, in list order, taken from the tutorial episode
    /// unless another id is given.
    /// </summary>
    public static MsgChapter GetOpenChapter(this List<MsgEpisode> episodes, string episodeId = "tutorial")
    {
        var episode = episodes.Get(episodeId);
        if (episode != null)
        {
            foreach (var chapter in episode.Chapters)
            {
                if (chapter.Is_opened)
                    return chapter;
            }
        }
        return null;
    }
    public static MsgUnit GetUnit(this List<MsgUnit> units, string unitId)
    {
        return units.Find(delegate (MsgUnit u) { return u.Unit_id == unitId; });
    }

    /// <summary>
    /// Returns the amount of the first tactic of that type, or 0 when the lord has none.
    /// </summary>
    public static int GetTacticCount(this MsgLord lord, string type)
    {
        foreach (MsgTacticBooster tactic in lord.Tactics)
        {
            if (tactic.Type_tactic == type) return tactic.Amount;
        }
        return 0;
    }
    /// <summary>
    /// Units by id, filled from the first setting passed to GetUnitInfo and reused on later calls
    /// even when they pass a different setting. A later unit with the same id overwrites an earlier
    /// one.
    /// </summary>
    private static Dictionary<string, MsgUnit> unitInfoMap;
    public static MsgUnit GetUnitInfo(this MsgSetting setting, string type)
    {
        if (unitInfoMap == null)
        {
            unitInfoMap = new Dictionary<string, MsgUnit>();
            foreach (MsgUnit unit in setting.World_units)
            {
                unitInfoMap[unit.Unit_id] = unit;
            }
        }
        return unitInfoMap.Get(type);
    }
    /// <summary>
    /// Returns the value of the first setting of that type; an unknown type reads as disabled.
    /// </summary>
    public static bool IsPushEnabled(this List<MsgPushSetting> setting, string type)
    {
        foreach (MsgPushSetting p in setting)
        {
            if (p.Type_setting == type) return p.Value;
        }
        return false;
    }
    /// <summary>
    /// Updates the first matching setting. An unknown type is reported through Assert.Fail, and
    /// nothing is added.
    /// </summary>
    public static void SetEnabled(this List<MsgPushSetting> setting, string type, bool enabled)
    {
        foreach (MsgPushSetting p in setting)
        {
            if (p.Type_setting == type)
            {
                p.Value = enabled;
                return;
            }
        }
        valvanor.log.Assert.Fail(null, "No push setting {0}", type);
    }

}
