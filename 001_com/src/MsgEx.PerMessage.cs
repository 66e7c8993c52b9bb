/*
 * Extension methods over server message types. MsgLordEx converts the lord's server countdowns to
 * local time, then advances morale and action points on the client between replies and builds the
 * timers that show them, with an active booster raising the gain per step. The other classes pick
 * quest lists by type or id, sum world boss hit points over parts and heroes, look up spawn
 * rewards, compare unit types and convert report and reward times. Refresh periods come from the
 * setting returned by Net.Instance.GetSetting(), so most of these methods need that setting
 * loaded.
 */
using System;
using System.Collections.Generic;
using valvanor.log;

public static class MsgLordEx {
  /// <summary>
  /// Each countdown is rewritten in place through LocalTime.TimeLeftToLocalTime. Optional fields
  /// are converted only when __isset marks them as sent, while Morale_cool, Legion_move_cool and
  /// Peace_expires_in are always converted.
  /// </summary>
  public static void ToLocalTime(this MsgLord lord) {
    if (lord == null)
      return;
    lord.Morale_cool = LocalTime.TimeLeftToLocalTime(lord.Morale_cool);
    if (lord.__isset.action_point_recovers_in)
      lord.Action_point_recovers_in = LocalTime.TimeLeftToLocalTime(lord.Action_point_recovers_in);
    if (lord.__isset.next_turn_in)
      lord.Next_turn_in = LocalTime.TimeLeftToLocalTime(lord.Next_turn_in);
    if (lord.__isset.next_legion_matching_starts_in)
      lord.Next_legion_matching_starts_in = LocalTime.TimeLeftToLocalTime(lord.Next_legion_matching_starts_in);
    if (lord.__isset.next_ranking_starts_in)
      lord.Next_ranking_starts_in = LocalTime.TimeLeftToLocalTime(lord.Next_ranking_starts_in);
    // 본부 이동 제한 시간
    lord.Legion_move_cool = LocalTime.TimeLeftToLocalTime(lord.Legion_move_cool);
    lord.Peace_expires_in = LocalTime.TimeLeftToLocalTime(lord.Peace_expires_in);
    // Boosters may be null and is skipped then; the other fields here are checked only through
    // __isset, not for null.
    if (lord.Boosters != null)
      lord.Boosters.ForEach(b => LocalTime.ToLocalTime(b));
    LocalTime.ToLocalTime(lord.Alert);
    if (lord.__isset.next_season_starts_in)
      lord.Next_season_starts_in = LocalTime.TimeLeftToLocalTime(lord.Next_season_starts_in);
    
  }
    
  /// <summary>
  /// IncreaseMorale does nothing without the setting, when morale is already at Morale_max, or when
  /// less than no time has passed since Morale_cool.
  /// </summary>
  public static void IncreaseMorale(this MsgLord lord) {
    if (lord == null || com.evlalix.network.Net.Instance == null || com.evlalix.network.Net.Instance.GetSetting() == null)
      return;
    if (lord.Morale >= lord.Morale_max)
      return;
    //  마지막으로 도전력을 측정한 시간부터 현재까지의 차이를 구해서
    int mPassedTime = LocalTime.LocalTimeToTimePassed(lord.Morale_cool);
    if (mPassedTime < 0)
      return;

    // 충전 시간으로 나누어서 도전력 충전 증가량을 구한다
    int mMoraleStep = 1 + (mPassedTime / com.evlalix.network.Net.Instance.GetSetting().Morale_refresh);
    // 도전력을 충전시킨다
    int inc = GetMoraleIncrease(lord);
    // 기존 값에 추가한다
    lord.Morale = Math.Min(lord.Morale + mMoraleStep * inc, lord.Morale_max);
    // 쿨타임 타이머를 다시 셋팅해 준다
    if (lord.Morale >= lord.Morale_max) {
      // When morale reaches the cap, Morale_cool is set to -1 instead of being moved forward.
      lord.Morale_cool = -1;
    } else {
      // Moving the timer forward by whole periods only (900 in the example) keeps the unused part
      // of the current period, so the next step still falls due on time.
      lord.Morale_cool += com.evlalix.network.Net.Instance.GetSetting().Morale_refresh * mMoraleStep;
    }
  }

