/*
 * Shows the lord's action points as a coloured label, a progress bar and a countdown, redrawing on
 * enable, on start and on each "lord.changed" event.
 */
using UnityEngine;
using com.evlalix.network;
using valvanor.unicore;

public class ApTimer : MonoBehaviour {
	public TimerBar timer;
	public UIProgressBar bar;
	public UILabel apLabel;
	public bool showMax;

	void OnEnable() {
		if (timer == null) {
			timer = gameObject.GetComponentEx<TimerBar>();
		}
		Refresh();
		EventComponent.RegisterListener("lord.changed", Refresh);
	}
	void OnDisable() {
		EventComponent.DeregisterListener("lord.changed", Refresh);
	}
	void Start(){
		Refresh();
	}
	void Refresh() {
		if (Net.Instance == null || apLabel == null || bar == null || timer == null)
			return;
		MsgLord lord = Net.Instance.GetLord();
		if (showMax) {
			// Green (00ff00) once points reach or pass the maximum, white below it; for example,
			// 100/100 renders green and 99/100 white.
			apLabel.SetText("[{0}]{1:N0}[-]/{2:N0}", lord.Action_point >= lord.Action_point_max ? "00ff00" : "ffffff", lord.Action_point, lord.Action_point_max);
		} else {
			apLabel.SetText("[{0}]{1}[-]", lord.Action_point >= lord.Action_point_max ? "00ff00" : "ffffff", lord.Action_point);	
		}
		bar.SetValue(lord.Action_point, lord.Action_point_max);


		TimerData timerData = lord.GetAPTimer();
		timer.Init(timerData, Message.Get("3378"));
		// A completion callback is attached only below the maximum; it calls IncreaseAp and
		// re-enters Refresh, which re-initialises the timer for the next point.
		if (lord.Action_point < lord.Action_point_max) {
			timer.SetCompleteCallback(() => {
				if (Net.Instance != null && Net.Instance.GetLord() != null) {
					Net.Instance.GetLord().IncreaseAp();
					Refresh();
				}
			}
			);
		}

	}
}
