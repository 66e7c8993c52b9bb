/*
 * Grid cell for one collection reward. It loads the reward icon and prints the amount as x
 * followed by the value. The text turns grey once the reward is taken, and the optional item
 * button opens item info.
 */
using UnityEngine;
using valvanor.ngui;

public class CollectionRewardCell : UILazyGridCell {
	public TexLoader rewardIcon;
	public UILabel rewardText;
	public UIButton itemButton;

	private CollectionRewardCellData data;

	protected override void InitData(object val) {
		data = val as CollectionRewardCellData;
	}

	protected override void InitCell() {
		rewardIcon.SetRewardIcon(data.reward);

		rewardText.text = string.Format("x{0}", data.reward.Value);
		if (data.isRewarded)
		{
			rewardText.color = new Color32(125, 125, 125, 255); //#7d7d7dFF;
		}
		else
		{
			rewardText.color = new Color32(255, 255, 255, 255); //#ffffffFF
		}

		if (itemButton != null) {
			itemButton.SetCallback(OnItem);
		}
	}

	private void OnItem() {
		ItemInfoPopup.Open(data.reward);
	}

}

public class CollectionRewardCellData {
	public MsgReward reward;
	public bool isRewarded;
}
