/*
 * Shows the lord's unequipped equipment in a grid that can be sorted and filtered by type, with a
 * detail panel, and lets the player manage one item or sell several. GetContents loads the
 * equipment list and refetches once if its count of unequipped items disagrees with the lord's
 * Equip_count. SetContents then fills the grid, builds both dropdowns and places the cursor. A
 * bSellMode flag switches selection between single-select for the manage button and multi-select
 * with a running price total for selling. A sale passes through one to three confirmation popups
 * before Net.Instance.SellItems is called with the checked items.
 */
using UnityEngine;
using com.evlalix.network;
using valvanor.ngui;
using valvanor.scene;
using System;
using System.Collections;
using System.Collections.Generic;

[RequireComponent(typeof(ButtonHandler))]
public class ItemTab : UITab {
	public const string EXPAND_BAG = "expand_bag";
	public const string EXPAND_RUNE = "expand_rune";
	public const string EXPAND_BUTTON = "expand_btn";
	public const string EQUIP_TYPE_BUTTON = "equip_sort_btn";
	public const string SORT_TYPE_BUTTON = "sort_btn";
	public const string BLOCK_BUTTON = "block";
	public const string BLOCK_EQUIP_BUTTON = "equip_block";
	public const string BLOCK_SORT_BUTTON = "sort_block";
	public const string SELL_BUTTON = "sell_btn";
	const string MANAGE_BUTTON = "manage_btn";
	const string SELLOK_BUTTON = "sellOK_btn";

	public GameObject expand;

	public UILabel labelSellText;
	public GameObject sellPanel;
	public GameObject mainObj;

	public DropDown sorter;
	public DropDown sorter_equiptype;
	public Color btn_color_sell = new Color (0.58039218f, 0.039215688f, 0.7647059f);
	public Color btn_color_back = new Color (1f, 0.66666669f, 0.13725491f);

	/// <summary>
	/// True while the tab is in sell mode; only OnSellMode flips it, and PostClose calls OnSellMode
	/// to leave the mode on close.
	/// </summary>
	bool bSellMode;
	/// <summary>
	/// The last cell picked in normal mode; sell-mode clicks leave it untouched, so OnSellMode can
	/// restore that selection when the mode ends.
	/// </summary>
	EquipCell selected_cell;

	public EquipDetailInfo equip_info;
	public UILabel totalCount;
	public UILabel totalPrice;
	public UISprite btnSpr;

	public UIGridLayout grid;
	public UIScrollView scrollView;

	public ObjSwitch objSwitch;
	/// <summary>
	/// Every equipment item from the server, equipped or not; SetEquipModel filters it for display.
	/// </summary>
	IList<MsgEquip> items;

	/// <summary>
	/// Active type filter; ALL keeps every unequipped item.
	/// </summary>
	public EquipType e_EquipType;
	/// <summary>
	/// The comparer chosen in the sort dropdown, kept so SetEquipModel can reapply it after
	/// rebuilding the grid; it starts as acquisition-time order.
	/// </summary>
	public object sort_object;
	int equip_cnt = 0;
	/// <summary>
	/// Wires the buttons and sets the default state: no selection, no type filter, acquisition-time
	/// sort and a hidden detail panel.
	/// </summary>
	protected override void Init() {
		buttons.AddCallback(MANAGE_BUTTON, OnManage);
		buttons.AddCallback(SELLOK_BUTTON, OnSellOK);
		buttons.AddCallback(EXPAND_BAG, OnExpandBag);
		buttons.AddCallback(EXPAND_RUNE, OnExpandRune);
		// The plain expand button toggles the expand menu holding the bag and rune buttons.
		buttons.AddCallback(EXPAND_BUTTON, OnExpand);
		buttons.AddCallback(BLOCK_BUTTON, OnBlock);
		buttons.AddCallback(SELL_BUTTON, OnSellMode);
		selected_cell = null;
		bSellMode = false;
		e_EquipType = EquipType.ALL;
		sort_object = new ItemAcquiredTimeComparer ();
		equip_info.gameObject.SetActive (false);

		// equip.changed hands a new item list to OnChangeEquip, while consume.changed triggers a
		// full Refresh.
		RegisterEvent("equip.changed", OnChangeEquip);
		RegisterEvent("consume.changed", Refresh);

	}
	/// <summary>
	/// Counts items whose Hero_id is null or empty. If the count matches the lord's Equip_count the
	/// list is used as is; otherwise RetryData fetches once more and continues without recounting.
	/// For example, 40 items with 12 equipped give 28, which must equal Equip_count.
	/// </summary>
	protected override void GetContents(object seed, Action callback) {
		Net.Instance.GetEquipItems(i => {
			items = i;
			equip_cnt = 0;
			foreach (MsgEquip eq in items) {
				if (eq.Hero_id == null || eq.Hero_id.Length == 0) {
					equip_cnt++;
				}
			}
			if (Net.Instance.GetLord ().Equip_count == equip_cnt) {
				callback.Call ();
			} else {
				RetryData (callback);
			}
		});
	}
	/// <summary>
	/// Calls InvalidateEquipItems before requesting the list again, then stores whatever comes back
	/// and continues without a second check.
	/// </summary>
	public void RetryData( Action callback) {
		Net.Instance.InvalidateEquipItems ();
		Net.Instance.GetEquipItems (i => {
			items = i;
			callback.Call ();
		});
	}

