/*
 * Drives a collapsible info panel. Init wires the open and close buttons and always leaves the
 * panel hidden. The Init overloads fill the text first, and Clear unhooks the buttons again. Open
 * toggles visibility, so pressing it twice hides the panel.
 */
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public class Information : MonoBehaviour {
	public GameObject obj;
	public UIButton btnOpen;
	public UIButton btnClose;
	public UITexture texBg;
	public UILabel labelDesc;
	public UILabel labelTitle;
	public TimerBar timeLeft;

	public void Init() {
		btnOpen.SetCallback(Open);
		btnClose.SetCallback(Close);
		Close();
	}

	public void Init(string desc) {
		SetData(null, desc);
		Init();
	}

	public void Init(string title, string desc) {
		SetData(title, desc);
		Init();
	}

	public void SetTime(int time) {
		if(timeLeft != null){
			// A time of zero shows an empty bar and a fixed message in place of a running timer.
			if(time == 0){
				timeLeft.progressBar.SetValue(0, 1);
				timeLeft.label.SetText(Message.Get("3290"));
			} else {
				timeLeft.Init(new TimerData(time));
			}
		}
	}

	public void SetData(string title, string desc) {
		if(labelDesc != null) {
			labelDesc.SetText(desc);
		}
		// A null title leaves the current title text unchanged, whereas desc is always written.
		if(labelTitle != null && title != null) {
			labelTitle.SetText(title);
		}
	}

	public void SetVisible(bool visible) {
        obj.SetActiveEx(visible);
    }

	public void Open(){
		obj.SetActiveEx(!obj.activeSelf);
	}

	public void Close() {
		obj.SetActiveEx(false);
	}

	public void Clear() {
		btnOpen.SetCallback(null);
		btnClose.SetCallback(null);
		Close();
	}
}
