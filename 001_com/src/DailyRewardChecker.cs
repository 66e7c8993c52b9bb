/*
 * Pulls chat on a repeating timer once the city scene loads. StartTimer creates the timer only
 * once, uses the closed-chat cycle, starts it and pulls right away. Update advances the timer by
 * real time.
 */
using UnityEngine;
using com.evlalix.network;
using valvanor.util;
using UnityEngine.SceneManagement;

public class DailyRewardChecker : MonoBehaviour {
	private Timer timer;

	public void SetRefreshInterval(bool chatMode ) {
		// This has no effect until the city scene has created the timer.
		if (timer != null) {
			timer.Duration = chatMode ? Net.Instance.GetSetting().Chatting_update_cycle : Net.Instance.GetSetting().Chatting_closed_update_cycle;
		}
	}

	private void StartTimer() {
		if (timer != null) {
			return;
		}
		timer = new Timer(OnTimerEnd);
		timer.Repeat = true;

		SetRefreshInterval (false);

		timer.Begin();

		OnTimerEnd ();
	}
	
	void Update() {
		if (timer != null) {
			timer.Update(RealTime.deltaTime);
		}
	}

	void OnTimerEnd() {
		ChatPopup.PullChat();
	}
	
	void OnLevelWasLoaded(int level) {
		if (Application.loadedLevelName == "city") {
			StartTimer();
		}    
	}
}
