/*
 * Clickable boss marker on the explore or maze map. SetData picks its texture and binds the click.
 * OnClickSpawn opens an attack popup that pits the party from the given NetSpawn against the
 * boss's heroes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.evlalix.network;

[RequireComponent(typeof(UIButton))]
public class BossSpawn : MonoBehaviour {
  public const string MAZE_BOSS_URL = "${CDN}/Legionz/Res/Dungeon/dungeon_boss.png";
  public const string MAZE_GATEKEPPER_URL = "${CDN}/Legionz/Res/Dungeon/dungeon_gatekeeper.png";
  public const string EXPLORE_BOSS_URL = "${CDN}/Legionz/Res/Texture/Explore/boss.png";

  public Animation anim;
  public valvanor.ngui.TexLoader bossTex;
  MsgDevan boss;
  System.Action<AttackPopup> attackCallback;
  NetSpawn net;
  TacticsPopupType popupType;

  public void SetData(TacticsPopupType popupType, NetSpawn net, MsgDevan boss, System.Action<AttackPopup> attackCallback) {
    this.popupType = popupType;
    this.net = net;
    this.boss = boss;
    this.attackCallback = attackCallback;
    // Maze uses the gatekeeper image; every other popup type uses the explore boss image.
    if (popupType == TacticsPopupType.Maze) {
      bossTex.Load(MAZE_GATEKEPPER_URL);
    } else {
      bossTex.Load(EXPLORE_BOSS_URL);
    }

    UIButton btn = GetComponent<UIButton>();
    btn.SetCallback(OnClickSpawn);
  }

  public void OnClickSpawn() {
    MsgParty userTactic = net.GetParty();
    HeroMap map = Net.Instance.GetHeroes();
    // Looks up the party's hero ids in the hero map and copies the result into a new list for the
    // popup.
    var heroes = new List<MsgHero>(map.GetHeroes(userTactic.Hero_ids));

    var data = new AttackPopupData(AttackPopup.DECK.E_DECK_EXPLORE, "PVE", 
                                   boss.Name, boss.Name, boss.Heroes,
                                   heroes, null, true, 
                                   new HeroCellFilter(ExpeditionPopup.ExpeditionFilter), 5);
    // The boss id is read from the current explore field, not from the boss message.
    data.bossId = ExploreScene.GetField().Field.Super_boss_card_id;
    // A non-null super-boss card id maps to SUPER_BOSS here, and null maps to NORMAL_BOSS.
    data.bossType = data.bossId != null? BossType.SUPER_BOSS : BossType.NORMAL_BOSS;
    // When the attack popup reports back, the marker plays its animation and destroys itself when
    // it ends. The caller's callback then gets the popup, and the popup is closed last.
    AttackPopup.Open(data, p2 => {
      anim.PlayEx(s => Destroy(gameObject));
      attackCallback.Call(p2);
      p2.Close();
    });
  }
}
