/** 적, 아군 진형의 각 영웅의 정보 */
public class BattleObjData
{
  public readonly string humanReadableId;
  public readonly bool ally;
  public readonly MsgBattleHeroInfo hero;
  public BattleObjData(MsgBattleHeroInfo h, bool ally, string hint)
  {
    this.hero = h;
    // The hint is joined with the 1-based slot, so hint "A" with Slot_id 2 gives "A3".
    this.humanReadableId = hint + (h.Slot_id + 1);
    this.ally = ally;
  }

  public BattleObjData(MsgBattleWallInfo info, bool ally)
  {
    // A wall becomes a synthetic hero whose before and after states are the same MsgHero object,
    // starting at full hp with slot -1.
    this.hero = new MsgBattleHeroInfo();
	  MsgHero hero = new MsgHero();
    this.hero.Hero_before = hero;
    this.hero.Hero_after = hero;
    hero.Id = info.Id;
    hero.Card_id = BattleObjManager.GetGuardianId(info);
    hero.Hp_max = info.Hp_max;
    hero.Hp = info.Hp_max;
    hero.Slot_id = -1;

    this.humanReadableId = info.Id;
    this.ally = ally;
  }

  public BattleObjData(MsgBattleTrapInfo info, bool ally)
  {
    this.hero = new MsgBattleHeroInfo();
	  MsgHero hero = new MsgHero();
    this.hero.Hero_before = hero;
    this.hero.Hero_after = hero;
    hero.Id = "TRAP";
    hero.Card_id = BattleObjManager.GetTrapId(info);
    // Every trap gets 1 of 1 hp and the shared id "TRAP".
    hero.Hp_max = 1;
    hero.Hp = 1;
    hero.Slot_id = -1;

    this.humanReadableId = "TRAP";
    this.ally = ally;
  }
  
  public BattleObjData()
  {
  }
  
  /// <summary>
  /// These read Hero_before, not Hero_after.
  /// </summary>
  public string id { get { return hero.Hero_before.Id; } }
  public string heroType { get { return hero.Hero_before.Card_id; } }
  public int slotId { get { return hero.Slot_id; } }
  public long maxHp { get { return hero.Hero_before.Hp_max; } }
  public long hp { get { return hero.Hero_before.Hp; } }
  public bool IsAttack()
  {
    // True when the current report's attacking party lists this hero's id.
    return BattleScene.CurrentReport.Battle_party_attack.GetHero(hero.Hero_before.Id) != null;
  }
}
