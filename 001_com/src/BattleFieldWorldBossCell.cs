/*
 * World boss cell: it shows itself, wires the enter button, and starts the timer bar from
 * lifeTimer while that timer is running; once it is over, the button is disabled.
 */
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

/// <summary>
/// 뉴 배틀필드 - 월드보스
/// </summary>
public class BattleFieldWorldBossCell : MonoBehaviour {
	public TimerBar timer;
	public UIProgressBar hpBar;
	public UILabel hp;
	public UIButton enterButton;
	TimerData lifeTimer;
	public void Init(MsgLegionIndexResponse res) {
		bool open = true;
		if(open) {
			gameObject.SetActive(true);

			enterButton.SetCallback(OnEnter);
			if(lifeTimer.IsOver()) {
				enterButton.SetButtonActive(false);
			} else {
				timer.Init(lifeTimer);
				enterButton.SetButtonActive(true);
			}
		} else {
			gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// An expired timer leads to the summon popup, and a running one leads to the world boss popup.
	/// </summary>
	void OnEnter() {
		if(lifeTimer.IsOver()) {
			SummonWorldBossPopup.Open();
		} else {
			WorldBossPopup.Open();
		}
	}
}
