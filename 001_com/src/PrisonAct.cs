/*
 * Fetches the prison list from the network; the callback stores the response in res, sets over so
 * IsOver turns true, and sends the delayed tutorial trigger event.
 */
using System;
using UnityEngine;

public class PrisonAct : TutorialAct {
	public MsgPrisonListResponse res;
	private string param;
	private Boolean over;

	public PrisonAct (string param) {
		this.param = param;
	}

	public void Execute () {
		com.evlalix.network.Net.Instance.GetPrison (delegate(MsgPrisonListResponse res) {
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
