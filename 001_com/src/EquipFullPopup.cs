/*
 * Tells the player the equipment count is at its limit and offers three ways out. The admin button
 * opens the inventory, the equip button opens hero selection, and the go button just closes. It
 * takes no seed, and SetContents reads the current lord from Net.
 */
using System;
using UnityEngine;
using com.evlalix.network;

public class EquipFullPopup : PopupBase {

	private const string CONFIRM_BUTTON = "go_btn";
	private const string ADMIN_BUTTON = "admin_btn";
    private const string EQUIP_BUTTON = "equip_btn";

    public UILabel heroCount;
	public static void Open(Action<EquipFullPopup> callback=null)
	{
		PopupManager.Open<EquipFullPopup>(null, callback);
	}
	
	void OnHeroAdmin()
	{
		InventoryPopup.Open();
		Close();
	}
	void OnEquip()
	{
		// Opens hero selection in INFO mode with every selectable hero sorted by attack, then
		// closes this popup.
		HeroSelectPopup.Open(HERO_SELECT_TYPE.INFO, new HeroCellFilter (HeroSelectView.AllSelectableFilter), 0, HeroSelectView.GetAllSortItems (HeroSortType.Atk), null);
		Close();
	}
	void OnGo()
	{        
        Close();
    }


	protected override void Init(UIWindow window)
	{
		window.AddCallback(CONFIRM_BUTTON, OnGo);
		window.AddCallback(ADMIN_BUTTON, OnHeroAdmin);
        window.AddCallback(EQUIP_BUTTON, OnEquip);
	}

    protected override void GetContents(object seed, Action callback)
	{
		callback.Call();
	}

	protected override void SetContents()
	{
        var myLord = Net.Instance.GetLord();

        // NGUI colour tags render only with encoding on. [FF0000] colours the current count red
        // and [-] ends the colour, so 120 of 100 reads 120 / 100 with 120 in red.
        heroCount.supportEncoding = true;
        heroCount.SetText("[FF0000]{0}[-] / {1}", myLord.Equip_count, myLord.Equip_count_max);
    }

	protected override void SetContentsLazy(){}
	protected override void PostClose(){}
	protected override void PostOpen(){}
	protected override void PreClose(){}
	protected override void PreOpen(){}
	

	/// <summary>
	/// Only the go button counts as OK; the other two buttons open another popup and then close.
	/// </summary>
	public bool IsOK()
	{
		return GetClickedButton() == CONFIRM_BUTTON;
	}

	protected override void OnFocusImpl (bool focus, object triggerObj) {}
}
