/*
 * Shows one hero's equipment slots in a popup grid, with a cursor on the selected slot and the
 * details of its equip. Open packs the hero, selected slot and read-only flag into a seed.
 * GetContents stores the seed, and SetContents rebuilds the grid, cursor and details from it.
 * Arming an empty slot and the hero.changed event both put a fresh hero into the seed and redraw
 * through RefreshSeed.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using com.evlalix.network;
using valvanor.ngui;

/// <summary>
/// Seed passed to the popup; sel names the slot the cursor starts on, matched by Slot_id.
/// </summary>
public class EquipMenuPopupData
{
	public MsgHero hero;
	public MsgEquipSlot sel;
	public bool readOnly;
	
	public EquipMenuPopupData(MsgHero hero, MsgEquipSlot sel = null, bool readOnly = false)
	{
		this.hero = hero;
		this.sel = sel;
		this.readOnly = readOnly;
	}
}

public class EquipMenuPopup : PopupBase
{
	public const string MANAGE_BUTTON = "manage_btn";
	public const string UNEQUIP_BUTTON = "unequip_btn";
	public EquipDetailInfo equip_info;
	public UIGridLayout grid;
	public GameObject curImage;
	
	private bool readOnly;
	private MsgEquipSlot cursorSlot;
	private EquipMenuPopupData equipData;

	protected override void Init(UIWindow window)
	{
		window.AddCallback(MANAGE_BUTTON, OnManage);
		window.AddCallback(UNEQUIP_BUTTON, OnUnEquip);
		RegisterEvent("hero.changed", OnHeroChange);//绑定事件(侦听者模式)
	}
	
	protected override void PreOpen()
	{

	}
	
	protected override void PreClose()
	{
	}
	
	protected override void PostOpen()
	{
	}

	protected override void SetContentsLazy()
	{
	}
	
	/// <summary>
	/// Stores the seed and its read-only flag before signalling that contents are ready.
	/// </summary>
	protected override void GetContents(object seed, Action callback)
	{
		equipData = seed as EquipMenuPopupData;
		readOnly = equipData.readOnly;
		
		callback.Call();
	}
	
	protected override void SetContents()
	{
		List<EquipSlotCellData> items = new List<EquipSlotCellData>();
		for(int i = 0 ; i < equipData.hero.Equip_slots.Count ; i++)
		{
			MsgEquipSlot slot = equipData.hero.Equip_slots.Get(i);
			// Remembers the slot whose Slot_id matches the seed's selection; if several match, the
			// last one wins.
			if (slot.Slot_id == equipData.sel.Slot_id)
			{
				cursorSlot = slot;
			}

			items.Add(new EquipSlotCellData(slot, OnEquipSlot));
			
		}
		grid.SetModel(this, items);

		// Places the cursor 10 units below the cell holding cursorSlot, compared by reference; the
		// lambda returns false at the match to stop the walk.
		grid.ForEach<EquipSlotCell>((cell) => {
			if(cell.equip_slot == cursorSlot)
			{
				curImage.transform.SetLocalPositionX(cell.transform.localPosition.x);
				curImage.transform.SetLocalPositionY(cell.transform.localPosition.y - 10);
				return false;	
			}
			return true;
		});

		// Details and cursor are shown only when the selected slot holds an equip.
		MsgEquip equip = cursorSlot.Equip;
		if (equip != null)
		{
			equip_info.Init(equip, 0, true);
			curImage.SetActiveEx(true);
		}
		else
			curImage.SetActiveEx(false);
		if (readOnly)	
		{
			window.GetButton(MANAGE_BUTTON).isEnabled = false;
		}
		else
			window.GetButton(MANAGE_BUTTON).isEnabled = true;
	}
	
	protected override void PostClose()
	{
	}
	
	public static void Open(MsgHero hero, MsgEquipSlot sel, bool readOnly = false, Action<EquipMenuPopup> callback = null)
	{
		PopupManager.Open<EquipMenuPopup>(new EquipMenuPopupData(hero, sel, readOnly), callback);
	}

	void OnManage()
	{
		// Manage opens on tab index -1 for the cursor slot's equip; an empty slot does nothing.
		MsgEquip clonedEquip = cursorSlot.Equip;
		if (clonedEquip == null)
			return;
		EquipManagePopup.Open(new EquipManagePopupData(clonedEquip, -1), null);
	}

	void OnUnEquip()
	{
		if (cursorSlot.Equip == null)
			return;
		EquipReleasePopup.Open(cursorSlot.Equip, null);
	}

	public void OnEquipSlot(EquipSlotCell slot)
	{
		MsgEquip equip = slot.equip_slot.Equip;
		if(equip == null)
		{ 
			if (!readOnly)
			{
				if (!slot.lockObj.activeSelf)
				{
                // Empty and unlocked: the player picks one equip for this slot type at the hero's
                // level, which is then armed.
                EquipStuffPopup.Open(STUFF_VIEW.HEROEQUIP_STUFF, 1, null, slot.equip_slot.Type_equip_slot, UPGRADE_TYPE.UPGRADE_NONE, equipData.hero.Level, delegate(EquipStuffPopup p)
                {
                    EquipCellData itemCell = p.GetSelectedItem(0);
                    if (itemCell != null)
                    {
                        Net.Instance.ArmEquip(equipData.hero.Id, itemCell.equip.Equip_id, slot.equip_slot.Slot_id, delegate(MsgHeroAssignequipResponse r)
                        {
                            // The server's hero replaces the seed's, and the tapped slot becomes
                            // the selection, so the refresh redraws with the cursor on it.
                            equipData.hero = r.Hero;
                            equipData.sel = slot.equip_slot;
                            RefreshSeed(equipData);
                        });
                    }
                });
                }
				else
				{
                    // A locked slot instead shows a notice formatted with the level at which it
                    // opens.
                    Notice.ShowRawText(Message.Get("2748", slot.equip_slot.Open_lv), 2f, true, null);
                }
			}
		}
		else 
		{
			// Filled slot: move the cursor and details without rebuilding the grid.
			cursorSlot = slot.equip_slot;
			curImage.transform.SetLocalPositionX(slot.transform.localPosition.x);
			curImage.transform.SetLocalPositionY(slot.transform.localPosition.y - 10);

			MsgEquip cursorEquip = cursorSlot.Equip;
			equip_info.Init(cursorEquip, 0, true);
		}
	}

	private void OnHeroChange(object o)
	{
		// The hero.changed payload is read as a HeroMap; the same hero is fetched by Id and the
		// popup refreshed.
		HeroMap heroes = o as HeroMap;
		equipData.hero = heroes.GetHero(equipData.hero.Id);
		RefreshSeed(equipData);
	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{

	}
}
