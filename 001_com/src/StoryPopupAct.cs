/*
 * Opens the story popup for the given talk id and, once the popup invokes its callback, sets over
 * and sends the plain tutorial trigger event.
 */
using System;
using UnityEngine;

public class StoryPopupAct : TutorialAct {
	private string param;
	private Boolean over;

	public StoryPopupAct (string talkId) {
		param = talkId;
	}

	public void Execute () {
		StoryPopup.Open (param, delegate(StoryPopup p) {
			over = true;
			EventComponent.SendEvent ("tutorial.trigger");
		});
	}

	public bool IsOver () {
		return over;
	}

	public void Dispose () {
	}
}
