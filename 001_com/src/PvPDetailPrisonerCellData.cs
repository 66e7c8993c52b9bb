/*
 * Pairs a prisoner record with the report it came from, so a cell can read the captured hero and
 * look up the capturer by id among the report's heroes.
 */
using UnityEngine;
using valvanor.ngui;

public class PvPDetailPrisonerCellData
{

	public readonly MsgBattleReport report;
	public readonly MsgBattlePrisonerInfo prisoner;

	public PvPDetailPrisonerCellData(MsgBattleReport report, MsgBattlePrisonerInfo prisoner)
	{
		this.report = report;
		this.prisoner = prisoner;
	}

	public MsgBattlePrisoner GetPrisoner()
	{
		return prisoner.Prisoner;
	}

	public MsgHero GetCapturer()
	{
		return report.GetHero(prisoner.Hero_id_capturer);
	}
}