  /// <summary>
  /// Works the same way as IncreaseMorale, driven by Action_point_recovers_in, Ap_refresh_time and
  /// GetApIncrease. For example, with a refresh of 600, a step of 1 and a gain of 5, action points
  /// rise by 5 and the timer moves forward by 600.
  /// </summary>
  public static void IncreaseAp(this MsgLord lord) {
    if (lord == null || com.evlalix.network.Net.Instance == null)
      return;
    if (lord.Action_point >= lord.Action_point_max)
      return;
    //  마지막으로 행동력을 측정한 시간부터 현재까지의 차이를 구해서
    int mPassedTime = LocalTime.LocalTimeToTimePassed(lord.Action_point_recovers_in);
    if (mPassedTime < 0)
      return;

    // 충전 시간으로 나누어서 행동력 충전 증가량을 구한다
    int mApStep = 1 + (mPassedTime / com.evlalix.network.Net.Instance.GetSetting().Ap_refresh_time);
    // 행동력을 충전시킨다
    int inc = GetApIncrease(lord);
    // 기존 값에 추가한다
    lord.Action_point = Math.Min(lord.Action_point + (mApStep * inc), lord.Action_point_max);
    // 쿨타임 타이머를 다시 셋팅해 준다
    if (lord.Action_point >= lord.Action_point_max) {
      lord.Action_point_recovers_in = -1;
    } else
      lord.Action_point_recovers_in += com.evlalix.network.Net.Instance.GetSetting().Ap_refresh_time * mApStep;
  }

  // Legion
  public static TimerData GetLegionMatchingTimer(this MsgLord lord) {
    // Pairs the full cycle length from the setting with the converted countdown, as GetMoraleTimer
    // and GetAPTimer do with their refresh periods.
    return new TimerData(com.evlalix.network.Net.Instance.GetSetting().Guild_matching_cycle, lord.Next_legion_matching_starts_in);
  }

  // Morale 
  public static TimerData GetMoraleTimer(this MsgLord lord) {
    return new TimerData(com.evlalix.network.Net.Instance.GetSetting().Morale_refresh, lord.Morale_cool);
  }

  /// <summary>
  /// Estimates the time until morale is full. Without an active booster it is diff * refresh. With
  /// one, each step inside the booster's remaining life gives GetMoraleIncrease points; any
  /// remaining points cost one refresh each.
  /// </summary>
  public static TimerData GetMoraleFullTimer(this MsgLord lord) {
    int refresh = com.evlalix.network.Net.Instance.GetSetting().Morale_refresh;
    int diff = (lord.Morale_max - lord.Morale);
    int time = diff * refresh;
    MsgBooster booster = lord.GetNowBooster("MORALE_BOOST");
    if (booster != null && !booster.IsExpired()) {
      // Example: with a refresh of 300, gain 2 and Expires_in 1500, the boosted steps give
      // 1500/300*2 = 10 points. For diff 10 that is enough, so time = 5 * 300; for diff 14, time =
      // 1500 + 4 * 300 = 2700.
      if (booster.Expires_in / refresh * lord.GetMoraleIncrease() >= diff) {
        time = (diff / lord.GetMoraleIncrease() + ((diff % lord.GetMoraleIncrease() > 0) ? 1 : 0)) * refresh;
      } else {
        time = booster.Expires_in / refresh * refresh;
        int remainder = diff - (booster.Expires_in / refresh * lord.GetMoraleIncrease());
        time += remainder * refresh;
      }
    }
    // The remaining seconds are turned into local time the same way as the message countdowns.
    return new TimerData(LocalTime.TimeLeftToLocalTime(time));
  }

  // Peace
  public static TimerData GetPeaceTimer(this MsgLord lord) {
    return new TimerData(lord.Peace_expires_in);
  }

  // Legion(이동 제한) 
  public static TimerData GetLegionMoveTimer(this MsgLord lord) {
    return new TimerData(lord.Legion_move_cool);
  }

  // Action Point
  public static TimerData GetAPTimer(this MsgLord lord) {
    return new TimerData(com.evlalix.network.Net.Instance.GetSetting().Ap_refresh_time, lord.Action_point_recovers_in);
  }

