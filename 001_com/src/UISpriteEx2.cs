/*
 * Chooses a crown sprite for a legion member from leader flags or from the highest peerage reached
 * by their donation.
 */
using com.evlalix.network;
using UnityEngine;

public static class UISpriteEx2
{
  public static void SetLegionGradeIcon(this UISprite s, bool is_leader, bool is_vice_leader, int donate) {
    var setting = Net.Instance.GetSetting();
    MsgLegionPeerage lv = null;
    // Reads peerages as ascending by Need_donation: it stops at the first one not reached and
    // keeps the last reached, or null if none.
    foreach (var l in setting.Peerages) {
      if (l.Need_donation > donate) {
        break;
      }
      lv = l;
    }
    if (is_leader) { // 군단장
      s.spriteName = "icon_crown_01";
    } else if (is_vice_leader) { // 부군단장
      s.spriteName = "icon_crown_02";
    } else if (lv == null) { // 군단원이 아님
      s.spriteName = "icon_crown_06";
    } else if (lv.Id == "2") { // 기준2 // 일반 군단원
      s.spriteName = "icon_crown_05";
    } else {
      if (lv.Id == "3") { // 기준3 // 공신급 멤버
        s.spriteName = "icon_crown_04";
      } else if (lv.Id == "4") { // 기준4 // 총동직급
        s.spriteName = "icon_crown_03";
      } else {
        s.spriteName = "icon_crown_06";
      }
    }
  }
}
