/*
 * Extension methods that fill a UILabel with a reward name and count, a lord resource chosen by
 * cost type, or equipment and gem option lines coloured with NGUI colour tags.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;
using valvanor.log;
using System.Linq;
using com.evlalix.network;
using valvanor.util;

public static class UILabelEx2
{
  public static readonly Loggerx log = LogManager.GetLogger(typeof(UILabel));

	public static void SetReward(this UILabel label, MsgReward rwd) {
		if (label == null) {
			return;
		}
    // The "xN" suffix appears only for values above 1; 1 or less shows just the name.
    if (rwd.Value > 1) {
      label.SetText("{0} x{1}", rwd.Name, rwd.Value);
    } else {
      label.SetText(rwd.Name);
    }
	}

  public static void SetRewardGain(this UILabel label, MsgRewardGain rwd) {
    if (label == null) {
      return;
    }
    if (rwd.Amount > 1) {
      label.SetText("{0} x{1}", rwd.Name, rwd.Amount);
    } else {
      label.SetText(rwd.Name);
    }
  }

  /// <summary>
  /// Reads the current lord's amount for the named resource; an unrecognised type leaves the label
  /// unchanged.
  /// </summary>
  public static void SetCost(this UILabel label, string type) {
    MsgLord lord = Net.Instance.GetLord();
    if (type == "LP") {
      label.SetResourceSimple(lord.Legionz_point);
    } else if (type == "GOLD") {
      label.SetResourceSimple(lord.Gold);
    } else if (type == "FOOD") {
      label.SetResourceSimple(lord.Food);
    } else if (type == "RUNE") {
      label.SetResourceSimple(lord.Rune);
    } else if (type == "MEDAL_COIN") {
      label.SetResourceSimple(lord.Medal_coin);
    }
  }

  /// <summary>
  /// Equipment options come first in one colour, then each socketed gem's options in another colour
  /// with the gem name in parentheses, all separated by blank lines; empty slots are skipped.
  /// </summary>
  public static void SetEquipOption(this UILabel label, MsgEquip equip) {
    List<string> ret = new List<string>();
    foreach (string opt in equip.Option_desces) {
      string v = "[B7E360]"+opt+"[-]";
      ret.Add(v);
    }
    foreach (var slot in equip.Gem_slots) {
      if (slot.Gem != null) {
        foreach (var gopt in slot.Gem.Option_desces) {
          string v = "[2686FC](" + slot.Gem.Name + ") " + gopt + "[-]";
          ret.Add(v);
        }
      }
    }
    string txt = StringUtil.Join("\n\n", ret);
    label.SetText(txt);
  }

  public static void SetEquipOption(this UILabel label, MsgEquipData equip) {
    List<string> ret = new List<string>();
    foreach (string opt in equip.Option_desces) {
      string v = "[B7E360]" + opt + "[-]";
      ret.Add(v);
    }
    string txt = StringUtil.Join("\n\n", ret);
    label.SetText(txt);
  }
}
