/*
 * Tutorial step that wires a drag between two scene objects. Execute finds both objects by path
 * and attaches begin and end trigger components to them. The begin trigger calls EndDrag when a
 * drag lands on its paired end, which marks success and raises a tutorial event. Dispose removes
 * both components.
 */
using UnityEngine;
using System;
using valvanor.log;
using valvanor.util;

public class DragAct : TutorialAct {
	string param;
	DragBeginTrigger begin;
	DragEndTrigger end;
	Action completeAction;
	GameObject drag;
	public bool success { get; private set; }

	/// <summary>
	/// Init must run before Execute. actionParam is "sourcePath, targetPath" with an optional third
	/// guide path, and each path is slash-separated.
	/// </summary>
	public void Init(string actionParam, Action completeAction = null) {
		param = actionParam;
		this.completeAction = completeAction;
	}

	public void EndDrag() {
		success = true;
		completeAction.Call();
		EventComponent.SendEvent("tutorial.trigger");
	}

	public void Execute() {
		string[] pair = param.SplitEx(',');
		string path1 = pair[0].Trim();
		string path2 = pair[1].Trim();
		GameObject obj = GameObjectEx.FindPath(path1.SplitEx('/'));
		GameObject arrow = GameObjectEx.FindPath(path2.SplitEx('/'));
		if (obj != null && arrow != null) {
			begin = obj.GetComponentEx<DragBeginTrigger>();
			end = arrow.GetComponentEx<DragEndTrigger>();
			end.begin = begin;
			begin.trigger = EndDrag;
			if (pair.Length > 2) {
				begin.guide = GameObjectEx.FindPath(pair[2].Trim().SplitEx('/'));
				begin.guide.SetActiveEx(true);
			}
		} else {
			Assert.Fail(null, "Missing obj {0}, {1}", path1, path2);
		}
	}

	public bool IsOver() {
		return success;
	}
	
	public void Dispose() {
		if (begin != null) {
			UnityEngine.Object.Destroy(begin);
		}
		if (end != null) {
			UnityEngine.Object.Destroy(end);
		}
	}
}