  /// <summary>
  /// Uses the same estimate as GetMoraleFullTimer for action points. Points beyond the booster's
  /// life cost one refresh per missing point (remainder * refresh).
  /// </summary>
  public static TimerData GetApFullTimer(this MsgLord lord) {
    int refresh = com.evlalix.network.Net.Instance.GetSetting().Ap_refresh_time;
    int diff = lord.Action_point_max - lord.Action_point;
    int time = diff * refresh;
    MsgBooster booster = lord.GetNowBooster("AP_BOOST");
    if (booster != null && !booster.IsExpired()) {
      if (booster.Expires_in / refresh * lord.GetApIncrease() >= diff) {
        time = (diff / lord.GetApIncrease() + ((diff % lord.GetApIncrease() > 0) ? 1 : 0)) * refresh;
      } else {
        time = booster.Expires_in / refresh * refresh;
        int remainder = diff - (booster.Expires_in / refresh * lord.GetApIncrease());
        time += remainder * refresh;
      }
    }
    return new TimerData(LocalTime.TimeLeftToLocalTime(time));
  }

  public static TimerData GetRankingTimer(this MsgLord lord) {
    return new TimerData(lord.Next_ranking_starts_in);
  }
    
  /// <summary>
  /// Returns the first non-null, unexpired booster whose Type_booster equals checkType. It returns
  /// null when Boosters is null or nothing matches.
  /// </summary>
  public static MsgBooster GetNowBooster(this MsgLord lord, string checkType) {
    if (lord.Boosters != null) {
      foreach (MsgBooster booster in lord.Boosters) {
        if (booster != null && booster.Type_booster == checkType && !booster.IsExpired())
          return booster;
      }
    }
    return null;
  }
    
  /// <summary>
  /// The gain per step is Ap_refresh_amount from the setting, passed through GetBoosted of an
  /// active AP_BOOST booster if one exists. A null lord gives 0.
  /// </summary>
  public static int GetApIncrease(this MsgLord lord) {
    if (lord == null)
      return 0;
    int ap = com.evlalix.network.Net.Instance.GetSetting().Ap_refresh_amount;
    MsgBooster booster = lord.GetNowBooster("AP_BOOST");
    if (booster != null)
      return booster.GetBoosted(ap);
    else
      return ap;
  }

  public static int GetMoraleIncrease(this MsgLord lord) {
    if (lord == null)
      return 0;
    // The base morale gain is fixed at 1 per step and is changed only by an active MORALE_BOOST
    // booster.
    int ap = 1;
    MsgBooster booster = lord.GetNowBooster("MORALE_BOOST");
    if (booster != null)
      return booster.GetBoosted(ap);
    else
      return ap;
  }
}

public static class MsgPickEx {
  public static CostType GetCostType(this MsgPick pick) {
    return pick.Type_cost.ParseEnum<CostType>();
  }
}

public static class MsgPickResultEx {
  public static MsgHero GetHero(this MsgPickResult pick) {
    // A merged hero is returned in preference to the picked hero when one is present.
    if (pick.Merged_hero != null)
      return pick.Merged_hero;
    else
      return pick.Picked_hero;
  }
}

public static class MsgQuestListResponseEx {
  private static bool Contains(List<MsgQuest> list, string questId) {
    // IsNotEmpty guards the search, so an empty list matches nothing.
    return list.IsNotEmpty() && list.Find(q => q.Quest_id == questId) != null;
  }

  /// <summary>
  /// Lists are checked in the order events, daily, general, colosseum, so an id held by several
  /// lists takes the first match. An id found in none of them is treated as Mission.
  /// </summary>
  public static QuestType GetQuestType(this MsgQuestListResponse res, string questId) {
    if (Contains(res.Events, questId))
      return QuestType.TimeLimited;
    if (Contains(res.Daily_fixed_quests, questId))
      return QuestType.Daily;
    if (Contains(res.Quests, questId))
      return QuestType.General;
    if (Contains(res.Daily_colosseum_fixed_quests, questId))
      return QuestType.Colosseum;
    return QuestType.Mission;
  }

  /// <summary>
  /// A null response counts as having no completed quests; otherwise the four lists must be
  /// non-null. Besides completed quests, a mission quest whose status is FINISHED also counts.
  /// </summary>
  public static bool HasCompletedQuests(this MsgQuestListResponse res) {
    if (res == null)
      return false;
    foreach (MsgQuest q in res.Quests) {
      if (q.Is_completed)
        return true;
    }
    foreach (MsgQuest q in res.Daily_fixed_quests) {
      if (q.Is_completed)
        return true;
    }
    foreach (MsgQuest q in res.Events) {
      if (q.Is_completed)
        return true;
    }
    foreach (MsgQuest q in res.Daily_colosseum_fixed_quests) {
      if (q.Is_completed)
        return true;
    }
    if (res.Mission_quest != null && res.Mission_quest.Mission_quest_simple.Type_status == "FINISHED")
      return true;
    return false;
  }

