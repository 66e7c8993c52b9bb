/*
 * Shows the duel tab of the battle detail popup. GetContents takes the report from the containing
 * popup, and SetContents then fills one cell for the attacking hero and one for the defending
 * hero. When the report has no duel info, it turns the duel view off.
 */
using System;
using valvanor.ngui;
using UnityEngine;
using valvanor.scene;


public class BattleDetailDuelTab : UITab
{
	public ObjSwitch combatSwitch;
	public BattleDetailDuelCell attackCell;
	public BattleDetailDuelCell defenseCell;
	public UILabel desc;

	MsgBattleReport report;
	
	public UILabel atkName;
	public UILabel defName;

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
		if (report.Battle_dual_info != null)
		{
			combatSwitch.Set(true);

			// 決闘選手情報取得
			MsgHero atkHero = report.GetDuelAttackerHero();
			MsgHero defHero = report.GetDuelDefenseHero();


			if (atkHero != null)
			{
				// The attacking hero is not always the provoker, so its role comes from comparing
				// its id with the provoker id.
				bool provoker = atkHero.Id == report.Battle_dual_info.Hero_id_provoker;
				attackCell.Init(report, provoker);

				atkName.SetText (atkHero.Name);


			}
			else
			{
				// 攻撃側勇将がいない
				attackCell.Clear();
				atkName.SetText (null);
			}

			if (defHero != null)
			{
				// 攻撃側が誰か見る
				bool provoker = defHero.Id == report.Battle_dual_info.Hero_id_provoker;
				defenseCell.Init(report, provoker);

				defName.SetText (defHero.Name);
			}
			else
			{
				// 防衛側勇将がいない
				defenseCell.Clear();
				defName.SetText (null);
			}
		}
		else
		{
			// 決闘ではない
			combatSwitch.Set(false);
		}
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
    
	public void CheckNewMark(bool active)
    {
        SetNewMark(active);
    }
}
