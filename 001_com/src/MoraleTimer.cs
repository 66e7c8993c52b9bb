/*
 * Shows the lord's morale as a label, a progress bar and a countdown to full, and redraws from Net
 * on enable, on Start and on each "lord.changed" event. When the countdown ends it raises morale
 * locally and redraws, which starts the next countdown until morale reaches its maximum.
 */
using UnityEngine;
using com.evlalix.network;

// 사기충전 타이머
public class MoraleTimer : MonoBehaviour {
 	public TimerBar timer;
    public UIProgressBar bar;
 	public UILabel moraleLabel;
	public bool showMax;

    void OnEnable() {
        if (null == timer) {
            timer = this.gameObject.AddComponent<TimerBar>();
        }
        Refresh();
        EventComponent.RegisterListener("lord.changed", Refresh);
    }

    void OnDisable() {
        EventComponent.DeregisterListener("lord.changed", Refresh);
    }

    void Start() {
        Refresh();
    }

    void Refresh() {
        if (Net.Instance == null || moraleLabel == null || bar == null || timer == null) return;
        MsgLord lord = Net.Instance.GetLord();
        // The value is drawn green once morale is at or above its maximum and white otherwise; for
        // example, 120/120 is green and 80/120 is white.
        moraleLabel.SetText("[{0}]{1:N0}[-]/{2:N0}", lord.Morale >= lord.Morale_max ? "00ff00" : "ffffff", lord.Morale, lord.Morale_max);
        bar.SetValue(lord.Morale, lord.Morale_max);

        
        TimerData t = lord.GetMoraleTimer();
        timer.Init(t, Message.Get("3378")); // "사기" 완전충전까지 남은 시간 +{0}
        if (lord.Morale < lord.Morale_max)
        {
	        timer.SetCompleteCallback(()=>
	               {
	                   if (Net.Instance != null && Net.Instance.GetLord() != null) {
	                       Net.Instance.GetLord().IncreaseMorale();
	                       Refresh();
	                   }
	               });
        }
    }
}
