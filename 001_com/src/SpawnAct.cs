/*
 * Loads the explore spawns for the current ExploreScene.fieldId; the callback keeps the list in
 * spawns, sets over so IsOver turns true, and sends the delayed tutorial trigger.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SpawnAct : TutorialAct {
	public IList<MsgSpawn> spawns;
	private Boolean over;

	public void Execute () {
		com.evlalix.network.Net.Instance.GetExploreSpawns (ExploreScene.fieldId,delegate(IList<MsgSpawn> res) {
			this.spawns = res;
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
