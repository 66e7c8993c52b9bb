/*
 * Draws one hero's battle statistics as four animated bars plus a prison marker. InitCell must run
 * first, because it stores the data and the prisoner lookup that later calls to UpdateCell reuse.
 */
using System;
using UnityEngine;
using valvanor.ngui;

//*
// 전투 통계 셀
//*
public class BattleStatCell : UIGridCell
{
	public HeroThumbnail thumb;
	public GameObject prison;
	public UIProgressBarAnim attackBar, skillBar, damageBar, healBar;
	
	private BattleStatCellData data;
	private MsgBattlePrisonerInfo prisoner;

	protected override void InitCell (object val)
	{
		data = val as BattleStatCellData;

		thumb.SetHero(data.hero.Hero_before);
		// Attack and skill bars are scaled against maxDamage, while the damage and heal bars are
		// scaled against maxHp.
		attackBar.Init(data.attack, data.maxDamage);
		skillBar.Init(data.skill, data.maxDamage);
		damageBar.Init(data.damage, data.maxHp);
		healBar.Init(data.heal, data.maxHp);
		var duelPrisoner = BattleScene.Report.GetDuelPrisoner();
		if(duelPrisoner != null && duelPrisoner.Id == data.hero.Hero_before.Id) {
			prison.SetActiveEx(true);
		}
		prisoner = BattleScene.Report.GetPrisoner(data.hero.Hero_before.Id);
		UpdatePrison();
	}
	
	public string GetId() {
		return data.hero.Hero_before.Id;
	}
	
	public void UpdateCell(BattleStatCellData newData) {
		// Animates the bars toward the new values. The maxima stay as InitCell set them.
		attackBar.Begin(newData.attack, null);
		skillBar.Begin(newData.skill, null);
		damageBar.Begin(newData.damage, null);
		healBar.Begin(newData.heal, null);
		this.data = newData;
		UpdatePrison();
	}
	
	private void UpdatePrison() {
		// The marker is only ever turned on here. Once a duel prisoner or a defeated prisoner
		// shows it, later updates leave it shown.
		if(prisoner != null && !prison.activeSelf) {
			var h = BattleObjManager.Instance.GetHero(data.hero.Hero_before.Id);
			prison.SetActiveEx(h.hp <= 0);
		}
	}
}
//*
// 전투 통계 데이터
//*
public class BattleStatCellData : ICloneable
{
	public MsgBattleHeroInfo hero;
	public long maxHp;
	public long maxDamage;
	public long hp;
	public long damage;
	public long attack;
	public long skill;
	public long heal;
	
	public BattleStatCellData(MsgBattleHeroInfo h, long hp, long maxHp, long maxDamage) {
		this.hero = h;
		this.hp = hp;
		this.maxHp = maxHp;
		this.maxDamage = maxDamage;
	}
	
	public bool IsAlly() {
		// Allegiance is checked with the Hero_after id, whereas the cell itself uses Hero_before.
		return BattleScene.CurrentReport.IsOurHero(hero.Hero_after.Id);
	}
	
	public object Clone() {
		// A shallow copy, so the clone shares the same hero info object.
		return this.MemberwiseClone();
	}
}
