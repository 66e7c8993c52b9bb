/*
 * Keeps a player's heroes in three id-keyed dictionaries: the player's own heroes, comrade heroes
 * and rescue heroes. Lookups by id try own, then comrade, then rescue, while counting,
 * enumeration, type searches and troop totals look only at own heroes. Server updates enter
 * through the UpdateHeroes overloads, which overwrite entries by id and, for own heroes, compare
 * old and new stats through SendLog to emit action logs. An invalid flag is set by Invalidate and
 * cleared only by the constructor.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using valvanor.log;
using com.evlalix.network;

[System.Serializable]
public class HeroMap : IEnumerable<MsgHero>
{
  private bool bInvalidate;
  private Dictionary<string, MsgHero> myMap = new Dictionary<string, MsgHero>();
  private Dictionary<string, MsgHero> comradeMap = new Dictionary<string, MsgHero>();
  private Dictionary<string, MsgHero> rescueMap = new Dictionary<string, MsgHero>();

  /// <summary>
  /// Own heroes are loaded before the comrade and rescue maps are filled, so at that point the
  /// comrade and rescue checks in UpdateHeroes see empty maps, and each listed hero that passes
  /// IsMyHeroName goes into the own map.
  /// </summary>
  public HeroMap(List<MsgHero> myList, List<MsgHero> comradeList, List<MsgHero> rescueList, string lordName) {
    UpdateHeroes(myList, lordName);
    if (comradeList != null) {
      comradeList.ForEach(c => AddComradeHero(c));
    }
    if (rescueList != null) {
      UpdateRescueHeroes(rescueList);
    }
    bInvalidate = false;
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return myMap.Values.GetEnumerator();
  }

  public MsgHero GetHero(string heroId) {
    if (heroId.IsEmpty()) {
      return null;
    }
    MsgHero hero = myMap.Get(heroId);
    if (hero == null) {
      hero = comradeMap.Get(heroId);
    }
    if (hero == null) {
      hero = rescueMap.Get(heroId);
    }
    return hero;
  }

  /// <summary>
  /// Compares Card_id case-insensitively, while GetMyHeroByCardId below needs an exact match; both
  /// return the first match in dictionary order.
  /// </summary>
  public MsgHero GetHeroByType(string heroType) {
    foreach (var p in myMap) {
      if (p.Value.Card_id.EqualsIgnoreCase(heroType)) {
        return p.Value;
      }
    }
    return null;
  }

  public MsgHero GetMyHeroByCardId(string card_id)
  {
    foreach (var p in myMap)
    {
      if (p.Value.Card_id == card_id)
      {
        return p.Value;
      }
    }
    return null;
  }

  public MsgHero GetMyHero(string heroId) {
    return myMap.Get(heroId);
  }

  public bool IsMyHero(string heroId) {
    return myMap.ContainsKey(heroId);
  }

  public MsgHero GetComradeHero(string heroId) {
    // Only null is rejected here, while IsComradeHero also returns false for an empty id.
    if (heroId == null) {
      return null;
    }
    return comradeMap.Get(heroId);
  }

  public bool IsComradeHero(string heroId) {
    if (heroId.IsEmpty()) {
      return false;
    }
    return comradeMap.ContainsKey(heroId);
  }

  public MsgHero GetRescueHero(string heroId) {
    if (heroId == null) {
      return null;
    }
    return rescueMap.Get(heroId);
  }

  public bool IsRescueHero(string heroId) {
    if (heroId.IsEmpty()) {
      return false;
    }
    return rescueMap.ContainsKey(heroId);
  }


  /// <summary>
  /// Returns one HeroPickData per merged or picked result; null results and results with neither
  /// hero are skipped.
  /// </summary>
  public List<HeroPickData> UpdateHeroes(IEnumerable<MsgPickResult> results, string type) {
    var ret = new List<HeroPickData>();
    if (results != null) {
      foreach (var r in results) {
        if (r == null) {

        } else if (r.Merged_hero != null) {
          if (myMap.ContainsKey(r.Merged_hero.Id)) {
            // The log and the HeroPickData read the stored hero before the next assignment
            // replaces it, so this order keeps the pre-merge hero as "old".
            SendLog(myMap[r.Merged_hero.Id], r.Merged_hero);
            ret.Add(new HeroPickData(myMap[r.Merged_hero.Id], r, type));
          } else {
            // A merged hero with no stored predecessor is still stored below, but no HeroPickData
            // is returned for it.
            LzServer.log.Error("Merged but no old hero. {0}", r.Merged_hero.Card_id);
          }
          myMap[r.Merged_hero.Id] = r.Merged_hero;
        } else if (r.Picked_hero != null) {
          // A fresh pick has no previous hero, so "old" is null.
          ret.Add(new HeroPickData(null, r, type));
          myMap[r.Picked_hero.Id] = r.Picked_hero;
        }
      }
    }
    return ret;
  }

  public void UpdateHeroes(IEnumerable<MsgHero> list, string lordName) {
    if (list != null) {
      var newList = new List<MsgHero>();
      // A hero already known as rescue or comrade is updated in that map and never moves into the
      // own map.
      foreach(var h in list) {
        if (IsRescueHero(h.Id)) {
          rescueMap[h.Id] = h;
        } else if (IsComradeHero(h.Id)) {
          comradeMap[h.Id] = h;
        } else if (h.IsMyHeroName()) {
          SendLog(myMap.Get(h.Id), h);
          myMap[h.Id] = h;
          newList.Add(h);
        }
      }
    }
  }

  /// <summary>
  /// Logs only when the level went up; the stat differences are sent just in that case. Example:
  /// old level 3, new level 6 gives diff 3, 3/2 = 1, plus 1 because 3 is odd, so 2 skill points.
  /// </summary>
  private void SendLog(MsgHero old, MsgHero h) {
    if (old == null || h == null) {
      return;
    }
    int diff = h.Level - old.Level;
    if (old != null && diff > 0) {
      int skillPoint = diff / 2;
      if (old.Level % 2 > 0) {
        skillPoint++;
      }
      if (skillPoint > 0) {
        DortelixLogBridge.SendActionLog("villain", "getSkillPoint", h.Grade, string.Empty, skillPoint);
      }
      // Each stat difference counts base plus bonus, so a change in either part is logged; a zero
      // difference is not sent.
      int intel = (h.Intel + h.Intel_bonus) - (old.Intel + old.Intel_bonus);
      if (intel != 0) {
        DortelixLogBridge.SendActionLog("villain", "upgradeStatus", h.Grade, "INT", intel);
      }
      int lds = (h.Lds + h.Lds_bonus) - (old.Lds + old.Lds_bonus);
      if (lds != 0) {
        DortelixLogBridge.SendActionLog("villain", "upgradeStatus", h.Grade, "VIT", lds);
      }
      int pow = (h.Pow + h.Pow_bonus) - (old.Pow + old.Pow_bonus);
      if (pow != 0) {
        DortelixLogBridge.SendActionLog("villain", "upgradeStatus", h.Grade, "POW", pow);
      }
    }
  }

  public void RemoveHeroes(IEnumerable<MsgHero> list) {
    foreach (var hero in list) {
      myMap.Remove(hero.Id);
    }
  }

  public IEnumerable<MsgHero> GetHeroes(){
    return myMap.Values;
  }
  /// <summary>
  /// Ids are resolved across all three maps; unknown ids are reported through Assert.Fail and left
  /// out of the result.
  /// </summary>
  public  List<MsgHero> GetHeroes(IEnumerable<string> heroIds) {
    var ret = new List<MsgHero>();
    foreach (var id in heroIds) {
      MsgHero h = GetHero(id);
      if (h != null) {
        ret.Add(h);
      } else {
        Assert.Fail(null, "Hero '{0}' doesn't exist", id);
      }
    }
    return ret;
  }

  /// <summary>
  /// Looks only in the own map and skips unknown ids without reporting.
  /// </summary>
  public List<MsgHero> GetMyHeroes(IEnumerable<string> heroIds) {
    var ret = new List<MsgHero>();
    foreach (var id in heroIds) {
      MsgHero h = GetMyHero(id);
      if (h != null) {
        ret.Add(h);
      }
    }
    return ret;
  }

  public int GetHeroCount() {
    return myMap.Count;
  }

  public void Invalidate() {
    bInvalidate = true;
  }

  public bool IsInvalid() {
    return bInvalidate;
  }

  public IEnumerable<MsgHero> GetComrades() {
    return comradeMap.Values;
  }

  /// <summary>
  /// Sums current and maximum Hp of own heroes that have no party, according to
  /// Net.Instance.GetParty.
  /// </summary>
  public void GetStationaryTroopCount(out long count, out long max) {
    count = 0;
    max = 0;
    foreach (var h in GetHeroes()) {
      if (Net.Instance.GetParty(h.Id) == null) {
        count += h.Hp;
        max += h.Hp_max;
      }
    }
  }

  /// <summary>
  /// Counterpart of GetStationaryTroopCount: sums only own heroes that do have a party.
  /// </summary>
  public void GetPartyTroopCount(out long count, out long max) {
    count = 0;
    max = 0;
    foreach (var h in GetHeroes()) {
      if (Net.Instance.GetParty(h.Id) != null) {
        count += h.Hp;
        max += h.Hp_max;
      }
    }
  }

  /// <summary>
  /// The result has one slot per id produced by the Serialize extension, each filled from the own
  /// map through GetMyHero.
  /// </summary>
  public List<MsgHero> Serialize(List<string> heroIds, List<int> slotIds) {
    var newIds = heroIds.Serialize(slotIds, null);
    var ret = new List<MsgHero>(newIds.Count);
    ret.Resize(newIds.Count);
    for (var i = 0; i < newIds.Count; i++) {
      ret[i] = GetMyHero(newIds[i]);
    }
    return ret;
  }

  public IEnumerator<MsgHero> GetEnumerator() {
    return myMap.Values.GetEnumerator();
  }

  /// <summary>
  /// Replaces the whole rescue set; a null list leaves it empty.
  /// </summary>
  public void UpdateRescueHeroes(IEnumerable<MsgHero> list) {
    rescueMap.Clear();
    if (list != null) {
      foreach (var h in list) {
        rescueMap[h.Id] = h;
      }
    }
  }

  public void AddRescueHero(MsgHero hero) {
    if (hero != null) {
      // Dictionary.Add throws on an id already present, unlike the indexer used in
      // UpdateRescueHeroes.
      rescueMap.Add(hero.Id, hero);
    }
  }
  public void RemoveRescueHero(string heroId) {
    rescueMap.Remove(heroId);
  }

  public void AddComradeHero(MsgHero hero) {
    if (hero != null) {
      comradeMap.Add(hero.Id, hero);
    }
  }
  public void AddComradeHero(List<MsgHero> hero) {
    hero.ForEachEx(h => AddComradeHero(h));
  }
  public void RemoveComradeHero(string heroId) {
    comradeMap.Remove(heroId);
  }

  public bool IsSkillHero() {
    foreach (var h in myMap.Values) {
      if (h.Levelup_event_count > 0) {
        return true;
      }
    }
    return false;
  }
  /// <summary>
  /// Fame at or above the grade's Fame_max from VillainUpgradePopup counts as ready to upgrade.
  /// </summary>
  public bool IsUpgradeHero() {
    foreach (var h in myMap.Values) {
      var villain = VillainUpgradePopup.GetVillainInfo(h.Villain_grade);
      if (h.Villain_fame >= villain.Fame_max) {
        return true;
      }
    }
    return false;
  }

  /// <summary>
  /// True when any own hero meets the IsSkillHero or the IsUpgradeHero condition.
  /// </summary>
  public bool IsNewHero() {
    foreach (var h in myMap.Values) {
      var villain = VillainUpgradePopup.GetVillainInfo(h.Villain_grade);
      if (h.Levelup_event_count > 0) {
        return true;
      }
      if (h.Villain_fame >= villain.Fame_max) {
        return true;
      }
    }
    return false;
  }
}

/// <summary>
/// Pairs a pick result with the hero it replaced (null for a fresh pick) and the pick type given to
/// UpdateHeroes.
/// </summary>
public class HeroPickData {
  public MsgHero old;
  public MsgPickResult pick;
  public string pick_type;

  public HeroPickData(MsgHero old, MsgPickResult pick, string pick_type) {
    this.old = old;
    this.pick = pick;
    this.pick_type = pick_type;
  }
}
