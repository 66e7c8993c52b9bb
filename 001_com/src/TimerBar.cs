/*
 * Shows a TimerData countdown on an optional label and progress bar, redrawing each frame only
 * when the visible text unit or the bar value has changed enough. Init copies the timer and draws
 * at once; Update disables the component when time runs out, shows the completion text and fires
 * the complete and free callbacks. A free callback can also fire earlier, once the time left drops
 * below its threshold. With background off, time spent with the app paused is added to the timer.
 */
using UnityEngine;
using System;
using valvanor;

public class TimerBar : MonoBehaviour {
  public UILabel label;
  public UIProgressBar progressBar;
  public int labelPrecision = 2;
  public float barPrecision = 0.01f; //refresh bar when difference is bigger than this
  public bool background = true;
  public bool reverse;
	private TimerData data;

  private float old;
  private Action completeCallback;
  private Action freeCallback;
  private long freeTick;
	private string complete_text;

  private long pausedTick;

	public void Init(TimerData data, string complete_text = null) {
    gameObject.SetActiveEx(true);
		// The timer is copied, so later Delay calls here do not shift the caller's instance.
		this.data = data != null? new TimerData(data) : null;
    // -1 makes the first bar check pass, since any progress minus -1 is at least 1.
    this.old = -1;
		this.complete_text = complete_text;
		if (data == null && progressBar != null) {
			progressBar.value = 0;
		}
    enabled = (data != null) && !data.IsOver();
    pausedTick = 0;
    // Called directly so the first frame is drawn even when the component has just been disabled
    // for a finished timer.
    Update();
	}

  public void SetActive(bool active) {
    if (label != null) {
      label.enabled = active;
    }
    if (progressBar != null) {
      progressBar.gameObject.SetActive(active);
    }
  }

  public TimerData GetData() {
    return data;
  }

  public void SetCompleteCallback(Action callback) {
		completeCallback = callback;
    // With no timer there is nothing to wait for, so the callback is handed to CallAfterRelease at
    // once.
    if (data == null)  {
      ActionEx.CallAfterRelease(ref completeCallback);
    }
  }

  public void SetFreeCallback(long freeSec, Action freeCallback) {
    this.freeCallback = freeCallback;
    // Seconds to ticks, 10,000,000 ticks per second.
    this.freeTick = freeSec * 10000000;
    if (data == null) {
      ActionEx.CallAfterRelease(ref this.freeCallback);
    }
  }

	void Update () {
		Refresh();
      if (data != null) {
        if (data.IsOver()) {
          enabled = false;
          if (label != null) {
            if (complete_text != null) {
              label.SetText(complete_text);
            } else {
              label.SetText(Message.Get("COMPLETE_END"));
            }
          }
          ActionEx.CallAfterRelease(ref completeCallback);
          ActionEx.CallAfterRelease(ref freeCallback);
        } else {
          // Fires the free callback early once the time left is under the threshold, e.g. 300
          // seconds gives 3,000,000,000 ticks.
          if (freeCallback != null && data.GetTimeLeftTick() < freeTick) {
            ActionEx.CallAfterRelease(ref freeCallback);
          }
        }
      }
	}

	private void Refresh() {
		if (data == null) {
			return;
		}
		if (label != null && data.IsUnitChanged(labelPrecision)) {
			label.SetText(data.GetTimeLeftText(labelPrecision));	
		}
		if (progressBar != null) {
			float n = data.GetProgress();
			// Only a rise of at least barPrecision redraws the bar; a lower value leaves it as it
			// is.
			if (n - old >= barPrecision) {
				old = n;
				progressBar.value = reverse? 1-n : n;
			}		
		}
	}

  public void OnApplicationPause(bool pause) {
    if (background) {
      return;
    }
    if (pause) {
      pausedTick = DateTime.Now.Ticks;
    } else {
      if (pausedTick > 0 && data != null) {
        long diff = DateTime.Now.Ticks - pausedTick;
        // Pushes completion back by the paused duration so the countdown resumes where it stopped.
        data.Delay(diff);
        pausedTick = 0;
      }
    }
  }

  public void Clear() {
    SetCompleteCallback(null);
    SetFreeCallback(0, null);
    data = null;
    SetActive(false);
  }
}
