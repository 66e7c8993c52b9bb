/*
 * Provides a cache whose value goes stale after a set interval, the saved "new" marks for
 * equipment and heroes, a static holder for the active network layer, and helpers that finish
 * missions. TimeLimitData stores a value, stamps its time and runs its callbacks on change.
 * MarkNewMethod compares saved marks against the current equipment or hero list, builds a fresh
 * mark list and saves it to GamePrefs. NetBridge goes through Net.Instance, so that must be
 * assigned first. It chains a network request, the completion call, the reward popups and finally
 * the caller's callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using valvanor.log;
using valvanor.reflect;

namespace com.evlalix.network
{
  public partial class LzServer : MonoBehaviour, INetLayer
  {
  }

  public class TimeLimitData<T> where T : class {
    private T data;
    private T data_old;
    private readonly TimeSpan refreshInterval;
    private DateTime modTime;
    private Action<T> setAction;
    private Action<T> notifyAction;
    private DeepEquals compare;

    public TimeLimitData(TimeSpan refreshInterval, Action<T> refreshAction = null, Action<T> notifyAction = null) {
      this.refreshInterval = refreshInterval;
      setAction = refreshAction;
      this.notifyAction = notifyAction;
    }

    public void UpdateOnlyWhenValueChanged() {
      compare = new DeepEquals();
    }

    public void Set(T data) {
      if(data != null) {
        // Computed before this.data is overwritten, so the new value is compared against the
        // previous one; with no comparator every non-null Set counts as a change.
        bool changed = compare == null || !compare.Compare(this.data, data);
        data_old = this.data;
        this.data = data;
        // The time is stamped even when the value is unchanged, so an identical refresh still
        // extends validity without firing callbacks.
        modTime = DateTime.Now;
        if(changed) {
          try {
            ActionEx.Call(setAction, data);
            ActionEx.Call(notifyAction, data);
          } catch(Exception e) {
            // Exceptions from either callback are logged here and not rethrown; the new value has
            // already been stored.
            LzServer.log.Error((UnityEngine.Object) null, e);
          }
        }
      } else {
        // A null Set keeps the current value but marks it stale, and tells no listener.
        Invalidate(false);
      }
    }

    public T Get() {
      return data;
    }

    public T GetOld() {
      return data_old;
    }

    /// <summary>
    /// Mutates the stored value in place and always fires both callbacks, with no comparison and no
    /// new timestamp. It does nothing when no value has been set.
    /// </summary>
    public void Update(Action<T> update) {
      if(data != null) {
        try {
          update(data);
          ActionEx.Call(setAction, data);
          ActionEx.Call(notifyAction, data);
        } catch(Exception e) {
          LzServer.log.Error((UnityEngine.Object) null, e);
        }
      }
    }

    public bool IsValid() {
      if(data == null) {
        return false;
      }
      // Strict comparison: with a 30 s interval and a Set at 12:00:00, the value is valid at
      // 12:00:29 but not at 12:00:30.
      return DateTime.Now.Subtract(modTime) < refreshInterval;
    }

    public void Invalidate(bool notify = true) {
      // Setting the time to tick zero makes the elapsed time larger than any practical interval,
      // so IsValid turns false while Get still returns the data.
      modTime = new DateTime(0L);
      if(notify) {
        ActionEx.Call(notifyAction, data);
      }
    }

    /// <summary>
    /// Runs the same change test as Set without storing anything; null input reports no change.
    /// </summary>
    public bool IsCompare(T data) {
      if(data != null) {
        return compare == null || !compare.Compare(this.data, data);
      }
      return false;
    }
  }
}
#region MsgLandAreaResponseData
class MsgLandAreaResponseData {
  public string areaId;
  public MsgLandAreaResponse res;

  public MsgLandAreaResponseData(string areaId, MsgLandAreaResponse res) {
    this.areaId = areaId;
    this.res = res;
  }
}
#endregion
public class mark_new {
    public string origin_id;
    public bool old;

    public override string ToString() {
        // Writes "id:flag", the form that MarkNewMethod.Parse reads back.
        return string.Format("{0}:{1}", origin_id, old);
    }
    public mark_new() { }
}
public static class MarkNewMethod {
    /// <summary>
    /// For example, "e12:False" yields origin_id "e12" and old false. Text without a colon throws
    /// IndexOutOfRangeException, and a flag that bool.Parse rejects throws FormatException.
    /// </summary>
    public static mark_new Parse(string text) {
        string[] parts = text.Split(':');
        return new mark_new
        {
            origin_id = parts[0],
            old = bool.Parse(parts[1])
        };
    }

    /// <summary>
    /// Rebuilds the saved marks so that every current equipment id is flagged old, whether or not
    /// it was marked before. Ids no longer in list_equip are dropped. With no saved list nothing is
    /// written.
    /// </summary>
    public static void ReadEquipSave(List<mark_new> list_new, List<MsgEquip> list_equip)
    {
        if (list_new == null) return;
        List<mark_new> new_markList = new List<mark_new>();

        foreach (MsgEquip equip in list_equip)
        {
            bool new_token_exist = false;

            //check already marking list
            foreach (mark_new mark in list_new)
            {
                if (mark.origin_id == equip.Equip_id)
                {
                    //if already marking, add origin token.
                    mark_new addToken = new mark_new();
                    addToken.origin_id = mark.origin_id;
                    addToken.old = true;
                    new_markList.Add(addToken);
                    new_token_exist = true;
                    break;
                }
            }

            //if new, add new token.
            if (new_token_exist == false)
            {
                mark_new new_token = new mark_new();
                new_token.origin_id = equip.Equip_id;
                new_token.old = true;
                new_markList.Add(new_token);
            }
        }
        //registeration
        config.ex.GamePrefs.SetList<mark_new>(PrefId.EQUIP_NEW, new_markList, ",");
    }

    /// <summary>
    /// Keeps the existing mark object for each known equipment id and adds an old=false mark for
    /// each unknown one. For example, saved [a:True] with equipment a and b gives [a:True,
    /// b:False]. Marks for equipment no longer owned are dropped, and the result is both saved and
    /// returned.
    /// </summary>
    public static List<mark_new> CheckEquipSave(List<mark_new> list_new, List<MsgEquip> list_equip)
    {
        List<mark_new> new_markList = new List<mark_new>();

        foreach (MsgEquip equip in list_equip)
        {
            bool is_new_equip = false;

            //check already marking list
            if (list_new != null)
            {
                foreach (mark_new mark in list_new)
                {
                    if (mark.origin_id == equip.Equip_id)
                    {
                        is_new_equip = true;
                        new_markList.Add(mark);
                        break;
                    }
                }
                //if new, add new token.
                if (is_new_equip == false)
                {
                    mark_new new_token = new mark_new();
                    new_token.origin_id = equip.Equip_id;
                    new_token.old = false;
                    new_markList.Add(new_token);
                }
            }
            else {
                // With no saved list at all, every item is flagged old, so a first run shows
                // nothing as new.
                mark_new new_token = new mark_new();
                new_token.origin_id = equip.Equip_id;
                new_token.old = true;
                new_markList.Add(new_token);
            }
        }
        //registeration
        config.ex.GamePrefs.SetList<mark_new>(PrefId.EQUIP_NEW, new_markList, ",");
        return new_markList;
    }

    /// <summary>
    /// Hero counterpart of ReadEquipSave, matched on hero Id and saved under HERO_NEW; it accepts
    /// any enumerable of heroes.
    /// </summary>
    public static void ReadHeroSave(List<mark_new> list_new, IEnumerable<MsgHero> list_hero)
    {
        if (list_new == null) return;

        List<mark_new> new_markList = new List<mark_new>();

        foreach (MsgHero hero in list_hero)
        {
            bool new_token_exist = false;

            //check already marking list
            foreach (mark_new mark in list_new)
            {
                if (mark.origin_id == hero.Id)
                {
                    //if already marking, add origin token.
                    mark_new addToken = new mark_new();
                    addToken.origin_id = mark.origin_id;
                    addToken.old = true;
                    new_markList.Add(addToken);
                    new_token_exist = true;
                    break;
                }
            }

            //if new, add new token.
            if (new_token_exist == false)
            {
                mark_new new_token = new mark_new();
                new_token.origin_id = hero.Id;
                new_token.old = true;
                new_markList.Add(new_token);
            }
        }
        //registeration
        config.ex.GamePrefs.SetList<mark_new>(PrefId.HERO_NEW, new_markList, ",");
    }

    /// <summary>
    /// Hero counterpart of CheckEquipSave: unknown hero ids get old=false, and with no saved list
    /// every hero is flagged old.
    /// </summary>
    public static List<mark_new> CheckHeroSave(List<mark_new> list_new, List<MsgHero> list_hero)
    {
        List<mark_new> new_markList = new List<mark_new>();
        foreach (MsgHero hero in list_hero)
        {
            bool is_new_hero = false;

            //check already marking list
            if (list_new != null) {
                foreach (mark_new mark in list_new)
                {
                    if (mark.origin_id == hero.Id)
                    {
                        is_new_hero = true;
                        new_markList.Add(mark);
                        break;
                    }
                }
                //if new, add new token.
                if (is_new_hero == false)
                {
                    mark_new new_token = new mark_new();
                    new_token.origin_id = hero.Id;
                    new_token.old = false;
                    new_markList.Add(new_token);
                }
            } else {
                mark_new new_token = new mark_new();
                new_token.origin_id = hero.Id;
                new_token.old = true;
                new_markList.Add(new_token);
            }
        }
        config.ex.GamePrefs.SetList<mark_new>(PrefId.HERO_NEW, new_markList, ",");

        return new_markList;
    }
}
namespace com.evlalix.network {
public class Net {
  public static readonly Loggerx log = LogManager.GetLogger(typeof(Net));

  /// <summary>
  /// Shared by every caller; reading Instance before it is assigned returns null, and the NetBridge
  /// calls then throw NullReferenceException.
  /// </summary>
  static INetLayer layer;

  public static INetLayer Instance {
    get { return layer; }
    set { layer = value; }
  }
}
}
public static class NetBridge
{
  public static void RequestMissionComplete(MsgTask task, Action successCallback = null)
  {
    // The equipment list is fetched first and its result ignored; the completion request is sent
    // only from inside that callback.
    com.evlalix.network.Net.Instance.GetEquipItems(delegate(IList<MsgEquip> items) { SendMissionComplete(task, successCallback); }, null);
  }

  /// <summary>
  /// Popup order is the mission reward, then the bonus reward if there is one, and the caller's
  /// callback runs only from the last popup's delegate.
  /// </summary>
  private static void SendMissionComplete(MsgTask task, Action callback)
  {
    com.evlalix.network.Net.Instance.CompleteMissionTask(task, delegate(MsgTaskMissionResponse res) {
      CompletePopup.OpenMissionComplete(res.Reward_gold, res.Reward_food, delegate(CompletePopup p)
      {
        if (res.Reward_bonus != null)
        {
          CompletePopup.OpenComplete(CompleteType.RewardGain, res.Reward_bonus, null, delegate(CompletePopup p2)
          {
            ActionEx.Call(callback);
          });
        }
        else
        {
          ActionEx.Call(callback);
        }
      });
    }, null);
  }

  public static void RequestSaloonMissionComplete(MsgTask task, Action successCallback = null)
  {
    // Inside the equipment callback, the saloon mission fetch for tracking and the completion
    // request are both started, and the completion does not wait for tracking.
    com.evlalix.network.Net.Instance.GetEquipItems(delegate(IList<MsgEquip> items)
    {   
      com.evlalix.network.Net.Instance.GetSaloonMissions(delegate(MsgSaloonIndexResponse response)
      {
        // Copies the shared parameters so the additions below do not change the layer's
        // dictionary. Add throws if a key already exists there.
        Dictionary<string, string> dic = new Dictionary<string, string>(com.evlalix.network.Net.Instance.setAndGetSwayParam());
        int missiontask_id = int.Parse(task.Target_id);
        // The last two digits of the id pick a group of three. For example, 205 gives (5-1)/3+1 =
        // 2, while 201 and 203 both give 1.
        int list_no = (missiontask_id % 100 - 1) / 3 + 1;
        MsgSaloonMission mission = response.GetMission(task.Target_id);
        dic.Add("saloon_list_no", list_no.ToString());
        // A stat type of "LDS" is reported as "VIT"; any other id is sent unchanged.
        dic.Add("required_stat_type", mission.GetStatType().id == "LDS" ? "VIT" : mission.GetStatType().id);
        dic.Add("required_stat_min", mission.Need_stat_val.ToString());
        dic.Add("required_time", (mission.Need_time/3600).ToString());
        // Tasks finished by the free path are reported as "timeout", and any others as "reduce".
        dic.Add("saloon_end_type", task.IsFreeDone() ? "timeout" : "reduce");
        dic.Add("ch_saloon_mileage", mission.Mileage.ToString());
        List<ItemInfo> items_in = new List<ItemInfo>();
        ItemInfo item = new ItemInfo(mission.Drop_item_id, 1);
        items_in.Add(item);
        dic.Add("item_in", LitJson.JsonMapper.ToJson(items_in));
        Sway.trackEvent("saloon_end", dic);
      }, null);
      SendSaloonMissionComplete(task, successCallback);
    }, null);
  }

  private static void SendSaloonMissionComplete(MsgTask task, Action callback)
  {
    com.evlalix.network.Net.Instance.CompleteSaloonMissionTask(task, delegate(MsgTaskSaloonmissionResponse res)
    {
      // A failed mission shows a notice and skips the reward popups, but still calls the callback,
      // so the caller hears back on both outcomes.
      if (res.Is_fail)
      {
        Notice.ShowNotice("8148", 2.0f, true);
        ActionEx.Call(callback);
      }
      else
      {
        CompletePopup.OpenMissionComplete(res.Reward_gold, res.Reward_food, delegate(CompletePopup p)
        {
          if(res.Reward_bonus != null)
          {
            CompletePopup.OpenComplete(CompleteType.RewardGain, res.Reward_bonus, null, delegate(CompletePopup p2)
            {
              ActionEx.Call(callback);
            });
          }
          else
          {
            ActionEx.Call(callback);
          }
        });
      }
    }, null);
  }
}
