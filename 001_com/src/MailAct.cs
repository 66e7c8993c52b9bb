/*
 * Asks the network for the gift list; when the callback arrives it keeps the response in res, sets
 * over and sends the delayed tutorial trigger.
 */
using System;
using UnityEngine;

public class MailAct : TutorialAct {
	public MsgDepoboxListResponse res;
	private Boolean over;

	public void Execute () {
		com.evlalix.network.Net.Instance.GetGiftList (delegate(MsgDepoboxListResponse res) {
			this.res = res;
			over = true;
			EventComponent.SendEvent ("tutorial.trjgger.delay");
		},null);
	}

	public bool IsOver () {
		return over;
	}

	public void Dispose () {
	}
}
