/*
 * Shows a hero's equipment slots with a cursor, the cursor slot's equip details, and upgrade,
 * evolve, gem, refine and unequip buttons. SetEquipInfo rebuilds everything from an
 * EquipMenuPopupData and runs again after a manage popup or arm request returns. cursorSlot ties
 * the grid, details and buttons together, and each action works on its equip. ParamVip carries
 * stat changes out through the param_up event.
 */
using UnityEngine;
using com.evlalix.network;
using System.Collections.Generic;
using valvanor.scene;

public class HeroEquipView : MonoBehaviour
{
	public EquipDetailInfo equip_info;
  	public GameObject curImage;
	public valvanor.ngui.UIGridLayout equip_grid;
	public UIButton unEquipBtn;
	public UIButton upgradeBtn;
	public UIButton evoBtn;
	public UIButton gemBtn;
	public UIButton refBtn;

	private bool readOnly;
	private MsgEquipSlot cursorSlot;
	private EquipMenuPopupData equipData;

	/// <summary>
	/// Dropping the cursor on disable makes the next SetEquipInfo choose it afresh unless the seed
	/// selects one.
	/// </summary>
	public void OnDisable()
	{
        cursorSlot = null;
	}

	public void InitCursor()
	{
        cursorSlot = null;
	}

    public void SetEquipInfo(EquipMenuPopupData data)
    {
        // Details and buttons are cleared first; cursorSlot is not, so an earlier pick can survive
        // the rebuild.
        SetNoneSelectCursor();
        if(data.hero == null){
            return;
        }

        equipData = data;
		readOnly = equipData.readOnly;
		upgradeBtn.AddCallback(OnUpgrade);
		evoBtn.AddCallback(OnEvolove);
		gemBtn.AddCallback(OnGem);
		refBtn.AddCallback(OnRef);
		unEquipBtn.AddCallback(OnUnEquip);

		List<EquipSlotCellData> items = new List<EquipSlotCellData>();
		for(int i = 0 ; i < equipData.hero.Equip_slots.Count ; i++)
		{
			MsgEquipSlot slot = equipData.hero.Equip_slots.Get(i);

			if (equipData.sel != null && slot.Slot_id == equipData.sel.Slot_id)
			{
				cursorSlot = slot;
			}

            items.Add(new EquipSlotCellData(slot, OnEquipSlot));
		}
		equip_grid.SetModel(this, items);

		// No slot matched the selection: the cursor goes on the first cell whose equip has an
		// Equip_id, if any.
		if (cursorSlot == null)
		{
			equip_grid.ForEach<EquipSlotCell>((cell) => {
				if(cell.equip_slot.Equip != null && cell.equip_slot.Equip.Equip_id != null)
				{
					cursorSlot = cell.equip_slot;
					SetSelectCursor(cell.transform);
					return false;	
				}
				return true;
			});
		}
		else
		{
			// Otherwise the cell is found by Slot_id, since cursorSlot may be a slot object from
			// an earlier hero.
			equip_grid.ForEach<EquipSlotCell>((cell) => {
				if(cell.equip_slot.Slot_id == cursorSlot.Slot_id)
				{
					SetSelectCursor(cell.transform);
					return false;	
				}
				return true;
			});
		}
		// Read-only hides all five action buttons outright, whatever SetSelectCursor enabled.
		upgradeBtn.gameObject.SetActive(!readOnly);
		evoBtn.gameObject.SetActive(!readOnly);
		gemBtn.gameObject.SetActive(!readOnly);
		refBtn.gameObject.SetActive(!readOnly);
		unEquipBtn.gameObject.SetActive(!readOnly);
    }

	private void SetSelectCursor(Transform trans)
	{
		curImage.SetActiveEx(true);
		curImage.transform.SetLocalPositionX(trans.localPosition.x);
		curImage.transform.SetLocalPositionY(trans.localPosition.y);
		equip_info.Init(cursorSlot.Equip, 0, readOnly);
		
		upgradeBtn.SetButtonActive(true, true);
		evoBtn.SetButtonActive(true, true);
		gemBtn.SetButtonActive(true, true);
		refBtn.SetButtonActive(true, true);
		unEquipBtn.SetButtonActive(true, true);
		
		// Button states follow the equip, e.g. Enchant_level 5, a non-LEGEND grade and not unique:
		// upgrade off, evolve and refine on.
		upgradeBtn.SetButtonActive(cursorSlot.Equip.Enchant_level != 5, true);
		evoBtn.SetButtonActive(cursorSlot.Equip.Grade != "LEGEND" && cursorSlot.Equip.Enchant_level == 5 && !cursorSlot.Equip.Is_unique, true);
		// Gem needs at least one gem slot; refine also shows whenever Has_refine_result is set.
		gemBtn.SetButtonActive(true && cursorSlot.Equip.Gem_slots.GetCount() > 0, true);
		refBtn.SetButtonActive(cursorSlot.Equip.Has_refine_result || (cursorSlot.Equip.Enchant_level == 5 && !cursorSlot.Equip.Is_unique), true);
		unEquipBtn.SetButtonActive(true, true);
	}

