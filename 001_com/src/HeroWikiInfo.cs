using UnityEngine;
using valvanor.asset;

/// <summary>
/// One row of hero_wiki.csv, keyed by cardId; each field maps to the spreadsheet column named in
/// its attribute.
/// </summary>
public class HeroWikiInfo {
	//위키 카드 타입	hero_wiki_type	hero/monster/building/event
	//영웅 등급	hero_grade	3/4/5/6
	//주점 위키	OnTavern	FALSE
	//경비대 위키	OnGuard	FALSE


	[SpreadSheetColumn("A")]
	public string   cardId;

	[SpreadSheetColumn("B")]
	public string   wikiType;

	[SpreadSheetColumn("C")]
	public string   heroGrade;

	[SpreadSheetColumn("D")]
	public bool   onTavern;

	[SpreadSheetColumn("E")]
	public bool   onGuard;

	[SpreadSheetColumn("F")]
	public bool   onVelrono;

	[SpreadSheetColumn("G")]
	public bool   onThief;

	[SpreadSheetColumn("H")]
	public bool   onPremium;

	[SpreadSheetColumn("I")]
	public bool   onPrison;

	[SpreadSheetColumn("J")]
	public string   onRecommend;
}
