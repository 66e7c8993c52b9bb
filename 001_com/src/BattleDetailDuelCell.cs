/*
 * Fills one side of a duel display from a battle report: the hero thumbnail, its power with bonus,
 * and a set of switch states. The states record which side the cell is, whether a hero is present
 * and whether it won, and Apply shows them all together.
 */
using valvanor.scene;
using UnityEngine;

public class BattleDetailDuelCell : MonoBehaviour
{
	public HeroThumbnail thumbnail;
	public UILabel power;
	public ObjSwitch resultSwitch;

	public enum DuelCellType
	{
		Provoker = 0,
		Provokee = 1,
		On = 2,
		Off = 3,
		Win = 4,
		Lose = 5,
	}

	public void Init(MsgBattleReport report, bool provoker)
	{
		MsgBattleDualInfo dualInfo = report.Battle_dual_info;
		// 決闘対象のヒーローID
		var heroId = provoker ? dualInfo.Hero_id_provoker : dualInfo.Hero_id_provokee;
		// The side is chosen by the provoker flag rather than by attacker or defender, so the same
		// cell type serves either role.
		MsgHero msgHero = report.GetHero(heroId);

		// スイッチの設定：初期化
		resultSwitch.ResetSwitch();
		// スイッチの設定：攻撃側か防衛側か？
		resultSwitch.AddSwitch(provoker ? DuelCellType.Provoker : DuelCellType.Provokee);
		if (msgHero != null)
		{
			power.enabled = false;

			// パワーの取得
			int pow = provoker ? dualInfo.Pow_provoker : dualInfo.Pow_provokee;
			int powBonus = provoker ? dualInfo.Pow_bonus_provoker : dualInfo.Pow_bonus_provokee;

			thumbnail.SetHero(msgHero, false);
			power.SetStat(pow, powBonus, "POW ");

			// スイッチの設定：ヒーローがいるかどうか？
			resultSwitch.AddSwitch(DuelCellType.On);
			// スイッチの設定：勝利したかどうか？
			resultSwitch.AddSwitch(dualInfo.Hero_id_winner == heroId ? DuelCellType.Win : DuelCellType.Lose);
		}
		else {
			// With no hero found, the cell is marked as a loss with no hero.
			thumbnail.Clear();
			// スイッチの設定：敗北
			resultSwitch.AddSwitch(DuelCellType.Lose);
			// スイッチの設定：ヒーローがいるかどうか？
			resultSwitch.AddSwitch(DuelCellType.Off);
		}

		resultSwitch.Apply();
	}

	public void Clear()
	{
		thumbnail.Clear();

		resultSwitch.ResetSwitch();
		resultSwitch.AddSwitch(DuelCellType.Off);
		resultSwitch.Apply();
	}
}