  /// <summary>
  /// Replaces the list held for the given type. Mission has no list here, so it goes to
  /// Assert.Fail.
  /// </summary>
  public static void UpdateQuest(this MsgQuestListResponse res, QuestType type, List<MsgQuest> quests) {
    if (type == QuestType.General)
      res.Quests = quests;
    else if (type == QuestType.TimeLimited)
      res.Events = quests;
    else if (type == QuestType.Daily)
      res.Daily_fixed_quests = quests;
    else if (type == QuestType.Colosseum)
      res.Daily_colosseum_fixed_quests = quests;
    else
      Assert.Fail(null, type.ToString());
  }

  // get quests for the given type
  public static List<MsgQuest> GetQuests(this MsgQuestListResponse res, QuestType type) {
    // Returns a new list holding the same quest objects, so adding or removing entries leaves the
    // response unchanged. Mission gives null.
    if (type == QuestType.TimeLimited) {
      return new List<MsgQuest>(res.Events);
    } else if (type == QuestType.Daily) {
      return new List<MsgQuest>(res.Daily_fixed_quests);
    } else if (type == QuestType.General)
      return new List<MsgQuest>(res.Quests);
    else if (type == QuestType.Colosseum)
      return new List<MsgQuest>(res.Daily_colosseum_fixed_quests);
    return null;

  }

  /// <summary>
  /// Return the main quest among the general quests. 
  /// </summary>
  public static MsgQuest GetMainQuest(this MsgQuestListResponse res) {
    if (res.Quests != null) {
      // The main quest is the first general quest whose id contains "M"; if there is none, the
      // result is null.
      MsgQuest quest = res.Quests.Find(q => q.Quest_id.Contains("M"));
      return quest;
    }
    return null;
  }

  /// <summary>
  /// Get general quest info by questID 
  /// </summary>
  public static MsgQuest GetQuest(this MsgQuestListResponse res, string questId) {
    // Searches the general, event, daily and colosseum lists in that order, skipping null lists,
    // and stops at the first match.
    MsgQuest quest = null;
    if (res.Quests != null) {
      quest = res.Quests.Find(q => q.Quest_id == questId);
    }
    if (quest == null && res.Events != null) {
      quest = res.Events.Find(q => q.Quest_id == questId);
    }
    if (quest == null && res.Daily_fixed_quests != null) {
      quest = res.Daily_fixed_quests.Find(q => q.Quest_id == questId);
    }
    if (quest == null && res.Daily_colosseum_fixed_quests != null) {
      quest = res.Daily_colosseum_fixed_quests.Find(q => q.Quest_id == questId);
    }
    return quest;
  }
 
  public static TimerData GetDailyTimer(this MsgQuestListResponse q) {
    // The first value is Daily_fixed_expires_in minus Daily_fixed_started_ago; for example, 5000
    // and 1000 give 4000.
    return new TimerData(q.Daily_fixed_expires_in-q.Daily_fixed_started_ago, q.Daily_fixed_expires_in);
  }
}

public static class MsgReportEx {
  public static BattlePartyType GetBattleType(this MsgReport r) {
    return r.Type_party.ParseEnum<BattlePartyType>();
  }

  public static void ToLocalTime(this MsgReport report) {
    if (report == null)
      return;
    // Created_at is a server timestamp, not a countdown, so it goes through ServerToLocalTime.
    report.Created_at = LocalTime.ServerToLocalTime(report.Created_at);
  }
}

public static class MsgRewardGainEx {
  /// <summary>
  /// Only the pick result and the equipment are converted, each only when present.
  /// </summary>
  public static void ToLocalTime(this MsgRewardGain reward) {
    if (reward == null)
      return;
    if (reward.Pick_result != null)
      reward.Pick_result.ToLocalTime();
    if (reward.Equip != null)
      reward.Equip.ToLocalTime();
  }
}

// Hero Matching (지배영웅)
public static class MsgSettingEx {
  public static MsgHeroVillain GetHeroVillain(this MsgSetting s, int grade) {
    // Returns the first villain entry with a matching Grade, or null; Hero_villains must be
    // non-null.
    foreach (MsgHeroVillain h in s.Hero_villains) {
      if (h.Grade == grade)
        return h;
    }
    return null;
  }
}