	/// <summary>
	/// Runs after GetContents and on expand.changed: it shows the owned and maximum counts,
	/// rebuilds the grid, then the dropdowns, and places the cursor last because ResetCursor reads
	/// the grid's cells.
	/// </summary>
	protected override void SetContents() {
		var lord = Net.Instance.GetLord();
		totalCount.SetText ("{0} / {1}", lord.Equip_count, lord.Equip_count_max);

		SetEquipModel ();
		InitSorter ();

		ResetCursor();
	}
	/// <summary>
	/// Builds cell data for every item, then keeps only unequipped items that match e_EquipType. A
	/// non-empty result goes to the grid; an empty one switches the view to the Empty object
	/// instead.
	/// </summary>
	void SetEquipModel() {
		// init contents
		HeroMap heroes = Net.Instance.GetHeroes();
		List<EquipCellData> datas = items.ConvertAll(e=>new EquipCellData(heroes.GetHero(e.Hero_id), e, e.GetEquipSlot(), OnSelectItem));
		datas = datas.FindAll (cell => cell.equip.Hero_id.IsEmpty() && (cell.equip.GetEquipType() == e_EquipType || e_EquipType == EquipType.ALL));
		if (datas.Count > 0) {
			objSwitch.Set ("Equip");
			grid.SetContents (this, datas);
			// The saved sort_object is reapplied because the grid has just received new data;
			// ItemEquipIdComparer is passed as the second comparer.
			grid.GetModel ().SetGlobalSorter ((IComparer)sort_object, new ItemEquipIdComparer ());
			grid.RefreshContents ();
		} else {
			objSwitch.Set ("Empty");
		}
		MsgLord lord = Net.Instance.GetLord ();
		totalCount.SetText ("{0} / {1}", lord.Equip_count, lord.Equip_count_max);		
	}
	/// <summary>
	/// These listeners are added on open and removed in PostClose, so they only fire while the tab
	/// is open.
	/// </summary>
	protected override void PreOpen () {
		EventComponent.RegisterListener ("refine_success",OnRefineSuccess);	
		EventComponent.RegisterListener ("expand.changed",SetContents);	
	}

	protected override void PostClose () {
		EventComponent.DeregisterListener ("refine_success",OnRefineSuccess);	
		EventComponent.DeregisterListener ("expand.changed",SetContents);	
		SetOffIsNew ();

		// OnSellMode flips the mode off and restores the normal-mode buttons, so the tab reopens
		// in normal mode.
		if(bSellMode)
			OnSellMode();
	}

	void SetOffIsNew() {
		if (items != null) {
			foreach (MsgEquip item in items) {
				item.Is_new = false;
			}
		}
	}

	/// <summary>
	/// The event payload is taken as the new List&lt;MsgEquip&gt;, which is marked seen and
	/// displayed again.
	/// </summary>
	void OnChangeEquip(object data) {
		items = data as List<MsgEquip>;
		SetOffIsNew ();
		SetEquipModel ();
		ResetCursor ();
	}
	void OnManage() {
		EquipManagePopup.Open(new EquipManagePopupData(GetSelectedItem(0),-1), OnManagePopupClosed);
	}

