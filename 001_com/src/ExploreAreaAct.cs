/*
 * Tutorial step that fetches one explore area's progress so its current stage can be compared with
 * a target stage.
 */
using UnityEngine;
using com.evlalix.network;

public class ExploreAreaAct : TutorialAct {
	public MsgAreaSimple res;
	ExploreAreaId areaId;
	int stageNo;
	bool over;

	/// <summary>
	/// param is split on underscores with empty tokens dropped. Token 0 names the area and token 2
	/// is the stage, so "X_Y_3" targets stage 3 of area X.
	/// </summary>
	public ExploreAreaAct(string param) {
		string[] tokens = param.Split(new char[] { '_' }, System.StringSplitOptions.RemoveEmptyEntries);
		areaId = EnumClass<ExploreAreaId>.Parse(tokens[0]);
		stageNo = int.Parse(tokens[2]);
	}

	public void Execute() {
		Net.Instance.GetExploreArea(areaId, delegate(MsgAreaSimple res) {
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

	/// <summary>
	/// Passed means the area is already beyond the target stage; ready means it is exactly at that
	/// stage.
	/// </summary>
	public bool IsStagePassed() {
		return res.Stage > stageNo;
	}

	public bool IsStageReady() {
		return res.Stage == stageNo;
	}
}