	private void SetNoneSelectCursor()
	{
        equip_info.Clear();
        
        curImage.SetActiveEx(false);
        
        upgradeBtn.SetButtonActive(false, true);
        evoBtn.SetButtonActive(false, true);
        gemBtn.SetButtonActive(false, true);
        refBtn.SetButtonActive(false, true);
        unEquipBtn.SetButtonActive(false, true);
	}

	private void OnUpgrade()
	{
		MsgEquip clonedEquip = cursorSlot.Equip;
		// The popup returns the changed equip; it is written into the cursor slot and reselected
		// so the rebuild keeps the cursor there.
		EquipManagePopup.Open(new EquipManagePopupData(clonedEquip, (int)EquipManagePopup.Tab.UPGRADE), delegate(EquipManagePopup p) {
			cursorSlot.Equip = p.selectedEquip;
			equipData.sel = cursorSlot;
			SetEquipInfo(equipData);
		});
	}

	private void OnEvolove()
	{
		MsgEquip clonedEquip = cursorSlot.Equip;
		EquipManagePopup.Open(new EquipManagePopupData(clonedEquip, (int)EquipManagePopup.Tab.EVOLVE), delegate(EquipManagePopup p) {
			cursorSlot.Equip = p.selectedEquip;
			equipData.sel = cursorSlot;
			SetEquipInfo(equipData);
		});
	}

	private void OnGem()
	{
		MsgEquip clonedEquip = cursorSlot.Equip;
		EquipManagePopup.Open(new EquipManagePopupData(clonedEquip, (int)EquipManagePopup.Tab.GEM), delegate(EquipManagePopup p) {
			cursorSlot.Equip = p.selectedEquip;
			equipData.sel = cursorSlot;
			SetEquipInfo(equipData);
		});
	}

	private void OnRef()
	{
		MsgEquip clonedEquip = cursorSlot.Equip;
		EquipManagePopup.Open(new EquipManagePopupData(clonedEquip, (int)EquipManagePopup.Tab.REFINE), delegate(EquipManagePopup p) {
			cursorSlot.Equip = p.selectedEquip;
			equipData.sel = cursorSlot;
			SetEquipInfo(equipData);
		});
	}

	private void OnUnEquip()
	{
		EquipReleasePopup.Open(cursorSlot.Equip, (popup) =>
                {
                    // Only a confirmed unequip clears the cursor and details; the grid itself is
                    // not rebuilt here.
                    if (popup.IsUnEquip())
                    {
                        InitCursor();
                        SetNoneSelectCursor ();
					}
				});
	}

	public void OnEquipSlot(EquipSlotCell slot)
	{
		MsgEquip equip = slot.equip_slot.Equip;
		if (equip == null)
		{
			if (!readOnly)
			{
				if (!slot.lockObj.activeSelf)
				{
                    EquipStuffPopup.Open(STUFF_VIEW.HEROEQUIP_STUFF, 1, null,
					                     slot.equip_slot.Type_equip_slot, UPGRADE_TYPE.UPGRADE_NONE, equipData.hero.Level, delegate(EquipStuffPopup p){
						EquipCellData itemCell = p.GetSelectedItem(0);
						if (itemCell != null)
						{
                            // Stats before arming, turned into differences once the response
                            // arrives.
                            int pow = equipData.hero.Pow;
                            int intel = equipData.hero.Intel;
                            int vit = equipData.hero.Lds;
                            Net.Instance.ArmEquip(equipData.hero.Id, itemCell.equip.Equip_id, slot.equip_slot.Slot_id, delegate(MsgHeroAssignequipResponse r)
                                                  {
                                pow = r.Hero.Pow - pow;
                                intel = r.Hero.Intel - intel;
                                vit = r.Hero.Lds - vit;
                                
								// SetEquipInfo rebuilds from the new hero; the tapped cell is reused,
								// so cursorSlot takes its refreshed slot.
								equipData.hero = r.Hero;
								equipData.sel = slot.equip_slot;
								SetEquipInfo(equipData);
								cursorSlot = slot.equip_slot;
								// Differences go out as vit, intel, pow, in that constructor
								// order.
								EventComponent.SendEvent("param_up", new ParamVip(vit, intel, pow));
							});
						}
					} );
				}
				else
				{
                    Notice.ShowRawText(Message.Get("2748", slot.equip_slot.Open_lv), 2f, true, null);
                }
			}
		}
		else
		{
            // Filled slot: move the cursor and refresh details and buttons for it.
            cursorSlot = slot.equip_slot;
            SetSelectCursor(slot.transform);
		}
	}

	private void OnHeroChange(string id, object o)
	{
		// Replaces the seed's hero with the one of the same Id from the payload map, then
		// rebuilds.
		HeroMap heros = o as HeroMap;
		equipData.hero = heros.GetHero(equipData.hero.Id);
		SetEquipInfo (equipData);
	}
}

public class ParamVip
{
	public int v;
	public int i;
	public int p;

	public ParamVip(int v, int i, int p)
	{
		this.v = v;
		this.i = i;
		this.p = p;
	}
}