	/// <summary>
	/// Entering sell mode unchecks every cell, hides the details, swaps the manage button for a
	/// disabled sell-OK button and zeroes the price. Leaving it unchecks cells and clears sell
	/// icons, then passes selected_cell to OnSelectItem to restore the normal-mode selection.
	/// </summary>
	void OnSellMode() {
		bSellMode = !bSellMode;
		if(bSellMode) {
			buttons.GetButton(MANAGE_BUTTON).gameObject.SetActive(false);
			buttons.GetButton(SELLOK_BUTTON).gameObject.SetActive(true);
			buttons.GetButton(SELLOK_BUTTON).isEnabled = false;
			List<EquipCell> selList = grid.GetSelectedCellList<EquipCell>();
			foreach (EquipCell cell in selList) {
				cell.toggle.value = false;
			}
			SetEquipInfo(null);
			sellPanel.SetActive(true);
			UILabelEx.SetText(labelSellText, Message.Get("BACK"));
			totalPrice.SetNumber(0);
		}else{
			buttons.GetButton(MANAGE_BUTTON).gameObject.SetActive(true);
			buttons.GetButton(SELLOK_BUTTON).gameObject.SetActive(false);
			List<EquipCell> selList = grid.GetSelectedCellList<EquipCell>();
			foreach (EquipCell cell in selList) {
				cell.toggle.value = false;
				cell.SetSellIcon(false);
			}
			sellPanel.SetActive(false);
			// reload mode
			if(selected_cell != null){
				OnSelectItem(selected_cell);
			} else {
				SetEquipInfo( null );
			}
			UILabelEx.SetText(labelSellText, Message.Get("SELL"));
			selList = grid.GetSelectedCellList<EquipCell>();
			if (selected_cell != null) {
				buttons.GetButton(MANAGE_BUTTON).isEnabled = true;
			}else{
				buttons.GetButton(MANAGE_BUTTON).isEnabled = false;
			}
		}
	}
	/// <summary>
	/// Scans the checked cells once: any SPECIAL, EPIC or LEGEND grade sets isGrade, any cell still
	/// assigned to a hero sets isEquip, and the Sell_price values are summed, e.g. 120 + 300 = 420.
	/// If an item is equipped, a warning popup comes before the grade check.
	/// </summary>
	void OnSellOK() {

		bool isConfirm = false;
		bool isGrade = false;
		bool isEquip = false;
		int cost = 0;
		List<EquipCell> selList = grid.GetSelectedCellList<EquipCell>();
		foreach (EquipCell cell in selList) {
			if(cell.data.equip.Grade == "SPECIAL" 
				|| cell.data.equip.Grade == "EPIC" 
				|| cell.data.equip.Grade == "LEGEND")
				isGrade = true;
			if(!cell.data.equip.Hero_id.IsEmpty ())
				isEquip = true;
			cost += cell.data.equip.Sell_price;
		}
		if (isEquip) {
			ConfirmPopup.OpenMessage (
				"CONFIRM",
				Message.Get ("SELL_WARNING_TEXT"),
				"OK",
				p => {
					if (p.GetClickedButton () == "ok_button") {
						SellGradeCheck (isGrade, cost);
					}
				});
			return;
		}else{
			SellGradeCheck (isGrade, cost);
		}

	}

	/// <summary>
	/// High-grade items get a second confirmation; otherwise the flow goes straight to the price
	/// prompt. Cancelling any popup ends it.
	/// </summary>
	void SellGradeCheck(bool isGrade,int cost){
		if (isGrade) {
			ConfirmPopup.OpenMessage (
				"CONFIRM",
				"2823",
				"OK",
				p => {
					if (p.GetClickedButton () == "ok_button") {
						SellEquip (cost);
					}
				});
		}else{
			SellEquip(cost);
		}
	}

