/*
 * Shows up to three equipped slots for one game mode, given as a type string. It lists tactics for
 * most modes and legion buffs for "CONQUEST". Init stores the mode and draws the slots. While
 * enabled, the component listens for "tactics_changed" and redraws on each event. Pressing a slot
 * opens the tactics popup for that mode and redraws once the popup reports back.
 */
using UnityEngine;
using System.Collections.Generic;
using com.evlalix.network;

public class TacticsInfo : MonoBehaviour {
	public UILabel labelType;

	public valvanor.ngui.TexLoader texEquiped1;
	public valvanor.ngui.TexLoader texEquiped2;
	public valvanor.ngui.TexLoader texEquiped3;
	public UIButton btn1;
	public UIButton btn2;
	public UIButton btn3;
	public UILabel labelNum1;
	public UILabel labelNum2;
	public UILabel labelNum3;

	public valvanor.scene.ObjSwitch obj_switch1;
	public valvanor.scene.ObjSwitch obj_switch2;
	public valvanor.scene.ObjSwitch obj_switch3;

	List<MsgTactic> tactics;

	string type;

	public void OnEnable() {
		EventComponent.RegisterListener("tactics_changed", SetEquipTactics);
    }
	
    public void OnDisable() {
		EventComponent.DeregisterListener("tactics_changed", SetEquipTactics);
    }

	public void Init(string type) {
		this.type = type;
		// A null type hides all three slots and wires no buttons. Later events then draw nothing,
		// because SetEquipTactics matches no mode.
		if (type == null) {	// hide when BP initialization
			obj_switch1.Set("no");
			obj_switch2.Set("no");
			obj_switch3.Set("no");
		} else {
			btn1.SetCallback(OnSelectItem);
			btn2.SetCallback(OnSelectItem);
			btn3.SetCallback(OnSelectItem);
			obj_switch1.Set("empty");
			obj_switch2.Set("empty");
			obj_switch3.Set("empty");
			SetEquipTactics();
		}
	}

	public void SetEquipTactics() {
		// Each mode reads its own tactic list from the settings. "CONQUEST" instead fetches the
		// legion through a callback and draws its buffs when the response arrives, so the slots
		// may update later. An unknown type leaves the slots unchanged.
		if(type == "PVP"){
			SetEquipTacticsType(Net.Instance.GetSetting().Pvp_tactics);
		}else if(type == "PVE"){
			SetEquipTacticsType(Net.Instance.GetSetting().Pve_tactics);
		}else if(type == "ARENA"){
			SetEquipTacticsType(Net.Instance.GetSetting().Arena_tactics);
		}else if(type == "CONQUEST"){
			Net.Instance.GetMyLegion(res => SetEquipTacticsType(res.Legion_buff));
		}else if(type == "DEFEND"){
			SetEquipTacticsType(Net.Instance.GetSetting().Defend_tactics);
		}
	}

	/// <summary>
	/// Resets all slots to "empty" and then fills them in list order. Only entries that are
	/// equipped and have an amount above zero take a slot. For example, [equipped with 0, equipped
	/// with 2, unequipped, equipped with 5] fills slot 1 with x2 and slot 2 with x5. Entries after
	/// the third shown one are ignored.
	/// </summary>
	public void SetEquipTacticsType(List<MsgTactic> equipedTactics){
		texEquiped1.Clear();
		texEquiped2.Clear();
		texEquiped3.Clear();

		labelNum1.SetText(string.Empty);
		labelNum2.SetText(string.Empty);
		labelNum3.SetText(string.Empty);

		obj_switch1.Set("empty");
		obj_switch2.Set("empty");
		obj_switch3.Set("empty");

		int idx = 0;
		foreach (var msgTactic in equipedTactics) {
			if(msgTactic.Is_equipped && TacticsPopup.GetTacticAmount(msgTactic.Type_tactic) > 0){
				if(idx == 0){
					obj_switch1.Set("item");
					texEquiped1.SetTacticsIcon(msgTactic);
					labelNum1.SetText("x{0}", TacticsPopup.GetTacticAmount(msgTactic.Type_tactic));
				}else if(idx == 1){
					obj_switch2.Set("item");
					texEquiped2.SetTacticsIcon(msgTactic);
					labelNum2.SetText("x{0}", TacticsPopup.GetTacticAmount(msgTactic.Type_tactic));
				}else if(idx == 2){
					obj_switch3.Set("item");
					texEquiped3.SetTacticsIcon(msgTactic);
					labelNum3.SetText("x{0}", TacticsPopup.GetTacticAmount(msgTactic.Type_tactic));
				}
				idx++;
			}
		}
	}

	/// <summary>
	/// Resets the slots to "no" and unhooks the buttons. Each non-null buff then fills the next
	/// slot, and its button opens that buff's popup. Null entries use no slot. After this runs, the
	/// buttons no longer open the tactics popup until Init runs again with a non-null type.
	/// </summary>
	public void SetEquipTacticsType(List<MsgLegionBuff> buffs){
		texEquiped1.Clear();
		texEquiped2.Clear();
		texEquiped3.Clear();

		labelNum1.SetText(string.Empty);
		labelNum2.SetText(string.Empty);
		labelNum3.SetText(string.Empty);

		obj_switch1.Set("no");
		obj_switch2.Set("no");
		obj_switch3.Set("no");

		btn1.SetCallback(null);
		btn2.SetCallback(null);
		btn3.SetCallback(null);

		int idx = 0;
		buffs.ForEachEx(delegate (MsgLegionBuff buff) {
			if(buff != null){
				switch(idx){
				case 0:
					obj_switch1.Set("item");
					texEquiped1.SetLegionSkillIcon(buff.Id);
					btn1.SetCallback(()=>LegionBuffPopup.Open(buff));
					break;

				case 1:
					obj_switch2.Set("item");
					texEquiped2.SetLegionSkillIcon(buff.Id);
					btn2.SetCallback(()=>LegionBuffPopup.Open(buff));
					break;

				case 2:
					obj_switch3.Set("item");
					texEquiped3.SetLegionSkillIcon(buff.Id);
					btn3.SetCallback(()=>LegionBuffPopup.Open(buff));
					break;
				}

				idx++;
			}
		});
	}

	/// <summary>
	/// Only the icons are cleared; the labels and slot states stay as they are.
	/// </summary>
	public void Clear() {
		texEquiped1.Clear();
		texEquiped2.Clear();
		texEquiped3.Clear();
	}
	
	void OnSelectItem() {
		PopupManager.Open<TacticsPopup>(type, delegate (TacticsPopup p) {
			SetEquipTactics();
		});
	}

	public List<MsgTactic> GetTactics() {
		return this.tactics;
	}
}
