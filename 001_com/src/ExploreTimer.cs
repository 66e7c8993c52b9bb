/*
 * Waits on a field timer, then asks the server for the field's spawns until a caller-supplied
 * predicate accepts the field. When the predicate holds, the spawn list goes to the callback.
 * Otherwise the timer bar restarts from timerFunc and the check repeats when it completes.
 */
using System;
using System.Collections.Generic;
using com.evlalix.network;
using com.evlalix;
using UnityEngine;

public class ExploreTimer : MonoBehaviour {
	Func<MsgField, TimerData> timerFunc;
	Action<IList<MsgSpawn>> callback;
	Predicate<MsgField> predic;
	TimerBar timerBar;
	string fieldId;

	public void InitTimer(TimerBar timerBar, Func<MsgField, TimerData> timerFunc, string fieldId, Predicate<MsgField> predic, Action<IList<MsgSpawn>> callback) {
		this.callback = callback; 
		this.fieldId = fieldId;
		this.timerFunc = timerFunc;
		this.predic = predic;
		this.timerBar = timerBar;
		SetTimer(timerFunc(GetField().Field));
	}
	void SetTimer(TimerData data) {
		// An already expired timer skips the bar and checks at once.
		if (data.IsOver()) {
			TimerCallback();
		} else {
			this.timerBar.Init(data);
			this.timerBar.SetCompleteCallback(delegate {
				GetField().Invalidate();
				TimerCallback();
			});
		}
	}

	void TimerCallback() {
		// A failed request gets one retry. A second failure leaves for the explore_map scene.
		CheckTargetExist(delegate (int c1, string m1, string mc1) {
			CheckTargetExist(delegate (int c2, string m2, string mc2) {
				TransitionPopup.ChangeScene("explore_map", true, null);
			});
		});
	}

	void CheckTargetExist(ErrorCallback errorCallback) {
		Net.Instance.GetExploreSpawns(fieldId, delegate(IList<MsgSpawn> res) {
			var field = GetField().Field;
			if (this.predic(field)) {
				this.callback.Call(res);
			} else {
				this.timerBar.Init(timerFunc(GetField().Field));
				this.timerBar.SetCompleteCallback(delegate {
					GetField().Invalidate();
					// Each retry passes down the same error callback, so the fallback chain from
					// TimerCallback stays in effect while it loops.
					CheckTargetExist(errorCallback);
				});
			}
		}, errorCallback); 
	}

	FieldData GetField() {
		return Net.Instance.GetField(fieldId);
	}


}
