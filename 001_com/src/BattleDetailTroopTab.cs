/*
 * Fills the troop tab with one grid per side: the player's party and the party opposite it.
 * Maximum damage and maximum HP are taken across both sides together, so the bars in both grids
 * share one scale. Each hero is paired with its pillage record from the report.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using valvanor.ngui;
using UnityEngine;
using System.Linq;


public class BattleDetailTroopTab : UITab
{
	public UIGridLayout myGrid;
	public UIGridLayout opGrid;

	MsgBattleReport report;

	protected override void Init()
	{
	}

	protected override void GetContents(object seed, Action callback)
	{
		report = GetContainer<BattleDetailPopup>().GetReport();
		callback();
	}

	protected override void SetContents()
	{
		List<MsgBattleHeroInfo> heroes = report.GetMyParty().Hero_infos;
		List<MsgBattleHeroInfo> oppositeHeroes = report.GetOppositeParty(report.GetMyParty()).Hero_infos;

		// Example: if the highest damage is 800 on our side and 1200 on theirs, both grids scale
		// against 1200. An empty list counts as 0.
		long maxDamage = Math.Max(GetMaxDamage(heroes), GetMaxDamage(oppositeHeroes));
		long maxHp = Math.Max(GetMaxHp(heroes), GetMaxHp(oppositeHeroes));

		myGrid.SetModel(this, GetCellData(heroes, report.Battle_pillage_infos, maxDamage, maxHp));
		opGrid.SetModel(this, GetCellData(oppositeHeroes, report.Battle_pillage_infos, maxDamage, maxHp));
	}

	long GetMaxDamage(List<MsgBattleHeroInfo> heroes)
	{
		long max = 0;
        foreach (MsgBattleHeroInfo hero in heroes)
        {
            max = Math.Max(max, hero.Total_damage);
        }
		return max;
	}

	long GetMaxHp(List<MsgBattleHeroInfo> heroes)
	{
		long max = 0;
        foreach (MsgBattleHeroInfo hero in heroes)
        {
            max = Math.Max(max, hero.Hero_before.Hp_max);
        }
		return max;
	}

	IEnumerable<BattleHeroDetailCellData> GetCellData(List<MsgBattleHeroInfo> heroes, List<MsgBattlePillageInfo> pillage, long maxDamage, long maxHp)
	{
		return heroes.ConvertAll(h =>{
			MsgBattlePillageInfo pilInfo = pillage.Find(p => p.Hero_id == h.GetId());
			// A hero without a pillage record gets an empty one, so every cell receives a non-null
			// record.
			if(pilInfo == null) pilInfo = new MsgBattlePillageInfo();

			return new BattleHeroDetailCellData(h, pilInfo, maxDamage, maxHp);
		});
	}

	protected override void PreOpen()
	{
	}

	protected override void PostClose()
	{
	}

	void OnAtarak()
	{
	}
}
