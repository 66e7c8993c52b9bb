/*
 * Shows one colosseum option as a grid cell: the reward icon and name when the option has a reward
 * type, and its battle count. Pressing its button hands the cell to the containing
 * ColoOptionPopup, which can read OptionId. ScalingAnimation grows or shrinks the cell and shifts
 * it vertically at the same time.
 */
using UnityEngine;
using NGUITools = valvanor.ngui.NGUITools;
using valvanor.ngui;

public class ColosseumOptionCell : UIGridCell
{
	private const float SCALING_TIME = 0.25f;

	public UILabel rwdName;
	public TexLoader rwdIcon;
	public UILabel battleCount;
	public UIButton button;
	
	public GameObject rwdObj;
	public UISprite doorSprite;
	
	private string optionId;
	private Transform trans;

	public string OptionId
	{
		get { return optionId; }
	}

	protected override void InitCell(object val)
	{
		var option = val as MsgColosseumOption;

		button.transform.localPosition = new Vector3(0, 600);
		// The else branch clears the icon and name, so a reused cell never shows the previous
		// option's reward.
		if(option.Reward.Type_reward.IsNotEmpty())
		{
			rwdIcon.SetRewardIcon(option.Reward);
			rwdName.SetText(option.Name);
			rwdObj.SetActiveEx(true);
		}
		else
		{
			rwdObj.SetActiveEx(false);
			rwdIcon.Clear();
			rwdName.SetText(string.Empty);
		}
		battleCount.SetText(string.Format("X {0}", option.Battle_count));

		optionId = option.Id;
		// Reset here because ScalingAnimation may have left a reused cell scaled.
		transform.localScale = Vector3.one;

		// Register Callback
		button.SetCallback(OnSelectedCell);
	}

	private void OnSelectedCell()
	{
		GetContainer<ColoOptionPopup>().OnOptionSelect(this);
	}

	internal void ScalingAnimation(float scale)
	{
		if(trans == null)
			trans = transform;
		trans.TweenScale().SetEndValue(new Vector3(scale, scale)).SetDuration(SCALING_TIME).Play();

		// Lifts the cell by half the height it gained, so the bottom edge stays put if the sprite
		// is centred on the cell: height 200 at scale 1.2 gives (240 - 200) / 2 = 20. The y target
		// is absolute, so scale 1 returns the cell to y 0.
		var endPos = (doorSprite.height * scale - doorSprite.height) / 2f;
		trans.TweenPosition().SetEndValue(new Vector3(trans.localPosition.x, endPos)).SetDuration(SCALING_TIME).Play();
	}
}
