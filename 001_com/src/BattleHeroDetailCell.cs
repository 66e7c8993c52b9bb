/*
 * Report row for one hero: thumbnail, a damage bar scaled against the maxDamage in the cell data,
 * HP before and after, and pillaged gold and food.
 */
using UnityEngine;

using valvanor.ngui;

/// <summary>
/// 전투보고서 상세 : 영웅 공격/피해 내역 Row
/// </summary>
public class BattleHeroDetailCell : UIGridCell {
	public HeroThumbnail thumbnail;
	public UIProgressBar damageBar;
	public UILabel damageValue;
	public MultiProgressBar hpBar;
	public UILabel hpValue;
	public UILabel gold;
	public UILabel food;

	protected override void InitCell (object val)
	{
		var data = val as BattleHeroDetailCellData;
		var heroInfo = data.data;
		thumbnail.SetHero(heroInfo.Hero_before);
		damageBar.SetValue(heroInfo.Total_damage, data.maxDamage);
		damageBar.GetComponentInChildrenEx<UILabel>().SetPlainNumber(heroInfo.Total_damage);
		damageValue.SetPlainNumber(heroInfo.Total_damage);

		// Shows HP after the battle and its change: before 1000 and after 750 give "750 (-250)".
		hpBar.GetComponentInChildrenEx<UILabel>().SetText("{0:N0} ({1:N0})", heroInfo.Hero_after.Hp, heroInfo.Hero_after.Hp-heroInfo.Hero_before.Hp);
		hpBar.SetValue(data.maxHp, heroInfo.Hero_after.Hp, heroInfo.Hero_before.Hp);
		// This label shows the after and before values instead, e.g. "750 (1,000)".
		hpValue.SetText("{0:N0} ({1:N0})", heroInfo.Hero_after.Hp, heroInfo.Hero_before.Hp);
		
		gold.SetPlainNumber(data.pillage.Gold);
		food.SetPlainNumber(data.pillage.Food);
	}
}

/// <summary>
/// Row data: one hero's battle info and pillage, plus the damage and HP maxima that the bars scale
/// against.
/// </summary>
class BattleHeroDetailCellData {
	public readonly long maxDamage;
	public readonly long maxHp;
	public readonly MsgBattleHeroInfo data;
	public readonly MsgBattlePillageInfo pillage;
	public BattleHeroDetailCellData(MsgBattleHeroInfo data, MsgBattlePillageInfo pillage, long maxDamage, long maxHp) {
		this.data = data;
		this.pillage = pillage;
		this.maxDamage = maxDamage;
		this.maxHp = maxHp;
	}
}
