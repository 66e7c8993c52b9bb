/*
 * Tutorial step that loads the inventory and then checks item counts against params of the form
 * "itemId_count".
 */
using UnityEngine;
using com.evlalix.network;

public class InventoryAct : TutorialAct {
	public MsgItemInventoryResponse res;
	string param;
	bool over;

	public InventoryAct(string param) {
		this.param = param;
	}

	public void Execute() {
		Net.Instance.GetInventory(delegate(MsgItemInventoryResponse res) {
			this.res = res;
			over = true;
			EventComponent.SendEvent("tutorial.trjgger.delay");
		});
	}

	/// <summary>
	/// The count is the text after the last underscore, so "potion_big_5" gives 5. Without an
	/// underscore it logs an error and returns 0.
	/// </summary>
	int GetParamCount(string param) {
		int pos = param.LastIndexOf('_');
		if (pos < 0) {
			Singleton<TutorialManager>.log.Error("Wrong parameter number");
			return 0;
		}
		return int.Parse(param.Substring(pos + 1));
	}
	/// <summary>
	/// The id is the text before the last underscore, so ids may contain underscores;
	/// "potion_big_5" gives "potion_big".
	/// </summary>
	string GetItemId(string param) {
		int pos = param.LastIndexOf('_');
		if (pos < 0) {
			return string.Empty;
		}
		return param.Substring(0, pos);
	}

	/// <summary>
	/// Compares the held count of the named item with the count in param. Valid only after the
	/// inventory reply.
	/// </summary>
	public bool IsItemCountLessEqual(string param) {
		MsgItem item = res.GetItem(GetItemId(param));
		int count = GetParamCount(param);
		return item.Count <= GetParamCount(param);
	}

	public bool IsItemCountMoreEqual(string param) {
		MsgItem item = res.GetItem(GetItemId(param));
		int count = GetParamCount(param);
		return item.Count >= GetParamCount(param);
	}

	public bool IsOver() {
		return over;
	}

	public void Dispose() {
	}
}