	/// <summary>
	/// Builds the final prompt from localized texts around the summed cost; only OK in
	/// OnSellConfirmed sends the sale.
	/// </summary>
	void SellEquip(int cost){
		string mesCost = String.Format("{0} {1} {2}\n{3}",Message.Get("SELL_ALL"),cost,Message.Get("WAS_GOLD"),Message.Get("SELL_QUES"));
		ConfirmPopup.OpenMessage ("2104", mesCost, "OK", OnSellConfirmed);
	}
	void OnSellConfirmed(ConfirmPopup p) {
		if (p.GetClickedButton () == "ok_button") {
			// The selection is read when OK is clicked, not when the cost was summed; the reply
			// updates the owned count and zeroes the shown total.
			Net.Instance.SellItems (GetSelection (), res => {
				var lord = Net.Instance.GetLord ();
				totalCount.SetText ("{0} / {1}", lord.Equip_count, lord.Equip_count_max);
				TitleMessagePopup.OpenTitleMessagePopup(Message.Get("SELL"),Message.Get("2759"));
				totalPrice.SetNumber(0);
			});
		}
	}
	/// <summary>
	/// In normal mode it shows the checked cell's details or, when none is checked, checks the cell
	/// at (0, 0) and updates through the data overload of OnSelectItem. In sell mode it only
	/// disables sell-OK and hides the details. The scroll view resets in both cases.
	/// </summary>
	void ResetCursor() {
		if(bSellMode == false) {
			EquipCell eq_cell = grid.GetSelectedCell<EquipCell>();
			if(eq_cell != null) {
				SetEquipInfo(eq_cell.data.equip);
			}else{
				EquipCell cell = grid.GetCellComponent<EquipCell>(0, 0);
				if(cell != null) {
					cell.toggle.value = true;
					OnSelectItem( cell.data, true );
				}
			}
		}else {
			buttons.GetButton(SELLOK_BUTTON).isEnabled = false;
			SetEquipInfo (null);
		}
		scrollView.ResetPosition();
	}

	/// <summary>
	/// A checked cell is unchecked; an unchecked one is checked, and in normal mode the last
	/// previously checked cell is unchecked first. Afterwards sell mode enables sell-OK when at
	/// least one cell is checked and totals their prices, while normal mode enables manage only
	/// when exactly one is checked.
	/// </summary>
	internal void OnSelectItem(EquipCell cell) {
		if (cell == null)
			return;
		List<EquipCell> selList = grid.GetSelectedCellList<EquipCell>();
		if (cell.toggle.value == true) {
			//already selected, deselect
			cell.toggle.value = false;
			if(!bSellMode)
				selected_cell = null;
			SetEquipInfo (null);
		}else {
			if(!bSellMode) {
				selected_cell = cell;
				//deselect older one
				if(selList.Count >= 1) {
					EquipCell target = selList[selList.Count - 1];
					target.toggle.value = false;
				}
			}
			//set staying one
			cell.toggle.value = true;
			SetEquipInfo (cell.data.equip);
		}
		if(bSellMode)
			cell.SetSellIcon(cell.toggle.value);
		selList = grid.GetSelectedCellList<EquipCell>();
		if(bSellMode) {
			buttons.GetButton(SELLOK_BUTTON).isEnabled = selList.Count >= 1;
			int cost = 0;
			foreach (EquipCell cel in selList) {
				cost += cel.data.equip.Sell_price ;
			}
			totalPrice.SetNumber(cost);
		}else{
			buttons.GetButton(MANAGE_BUTTON).isEnabled = selList.Count == 1;
		}
	}

	/// <summary>
	/// Used by ResetCursor after it has checked a cell itself; it only updates the details and the
	/// manage button and leaves selected_cell unchanged.
	/// </summary>
	internal void OnSelectItem( EquipCellData data, bool sel) {
		SetEquipInfo (data.equip);
		List<MsgEquip> selList = GetSelection();
		if (!bSellMode) {
			buttons.GetButton(MANAGE_BUTTON).isEnabled = selList.Count == 1;
		}else {
			buttons.GetButton(MANAGE_BUTTON).isEnabled = false;	// always disable
		}
	}
	/// <summary>
	/// A null equip hides mainObj, and equip_info.Init still receives it.
	/// </summary>
	void SetEquipInfo(MsgEquip equip) {
		if (equip == null) {
			mainObj.SetActive (false);
		} else {
			mainObj.SetActive (true);
		}
		equip_info.Init(equip);
	}
	List<MsgEquip> GetSelection() {
		var selection = grid.GetSelectedDataList<EquipCellData>();
		return selection.ConvertAll(c => c.equip);
	}
	/// <summary>
	/// Returns null when nothing is selected or idx is past the end; OnManage asks for index 0.
	/// </summary>
	public MsgEquip GetSelectedItem(int idx) {
		List<MsgEquip> selList = GetSelection();
		if(selList.IsEmpty() || idx >= selList.Count)
			return null;
		return selList[idx];
	}

	public void SetEquipType(EquipType type) {
		e_EquipType = type;
		Refresh ();
	}

