/*
 * Shows the player's VIP grade, a progress bar and a points label, recomputed by Init on each
 * "lord.changed" event while the bar is enabled.
 */
using UnityEngine;
using com.evlalix.network;

public class VipInfoBar : MonoBehaviour
{
	public UIButton vipBtn;
	public UILabel vipGrade;
	public UILabel vipExp;
	public UIProgressBar vipProgress;

	void Start() {
		vipBtn.SetCallback(OnVipInfo);
	}

	void Awake() {
	}
		
	void OnEnable() {
		EventComponent.RegisterListener("lord.changed",Init);
	}

	void OnDisable() {
		EventComponent.DeregisterListener("lord.changed",Init);
	}


	public void Init() {
		var lord = Net.Instance.GetLord();
		var vip = Net.Instance.GetVip ();

		int tp = 0;
		var list = Net.Instance.GetAllVip ();

		// Scans tiers from the end for the first positive Need_point below the player's points;
		// when the current tier's Need_point is 0, the label shows "tp / tp".
		for (int j = list.Count - 1; j >= 0; j--) {
			var curvip = list.Get (j) as MsgVip;
			if (lord.Vip_point > curvip.Need_point && curvip.Need_point > 0) {
				tp = curvip.Need_point;
				break;
			}
		}
		vipGrade.supportEncoding = true;
		vipGrade.SetText ("[FDEEB6]VIP[-] {0}", lord.Vip_id);
		vipProgress.SetValue (lord.Vip_point, vip.Need_point);

		if (vip.Need_point > 0) {
			vipExp.SetText ("{0:N0} / {1:N0}", lord.Vip_point, vip.Need_point);	
		} else {
			vipExp.SetText ("{0:N0} / {1:N0}", tp, tp);	
		}
	}

	void OnVipInfo() {
		VipInfoPopup.Open();
	}
}
