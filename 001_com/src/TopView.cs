using UnityEngine;
using com.evlalix.network;
using valvanor.ngui;
using UnityEngine.UI;

// info shown as a tooltip from top menu buttons
public class TopMenuInfo {
	public string title;
	public string sub;
	public string tooltip_name;
	public System.Object help_data;
	
	public TopMenuInfo(string title, string sub=null, string tooltip_name=null, System.Object help_data=null) {
		this.title = title;
		this.sub = sub;
		this.tooltip_name = tooltip_name;
		this.help_data = help_data;
	}
}

/// <summary>
/// Top bar of the lord's level, fame progress, name and morale; Set only touches level, exp,
/// userName, morale and moraleBonus.
/// </summary>
public class TopView : MonoBehaviour {
	public UILabel level;
	public UIProgressBar exp;
	public UILabel userName;
	public valvanor.ngui.UIGridLayout morale;
	public UILabel moraleBonus;
	public UIProgressBar gold;
	public UIProgressBar rice;
	public UIProgressBar ap;
	public UILabel rune;

	/// <summary>
	/// Morale icons shown in the grid are capped at this; anything above it goes to moraleBonus as
	/// a number.
	/// </summary>
	private const int MORALE_MAX = 4;

	public void Set(MsgLord lord) {
		UILabelEx.SetText(level, "Lv "+lord.Level);
		UIProgressBarEx.SetValue(exp, lord.Fame, lord.Fame_max);
		UILabelEx.SetText(userName, lord.Name);
		// At zero morale the grid is emptied, so icons from an earlier Set do not stay on screen.
		if (lord.Morale > 0) {
			morale.SetDummyModel(Mathf.Min(lord.Morale, MORALE_MAX));
		} else {
			morale.SetDummyModel(0);
		}
		// Example: Morale 6 shows 4 icons and a bonus of 2; Morale 4 shows 4 icons and hides the
		// bonus.
		if (lord.Morale > MORALE_MAX) {
			moraleBonus.enabled = true;
			moraleBonus.SetPlainNumber(lord.Morale - MORALE_MAX);
		} else {
			moraleBonus.enabled = false;
		}
	}
}