	public bool CheckType(EquipType type) {
		if (e_EquipType == type) {
			return true;
		}
		return false;
	}

	void OnExpandBag() {
		Net.Instance.GetInventory(res=>ExpandBagPopup.Open(res.Bags,null));
	}
	void OnExpandRune() {
		var lord = Net.Instance.GetLord ();
		MsgExpandPair expand = Net.Instance.GetExpandInfo (ExpandType.BAG);
		ExpandPopup.Open (ExpandType.BAG, () => {
			var exp = Net.Instance.GetExpandInfo(ExpandType.BAG);
			var lo = Net.Instance.GetLord();
			return lo.Equip_count_max - exp.Current_expand.Expand_amount;
		});
	}
	void OnExpand() {
		expand.SetActive(!expand.activeSelf);
	}

	/// <summary>
	/// Runs on every SetContents. The sort dropdown is initialised only once, under
	/// PrefId.SORT_ITEM_POPUP, then sorted; the type dropdown is initialised each time with seven
	/// entries whose data are the indices 0 to 6.
	/// </summary>
	void InitSorter() {
		List<DropDownCellData> datas = new List<DropDownCellData>();
		datas.Add(new DropDownCellData(SortTypeEx.GetSortName(SortType.GET), new ItemAcquiredTimeComparer()));
		datas.Add(new DropDownCellData(SortTypeEx.GetSortName(SortType.GRADE), new ItemRarityComparer()));
		datas.Add(new DropDownCellData(SortTypeEx.GetSortName(SortType.INTEL), new ItemIntComparer()));
		datas.Add(new DropDownCellData(SortTypeEx.GetSortName(SortType.POWER), new ItemPowerComparer()));
		datas.Add(new DropDownCellData(SortTypeEx.GetSortName(SortType.LEAD), new ItemLeadComparer()));
		datas.Add(new DropDownCellData(SortTypeEx.GetSortName(SortType.EQUIP),new ItemReqLevelComparer()));
		if(sorter != null) {
			if(!sorter.IsInitialized()) {
				sorter.Init(PrefId.SORT_ITEM_POPUP, datas, OnSort);
			}
			sorter.Sort();
		}

		List<DropDownCellData> datas_equiptype = new List<DropDownCellData>();
		for (int i = 0; i <7; i++) {
			DropDownCellData cData = new DropDownCellData(Message.Get(EquipTypeName.GetName(i)), i);
			datas_equiptype.Add(cData);
		}
		sorter_equiptype.Init(datas_equiptype, OnSort_equiptype);
		sorter_equiptype.Sort ();

	}
	/// <summary>
	/// Keeps the chosen comparer for later rebuilds and applies it to the current grid model.
	/// </summary>
	void OnSort(DropDownCellData o) {
		sort_object = o.data;
		grid.GetModel().SetGlobalSorter((IComparer)o.data, new ItemEquipIdComparer());
	}
	/// <summary>
	/// The entry's data is the int index, cast to EquipType; the grid is filtered again and the
	/// cursor reset.
	/// </summary>
	void OnSort_equiptype(DropDownCellData o) {
		e_EquipType = (EquipType)(int)o.data;
		SetEquipModel ();
		ResetCursor ();
	}

	void OnBlock() {
		expand.SetActive(false);
	}

	/// <summary>
	/// A unique refined item triggers a full Refresh; otherwise the cell with the same Equip_id
	/// goes to OnSelectItem, and returning false stops the ForEach.
	/// </summary>
	void OnRefineSuccess(object seed) {
		MsgEquip equip = seed as MsgEquip;
		if(equip.Is_unique) {
			Refresh();
		}else{
			grid.ForEach<EquipCell>(cell=>{
				if(cell.GetEquip().Equip_id == equip.Equip_id) {
					OnSelectItem(cell);
					return false;
				}
				return true;
			});
		}
	}
	/// <summary>
	/// After an evolve, every checked cell is unchecked and the details are hidden.
	/// </summary>
	void OnManagePopupClosed(EquipManagePopup popup) {
		if (popup.IsEvolve ()) {
			List<EquipCell> selList = grid.GetSelectedCellList<EquipCell> ();
			foreach (EquipCell cell in selList) {
				cell.toggle.value = false;
				cell.SetSellIcon (false);
			}
			SetEquipInfo (null);
		}
	}
}
