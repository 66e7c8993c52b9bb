/*
 * Tutorial step that loads the equipment list into res and is over once the reply arrives.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.evlalix.network;

public class EquipAct : TutorialAct {
	public IList<MsgEquip> res;
	bool over;

	public void Execute() {
		Net.Instance.GetEquipItems(delegate(IList<MsgEquip> res) {
			this.res = res;
			over = true;
			EventComponent.SendEvent("tutorial.trjgger.delay");
		});
	}

	/// <summary>
	/// Valid only after the reply. Returns true when any item's Type_equip exactly equals param.
	/// </summary>
	public bool HasEquip(string param) {
		MsgEquip e = res.Find(delegate(MsgEquip i) {
			return i.Type_equip == param;
		});
		return e != null;
	}

	public bool IsOver() {
		return over;
	}

	public void Dispose() {
	}
}
