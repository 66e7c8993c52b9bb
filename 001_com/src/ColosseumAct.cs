/*
 * Tutorial step that fetches colosseum data, keeps the reply in res for later checks, and is over
 * once it arrives.
 */
using UnityEngine;
using com.evlalix.network;

public class ColosseumAct : TutorialAct {
	public MsgColosseum res;
	bool over;

	public void Execute() {
		Net.Instance.GetColosseum(delegate(MsgColosseum res) {
			this.res = res;
			over = true;
			EventComponent.SendEvent("tutorial.trjgger.delay");
		});
	}

	public bool IsOver() {
		return over;
	}

	public void Dispose() {
	}
}
