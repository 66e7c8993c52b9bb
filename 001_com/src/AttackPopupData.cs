/*
 * Carries the settings an attack popup is opened with: the two hero lists, tactics, a hero filter,
 * the deck and a cap on how many heroes may be picked. The shorter constructor chains into the
 * full one, so every field assignment happens in one place.
 */
using UnityEngine;
using valvanor.ngui;
using System.Collections.Generic;
using System;

public class AttackPopupData
{
	public string lordName;
	public string legionName;
	public List<MsgHero> defenseHeroes;
	public List<MsgHero> offenseHeroes;
	public List<MsgTactic> tactics;
	public bool explore;
	public string type;
	public HeroCellFilter heroFilter;
	public Action<AttackPopup> attackRequest;
	public string bossId;
	public int hero_max_cnt;

	public AttackPopup.DECK deck;
	public bool is_might_limit;

	/// <summary>
	/// Neither constructor sets this field or bossId, so a caller has to assign them after
	/// construction; until then this stays NONE.
	/// </summary>
	public BossType bossType = BossType.NONE;

	/// <summary>
	/// When omitted, hero_max_cnt defaults to 5 and is_might_limit to false.
	/// </summary>
	public AttackPopupData(AttackPopup.DECK deck, string type, string lordName, string legionName, List<MsgHero> defHeroes, List<MsgHero> offHeroes, List<MsgTactic> tactics, bool explore, HeroCellFilter filter, int hero_max_cnt = 5, bool is_might_limit = false)
	{
		this.type = type;
		this.lordName = lordName;
		this.legionName = legionName;
		this.defenseHeroes = defHeroes;
		this.offenseHeroes = offHeroes;
		this.tactics = tactics;
		this.explore = explore;
		this.heroFilter = filter;
		this.hero_max_cnt = hero_max_cnt;

		this.deck = deck;
		this.is_might_limit = is_might_limit;
	}

	/// <summary>
	/// The world boss form: no legion name, tactics or explore flag.
	/// </summary>
	public AttackPopupData(AttackPopup.DECK deck, string type, string lordName, List<MsgHero> defenseHeroes, List<MsgHero> offenseHeroes, HeroCellFilter offenseFilter)
		: this(deck, type, lordName, null, defenseHeroes, offenseHeroes, null, false, offenseFilter)
	{
	}
}
