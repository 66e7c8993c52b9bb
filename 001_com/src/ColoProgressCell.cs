/*
 * Renders one opponent on the colosseum progress track from a ColoProgressCellData, whose type
 * sets the highlight. PROGRESS marks the current opponent in red with the toggle shown, CLEAR
 * greys the portrait and shows the clear mark, and WAIT stays neutral.
 */
using UnityEngine;
using valvanor.ngui;

public class ColoProgressCell : UIGridCell
{
	public HeroThumbnail heroThumb;
	public UISprite rightArrow;
	public GameObject toggleObj;
	public GameObject clearMark;
	public UILabel indexLabel;

	public enum ProgressType
	{
		CLEAR,
		PROGRESS,
		WAIT,
	}

	protected override void InitCell (object val)
	{
		var dat = val as ColoProgressCellData;

		heroThumb.SetThumbnail(dat.opp.Card_id, string.Empty);

		GameEx.SetLevel(heroThumb.status, dat.opp.Level);
		heroThumb.labelStatus2.SetText(dat.opp.Name);

		// idx comes from the data object; the callers that build it pass 0.
		indexLabel.SetText(dat.idx.ToString());

		toggleObj.SetActiveEx(dat.type.Equals(ProgressType.PROGRESS));

		heroThumb.status.color = (dat.type.Equals(ProgressType.PROGRESS)) ? Color.red : Color.gray;
		heroThumb.labelStatus2.color = (dat.type.Equals(ProgressType.PROGRESS)) ? Color.red : Color.gray;

		heroThumb.tex.Target.color = dat.type.Equals(ProgressType.CLEAR) ? Color.gray : Color.white;

		// The arrow after a cleared opponent turns red; all other arrows stay white.
		rightArrow.color = dat.type.Equals(ProgressType.CLEAR) ? Color.red : Color.white;
		
		clearMark.SetActiveEx(dat.type.Equals(ProgressType.CLEAR));
	}
}

public class ColoProgressCellData
{
	public MsgColosseumOpp opp;

	public ColoProgressCell.ProgressType type;

	public int idx;

	public ColoProgressCellData(MsgColosseumOpp opp, ColoProgressCell.ProgressType type, int idx)
	{
		this.opp = opp;
		this.type = type;
		this.idx = idx;
	}
}
