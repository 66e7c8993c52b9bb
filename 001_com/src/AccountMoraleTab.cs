/*
 * Shows the lord's action-point regeneration, morale regeneration and peace status in an account
 * tab. It reads cached data from Net.Instance and loads nothing. GetContents completes at once,
 * and SetContents fills the peace timer and the three description labels. The "lord.changed" event
 * registered in Init reruns all of this through Refresh.
 */
using System;
using com.evlalix.network;

public class AccountMoraleTab : UITab {
	public UILabel peaceValue;
	public TimerBar peaceTimer;
	public UILabel status;
	public UILabel apDesc;
	public UILabel moraleDesc;
	public UILabel peaceDesc;
	
	protected override void Init() {
		RegisterEvent("lord.changed", Refresh);
	}

	protected override void GetContents(object seed, Action callback) {
		callback();
	}
	
	protected override void SetContents() {
		MsgLord lord = Net.Instance.GetLord();
		// The PEACE_NO text is passed to the timer, and when the countdown completes OnDelPeace
		// hides the timer; each SetContents shows it again.
		peaceTimer.Init(lord.GetPeaceTimer(), Message.Get("PEACE_NO"));
		peaceTimer.gameObject.SetActive(true);
		peaceTimer.SetCompleteCallback(OnDelPeace);
		SetApInfo();
		SetMoraleInfo();
		SetPeaceInfo();
	}

	private void OnDelPeace() {
		peaceTimer.gameObject.SetActive(false);
	}

	private void SetApInfo() {
		// The setting is in seconds, and integer division gives whole minutes, so 90 becomes 1.
		int refreshMinutes = Net.Instance.GetSetting().Ap_refresh_time / 60;
		int apIncrease = Net.Instance.GetLord().GetApIncrease();
		// NGUI colour markup: white when the lord's gain equals the base refresh amount, green
		// otherwise. With a base of 5 and a gain of 7 the text is "[00ff00]7[-]".
		string color = Net.Instance.GetSetting().Ap_refresh_amount == apIncrease? "ffffff" : "00ff00";
		string apIncreaseText = string.Format("[{0}]{1}[-]", color, apIncrease);
		apDesc.SetText(Message.Get("AP_INFO", refreshMinutes, apIncreaseText));
	}
	
	private void SetMoraleInfo() {
		int refreshMinutes = Net.Instance.GetSetting().Morale_refresh / 60;
		int moraleIncrease = Net.Instance.GetLord().GetMoraleIncrease();
		moraleDesc.SetText(Message.Get("MORALE_INFO", refreshMinutes, moraleIncrease));
	}

	private void SetPeaceInfo() {
		MsgLord lord = Net.Instance.GetLord();
		if (lord.Is_peace_mode) {
			peaceValue.SetText(Message.Get("PEACE"));
		} else {
			peaceValue.SetText(Message.Get("PEACE_NO"));
		}
		peaceDesc.SetText(Message.Get("PEACE_INFO"));
	}
	
	protected override void PreOpen() {
	}
	
	protected override void PostClose() {
	}
}
