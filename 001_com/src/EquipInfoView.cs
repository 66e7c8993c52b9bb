/*
 * Lays a hero's equipment slots onto seven slot cells and keeps a cursor on one equipped slot. The
 * cursor drives the detail panel and the manage and unequip buttons. SetEquipInfo rebuilds every
 * cell from the stored data on each call and is called again after the server returns an updated
 * hero. cursorSlot survives those rebuilds and is reset only by OnDisable, InitCursor or a
 * successful unequip. In read-only mode the buttons are hidden and clicks on empty slots do
 * nothing.
 */
using UnityEngine;
using com.evlalix.network;

public class EquipInfoView : MonoBehaviour {
	public EquipDetailInfo equip_info;
	public GameObject curImage;
	public UIButton manageBtn;
	public UIButton unEquipBtn;
	public EquipSlotCell[] equip_slot;
	
	private bool readOnly;
	private MsgEquipSlot cursorSlot;
	private EquipMenuPopupData equipData;
	
	public void OnDisable() {
		cursorSlot = null;
	}

	public void InitCursor() {
		cursorSlot = null;
	}

	/// 장비정보창
	public void SetEquipInfo(EquipMenuPopupData data) {
		equipData = data;
		readOnly = equipData.readOnly;
		UIButtonEx.AddCallback(manageBtn, OnManage);
		UIButtonEx.AddCallback(unEquipBtn, OnUnEquip);
		// Every cell starts empty with no callback, so a cell with no matching slot stays blank.
		for(int i = 0; i< 7; i++){
			equip_slot[i].Init(null, null);
		}
		// Cell layout is 0 helmet, 3 accessory, 4 armor, 5 gloves and 6 boots, with weapons
		// filling cells 1 and 2 in list order.
		int weapCnt = 1;
		int selected_no = -1;
		int num = 0;
		foreach(MsgEquipSlot eslot in data.hero.Equip_slots) {
			if(eslot.Type_equip_slot =="HELMET"){
				equip_slot[0].Init(eslot, OnEquipSlot);
				selected_no = 0;
			}
			if(eslot.Type_equip_slot == "ACCESSORY") {
				equip_slot[3].Init(eslot, OnEquipSlot);
				selected_no = 3;
			}
			if(eslot.Type_equip_slot == "ARMOR") {
				equip_slot[4].Init(eslot, OnEquipSlot);
				selected_no = 4;
			}
			if(eslot.Type_equip_slot == "GLOVES") {
				equip_slot[5].Init(eslot, OnEquipSlot);
				selected_no = 5;
			}
			if(eslot.Type_equip_slot == "BOOTS") {
				equip_slot[6].Init(eslot, OnEquipSlot);
				selected_no = 6;
			}
			if(eslot.Type_equip_slot == "WEAPON") {
				selected_no = weapCnt;
				equip_slot[weapCnt++].Init(eslot, OnEquipSlot);
			}
				
			// With no cursor yet, this picks the requested slot if it holds equipment, or else the
			// first equipped slot in list order when nothing was requested. An existing cursor is
			// matched by Slot_id and swapped for the fresh slot object, and num keeps that slot's
			// cell index.
			if(cursorSlot == null) {
				if(equipData.sel != null && eslot.Slot_id == equipData.sel.Slot_id && eslot.Equip != null) {
					cursorSlot = eslot;
					num = selected_no;
				}else if(equipData.sel == null && eslot.Equip != null){
					cursorSlot = eslot;
					num = selected_no;
				}
			}else{
				if(cursorSlot.Slot_id == eslot.Slot_id) {
					cursorSlot = eslot;
					num = selected_no;
				}
			}
		}	
		// The cursor is shown only if the chosen slot still holds equipment after the rebuild.
		if(cursorSlot != null && cursorSlot.Equip != null) {
			SetSelectCursor(equip_slot[num].transform);
		} else {
			SetNoneSelectCursor();
		}
		manageBtn.gameObject.SetActive(!readOnly);
		unEquipBtn.gameObject.SetActive(!readOnly);
	}
	
	private void SetSelectCursor(Transform trans) {
		curImage.SetActiveEx(true);
		curImage.transform.SetLocalPositionX(trans.localPosition.x);
		// The cursor image sits on the cell's x and 10 units below its y.
		curImage.transform.SetLocalPositionY(trans.localPosition.y - 10);
		// cursorSlot must already be set, because the detail panel reads its equipment.
		equip_info.Init(cursorSlot.Equip, 0, readOnly);
		manageBtn.SetButtonActive(true, true);
		unEquipBtn.SetButtonActive(true, true);
	}
	
	private void SetNoneSelectCursor() {
		equip_info.Clear();
		curImage.SetActiveEx(false);
		manageBtn.SetButtonActive(false, true);
		unEquipBtn.SetButtonActive(false, true);
	}
	
	private void OnManage() {
		MsgEquip equip = cursorSlot.Equip;
		EquipManagePopup.Open(new EquipManagePopupData(equip, -1));
	}
	
	// 선택 장비 해제
	private void OnUnEquip() {
		EquipReleasePopup.Open(cursorSlot.Equip, popup => {
			// The cursor and panel are cleared only when the release popup reports that the item
			// was unequipped.
			if(popup.IsUnEquip()){
				InitCursor();
				SetNoneSelectCursor();
			}
		});
	}
	
	/// <summary>
	/// A filled slot only moves the cursor. An empty slot in editable mode opens the item picker if
	/// the slot is unlocked, and otherwise shows a notice built from the slot's open level.
	/// </summary>
	public void OnEquipSlot(EquipSlotCell slot) {
		MsgEquip equip = slot.equip_slot.Equip;
		if(equip == null) {
			if(!readOnly){
				if(!slot.lockObj.activeSelf) {
					EquipStuffPopup.Open(STUFF_VIEW.HEROEQUIP_STUFF, 1, null, slot.equip_slot.Type_equip_slot, UPGRADE_TYPE.UPGRADE_NONE, equipData.hero.Level, p => {
						EquipCellData e_data = p.GetSelectedItem(0);
	                    if(e_data != null) {
							// On success the server's hero replaces the stored one and the view is
							// rebuilt around this slot, and then the cursor is forced onto the
							// clicked cell.
							Net.Instance.ArmEquip(equipData.hero.Id, e_data.equip.Equip_id, slot.equip_slot.Slot_id, r => {
                                equipData.hero = r.Hero;
								equipData.sel = slot.equip_slot;
								SetEquipInfo(equipData);
								cursorSlot = slot.equip_slot;
								SetSelectCursor(slot.transform);
							});
						}
					});
				}else{
					Notice.ShowRawText(Message.Get("2748", slot.equip_slot.Open_lv), 2f);
				}
			}
		} else {
			cursorSlot = slot.equip_slot;
			SetSelectCursor(slot.transform);
		}
	}
			
	private void OnHeroChange(string id, object o) {
		HeroMap map = o as HeroMap;
		// Reloads the same hero by id from the changed map and rebuilds the whole view.
		equipData.hero = map.GetHero(equipData.hero.Id);
		SetEquipInfo(equipData);
	}
}