public static class MsgSpawnEx {
  public static MsgSpawnReward GetReward(this MsgSpawn s, string rewardType, bool premium) {
    // When premium is true the match is on Type_reward, otherwise on Type_reward_premium.
    return s.Rewards.Find(r => (premium ? r.Type_reward : r.Type_reward_premium) == rewardType);
  }

  public static bool IsDevanSpawn(this MsgSpawn s) {
    // True only for the five location codes listed here.
    return s.Type_location == "1902" || s.Type_location == "1904" || s.Type_location == "1903" || s.Type_location == "1905" || s.Type_location == "1901";
  }

  public static int GetDevelop(this MsgSpawn s) {
    // Adds up Develop over every reward; no rewards gives 0.
    int total = 0;
    foreach (MsgSpawnReward r in s.Rewards) {
      total += r.Develop;
    }
    return total;
  }
}

public static class MsgUnitEx {
  /// <summary>
  /// A null attacker gives false; the defender must be non-null.
  /// </summary>
  public static bool IsEffective(this MsgUnit attack, MsgUnit defense) {
    if(attack == null)
      return false;
    return IsEffective(attack.Type_unit, defense.Type_unit);
  }

  public static bool IsEffective(this MsgUnitSimple attack, MsgUnitSimple defense) {
    if(attack == null)
      return false;
    return IsEffective(attack.Type_unit, defense.Type_unit);
  }

  public static bool IsEffective(string attack, string defense) {
    if(attack == null)
      return false;
    // The advantages form a cycle: MELEE beats RANGE, RANGE beats MAGE and MAGE beats MELEE. Any
    // other attack type never has the advantage.
    if(attack == "MELEE")
      return defense == "RANGE";
    if(attack == "RANGE")
      return defense == "MAGE";
    if(attack == "MAGE")
      return defense == "MELEE";
    return false;
  }
}

public static class MsgWorldBossEx {
  public static void ToLocalTime(this MsgWorldBoss wb) {
    // Converts the boss countdown, then every hero in every part; Parts and each part's Heroes
    // must be non-null.
    wb.Expires_in = LocalTime.TimeLeftToLocalTime(wb.Expires_in);
    wb.Parts.ForEach(p => {
      p.Heroes.ForEach(h => {
        h.ToLocalTime();
      });
    });
  }

  public static TimerData GetLifeTimer(this MsgWorldBoss w) {
    return new TimerData(w.Life_time, w.Expires_in);
  }
  
  public static long GetHp(this MsgWorldBoss w) {
    // Boss HP is the sum over parts of their heroes' Hp, added up as long.
    long hp = 0;
    foreach(MsgWorldBossPart p in w.Parts) {
      hp += p.GetHp();
    }
    return hp;
  }
    
  public static long GetMaxHp(this MsgWorldBoss w) {
    long hp = 0;
    foreach(MsgWorldBossPart p in w.Parts) {
      hp += p.GetMaxHp();
    }
    return hp;
  }
}

public static class MsgWorldBossInfoResponseEx {
  public static TimerData GetCoolTimer(this MsgWorldbossInfoResponse w) {
    // Pairs Cool_time_max with Cool_time, which WorldBossInfoRequest converts to local time.
    return new TimerData(w.Cool_time_max, w.Cool_time);
  }
}

public static class MsgWorldBossPartEx {
  public static long GetHp(this MsgWorldBossPart p) {
    long hp = 0;
    foreach(MsgHero h in p.Heroes) {
      hp += h.Hp;
    }
    return hp;
  }

  public static long GetMaxHp(this MsgWorldBossPart p) {
    long hp = 0;
    foreach(MsgHero h in p.Heroes) {
      hp += h.Hp_max;
    }
    return hp;
  }
}

public static class MsgWorldbossBattleResponseEx {
  public static void ReplaceMissing(this MsgWorldbossBattleResponse report) {
    // Replaces missing card ids in the battle report, on the lord and on each hero through
    // ReplaceMissingHero; Lord and Heroes must be non-null.
    report.Battle_report.ReplaceMissing();
    report.Lord.Card_id = MsgBattleReportEx.ReplaceMissingHero(report.Lord.Card_id);
    foreach(var h in report.Heroes) {
      h.Card_id = MsgBattleReportEx.ReplaceMissingHero(h.Card_id);
    }
  }
}
