/*
 * Shows one tactic's points as "current/max", its description filled in with the increase amount,
 * and its icon; a null tactic empties all three displays instead.
 */
using valvanor.ngui;
using UnityEngine;

public class VFCTacticUpgradeView: MonoBehaviour {
	public UILabel point;
	public UILabel increaseAmount;
	public TexLoader icon;

	private bool isSet = false;
	private MsgVfcSpellInfo tacticInfo = null;

	public void Init(MsgVfcSpellInfo tactic, int Amount, int Point)
	{
		if (tactic.IsNull()) {
			Clear();
		} else {
			tacticInfo = tactic;
			// For example, Point 3 with Max_point 10 shows "3/10".
			point.SetText(Point.ToString() + "/" + tactic.Max_point.ToString());
			increaseAmount.SetText(tactic.Body, Amount.ToString());
			icon.SetVFCTacticIcon(tactic.Spell_id);
		}
	}

	public bool IsSet()
	{
		return isSet;
	}

	public MsgVfcSpellInfo GetTacticInfo()
	{
		return tacticInfo;
	}

	private void Clear()
	{
		icon.Clear();
		point.SetText(string.Empty);
		increaseAmount.SetText(string.Empty);
		isSet = false;
	}
}
