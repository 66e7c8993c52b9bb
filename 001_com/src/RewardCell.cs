/*
 * Reward grid cell that shows an icon, a name and an amount. It can be greyed or restored for
 * selection, and tapping it opens an item info popup.
 */
using UnityEngine;

public class RewardCell : valvanor.ngui.UIGridCell {
	
	public valvanor.ngui.TexLoader rewardIcon;
	public UILabel labeName;
	public UILabel labeValue;
	public UIButton btn;

	private MsgReward reward;

	void Start(){
		if(btn != null){
			btn.SetCallback(OnBtnClick);
		}
	}

	protected override void InitCell (object o) {
		this.reward = o as MsgReward;
		rewardIcon.SetRewardIcon (this.reward);

		// With a separate value label, the name and amount are split across two labels. Without
		// one, both go into the name label as "Name x 3".
		if(labeValue != null){
			labeName.SetText ("{0}", reward.Name);
			labeValue.SetText ("x {0}", reward.Value);
		}else{
			labeName.SetText ("{0} x {1}", reward.Name, reward.Value);
		}
	}

	public void SetSelect(){
		// Every child texture is recoloured, the icon included, not just one image.
		UITexture[] texs = GetComponentsInChildren<UITexture>();
		foreach(var tex in texs){
			tex.ToNormalColor();
		}
		if(labeValue != null){
			labeValue.color = Color.white;
		}
	}

	public void SetUnSelect(){
		UITexture[] texs = GetComponentsInChildren<UITexture>();
		foreach(var tex in texs){
			tex.ToGrayscale();
		}
		if(labeValue != null){
			labeValue.color = Color.gray;
		}
	}

	void OnBtnClick () {
		// The popup opens only after InitCell has stored a reward.
		if (reward != null) {
			ItemInfoPopup.Open(reward);
		}
	}
}
