/*
 * Popup for choosing up to three tactics for the battle type given as the opening seed ("PVP",
 * "PVE", "ARENA", "DEFEND"). SetContents fills the grid from the setting list for that type. It
 * also copies the equipped tactics into a working list and a snapshot that records owned amounts.
 * Equip, release and buy actions change only the working list and the slot display. On close,
 * PostClose compares the list with the snapshot and, if they differ, sends EquipTactics. When that
 * call succeeds, the Is_equipped flags in the cached setting list are updated to match.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class TacticsPopup : PopupBase {
	public const string BUY_BUTTON = "btnBuy";
	public const string EQUIP_BUTTON = "btnEquip";

	public const string SLOT1_BUTTON = "equiped1";
	public const string SLOT2_BUTTON = "equiped2";
	public const string SLOT3_BUTTON = "equiped3";

	/// <summary>
	/// Read without null checks by OnEquip, OnBuy, SetBtn and AutoEquip; SetContents sets it by
	/// selecting the first grid cell.
	/// </summary>
	private MsgTactic selectTactic;
	/// <summary>
	/// Working list in equip order. It can hold tactics with zero owned; these stay in the list but
	/// take no slot.
	/// </summary>
	private List<MsgTactic> equipedTactics;

	// case in popup close without confirm
	private List<MsgTacticData> setTactics;

	public valvanor.ngui.TexLoader texEquiped1;
	public valvanor.ngui.TexLoader texEquiped2;
	public valvanor.ngui.TexLoader texEquiped3;
	public UILabel labelHave1;
	public UILabel labelHave2;
	public UILabel labelHave3;
	public UILabel labelName1;
	public UILabel labelName2;
	public UILabel labelName3;
	public UILabel labelBtn;
	public valvanor.ngui.UIGridLayout gridTactics;

	protected MsgItemEquiptacticRequest res;
	protected string type;
	protected ListOrderCellData listData;
	
	/// <summary>
	/// Button names map to handlers; each slot button releases the tactic shown in that slot.
	/// </summary>
	protected override void Init(UIWindow window) {
		window.AddCallback(BUY_BUTTON, OnBuy);
		window.AddCallback(EQUIP_BUTTON, OnEquip);
		window.AddCallback(SLOT1_BUTTON, OnRelease1);
		window.AddCallback(SLOT2_BUTTON, OnRelease2);
		window.AddCallback(SLOT3_BUTTON, OnRelease3);
	}

	protected override void PreOpen() {

	}

	protected override void PreClose() {

	}

	protected override void PostOpen() {
		
	}

	protected override void SetContentsLazy() {
	}

	/// <summary>
	/// The seed is the battle-type string; no data is fetched, so the callback runs at once.
	/// </summary>
	protected override void GetContents(object seed, Action callback) {
		type = seed as string;
		callback();
	}

	protected override void SetContents() {
		// Both lists are rebuilt on every fill, so reopening the popup starts from the server's
		// current equipped flags.
		equipedTactics = new List<MsgTactic>();
		setTactics = new List<MsgTacticData>();

        if (type == "PVP")
        {
            SetModels(Net.Instance.GetSetting().Pvp_tactics);
        }
        else if (type == "PVE")
        {
            SetModels(Net.Instance.GetSetting().Pve_tactics);
        }
		else if (type == "ARENA")
		{
			SetModels(Net.Instance.GetSetting().Arena_tactics);
		}
		else if (type == "CONQUEST") { // 정복전 추가
		}
		else if (type == "DEFEND")
			SetModels(Net.Instance.GetSetting().Defend_tactics);	
		
		// Selecting cell (0,0) sets selectTactic and the button label before any user input.
		var cell = gridTactics.GetCellComponent<TacticsItemCell>(0, 0);
		if(cell != null) {
			cell.toggle.value = true;
			OnSelectCell(cell.tactic);
		}
		DrawEquiped();
	}

	/// <summary>
	/// A save is needed if the counts differ, if an equipped tactic is missing from the snapshot,
	/// or if its current amount differs from the snapshotted amount.
	/// </summary>
	protected override void PostClose() {
		bool change_equiped = false;

		//같을 때 체크
		if (equipedTactics.GetCount () != setTactics.GetCount ()) {
			change_equiped = true;
		} else {
			int i = 0;
			foreach (MsgTactic tactic in equipedTactics) {
				i = 0;
				foreach (MsgTacticData data in setTactics) {
					if (tactic.Type_tactic == data.tactic.Type_tactic) {
						if (GetTacticAmount (tactic.Type_tactic) != data.count) {
							change_equiped = true;
						}
						break;
					}
					i++;
				}

				// i reaches the snapshot size only when the inner loop found no match, meaning
				// this tactic was not equipped at open.
				if (setTactics.GetCount() == i) {
					change_equiped = true;
					break;
				}

				if (change_equiped) {
					break;
				}
			}
		}

		if (!change_equiped) {
			return;
		}
	
		// Sends the working list in order; the setting flags change only in the success callback.
		Net.Instance.EquipTactics(type, equipedTactics, () => {

            if (type == "PVP")
            {
                SetSettingValue(Net.Instance.GetSetting().Pvp_tactics);
            }
            else if (type == "PVE")
            {
                SetSettingValue(Net.Instance.GetSetting().Pve_tactics);
            }
			else if (type == "CONQUEST") { // 정복전 추가
			}
			else if (type == "ARENA")
			{
				SetSettingValue(Net.Instance.GetSetting().Arena_tactics);
			}
			else if (type == "DEFEND")
			{
				SetSettingValue(Net.Instance.GetSetting().Defend_tactics);
			}


        });

	}

	/// <summary>
	/// Works as a toggle. If the selection is already equipped, it is released through its slot.
	/// Otherwise it is added when fewer than three are equipped.
	/// </summary>
	public void OnEquip()
	{
		int i = 0;
		if (equipedTactics.Count <= 3) {
			foreach(MsgTactic tac in equipedTactics){
				if(tac.Type_tactic == selectTactic.Type_tactic) {
					if(i == 0) OnRelease1();
					if(i == 1) OnRelease2();
					if(i == 2) OnRelease3();
					return;
				}
				// Counts only owned tactics, so i matches the slot numbering of GetShownTactic.
				// Example: [A(0), B(2)] with B selected gives i=0, so OnRelease1 runs.
				if(GetTacticAmount(tac.Type_tactic) > 0) ++i;
			}
			
			if (equipedTactics.Count < 3) {
				equipedTactics.Add(selectTactic);
				DrawEquiped();
				OnSelectCell(selectTactic);
			}
		}
	}

	public void OnBuy(){
		// Pack sizes; each price is size times Need_rune, e.g. 5 × 30 = 150 runes.
		int[] values = {1, 5, 10, 20};

		List<ListOrderCellData> list = new List<ListOrderCellData>();
		
		for(int index=0; index<4; ++index) {
			int total = (values[index] * selectTactic.Need_rune);
			string price = total.ToString();
			string nameInguide =Message.Get("PIECE_BUY") + " " + values[index].ToString();
			
			ListOrderCellData data = new ListOrderCellData(nameInguide, values[index], price, "RUNE", OnBuyTactic);
			list.Add(data);
		}
		
		// After the list popup closes, Equip is enabled once the tactic is owned.
		ListPopup.Open(list, 0, selectTactic.Name, delegate (ListPopup p) {
			int amount = GetTacticAmount(selectTactic.Type_tactic);
			if(amount > 0) {
				UIButtonEx.SetButtonActive(window.GetButton(EQUIP_BUTTON), true, true);
			}
		});
	}

	void OnBuyTactic(ListOrderCellData data) {
		if (data == null) 
			return;

		// Checks runes for the whole pack before showing the confirm dialog.
		if (!Net.Instance.CheckResourceEnough (selectTactic.Need_rune * data.value, NavigatorCondiType.RUNE))
			return;
		
		listData = data;
		ConfirmPopup.OpenMessage("1311", Message.Get("2725"), Message.Get("BUY"), delegate(ConfirmPopup p) {
			// Only "ok_button" buys; any other button just closes the dialog.
			if(p.GetClickedButton() == "ok_button")
				BuyTactic(data.value);
		});
	}

	private void BuyTactic(int value)
	{
		// On success the grid is rebuilt from the setting list so the cells show the new owned
		// counts.
		Net.Instance.BuyTactics (selectTactic.Type_tactic, value, delegate(MsgLord lord) {
			TitleMessagePopup.OpenTitleMessagePopup (null, Message.Get ("2129", selectTactic.Name, value));

			AutoEquip ();

            if (type == "PVP")
            {
                gridTactics.SetModel(this, Net.Instance.GetSetting().Pvp_tactics);
            }
            else if (type == "PVE")
            {
                gridTactics.SetModel(this, Net.Instance.GetSetting().Pve_tactics);
            }
			else if (type == "CONQUEST") { // 정복전 추가
			}
			else if (type == "ARENA")
			{
				gridTactics.SetModel(this, Net.Instance.GetSetting().Arena_tactics);
			}
			else if (type == "DEFEND")
				gridTactics.SetModel(this, Net.Instance.GetSetting().Defend_tactics);

		}, null);
	}

	public void OnRelease1()
	{
		// Slots map to the shown tactics, so removing slot 1 shifts later tactics up; DrawEquiped
		// redraws every slot afterward.
		MsgTactic tactic = GetShownTactic(0);
		if(tactic != null) {
			equipedTactics.Remove(tactic);
			texEquiped1.Clear();
			UILabelEx.SetText(labelHave1, string.Empty);
			UILabelEx.SetText(labelName1, string.Empty);

			DrawEquiped();
			SetBtn();
		}
	}
	
	public void OnRelease2()
	{
		// Slot 2 is the second owned tactic in the working list, not the list's second element.
		MsgTactic tactic = GetShownTactic(1);
		if(tactic != null) {
			equipedTactics.Remove(tactic);
			texEquiped2.Clear();
			UILabelEx.SetText(labelHave2, string.Empty);
			UILabelEx.SetText(labelName2, string.Empty);
			DrawEquiped();
			SetBtn();
		}
	}
	
	public void OnRelease3()
	{
		MsgTactic tactic = GetShownTactic(2);
		if(tactic != null) {
			equipedTactics.Remove(tactic);
			texEquiped3.Clear();
			UILabelEx.SetText(labelHave3, string.Empty);
			UILabelEx.SetText(labelName3, string.Empty);
			DrawEquiped();
			SetBtn();
		}
	}

	/// <summary>
	/// Counts down only over owned tactics. Slot 1 with [A(3), B(0), C(1)] skips B and returns C;
	/// it returns null when fewer owned tactics exist.
	/// </summary>
	private MsgTactic GetShownTactic(int slot)
	{
		foreach (MsgTactic tac in equipedTactics) {
			if (GetTacticAmount(tac.Type_tactic) > 0 && slot-- == 0)
				return tac;
		}
		return null;
	}

	//구매 시 장착 안 되어있으면 자동 장착
	public void AutoEquip() {
		int amount = GetTacticAmount (selectTactic.Type_tactic);

		int i = 0;
		foreach(MsgTactic tac in equipedTactics){
			if(tac.Type_tactic == selectTactic.Type_tactic) {
				DrawEquiped();
				return;
			}
			++i;
		}

		if (equipedTactics.Count < 3) {
			equipedTactics.Add(selectTactic);
			DrawEquiped();
			OnSelectCell(selectTactic);
		}
	}

    /// <summary>
    /// The amounts captured here are what PostClose later compares against.
    /// </summary>
    private void SetModels(List<MsgTactic> ListTactics)
    {
        gridTactics.SetModel(this, ListTactics);

        foreach (MsgTactic tac in ListTactics)
        {
            if (tac.Is_equipped)
            {
                equipedTactics.Add(tac);
				setTactics.Add(new MsgTacticData(tac, GetTacticAmount(tac.Type_tactic)));
            }
        }
    }

    /// <summary>
    /// Clears every flag first, so anything not in the working list ends up unequipped; matching is
    /// by Type_tactic.
    /// </summary>
    private void SetSettingValue(List<MsgTactic> ListTactics)
    {
        foreach (MsgTactic tac in ListTactics)
        {
            tac.Is_equipped = false;
        }

        foreach (MsgTactic tac in equipedTactics)
        {
            foreach (MsgTactic set in ListTactics)
            {
                if (tac.Type_tactic == set.Type_tactic)
                {
                    set.Is_equipped = true;
                    break;
                }
            }
        }
    }

	// 장착레이아웃 그리기 
	public void DrawEquiped()
	{
		int i = 0;
		texEquiped1.Clear ();
		texEquiped2.Clear ();
		texEquiped3.Clear ();
		UILabelEx.SetText(labelHave1, string.Empty);
		UILabelEx.SetText(labelHave2, string.Empty);
		UILabelEx.SetText(labelHave3, string.Empty);
		UILabelEx.SetText(labelName1, string.Empty);
		UILabelEx.SetText(labelName2, string.Empty);
		UILabelEx.SetText(labelName3, string.Empty);
		foreach (MsgTactic tac in equipedTactics) {
			// Tactics with zero owned are skipped and the later ones move up; OnRelease maps slots
			// the same way.
			if(GetTacticAmount(tac.Type_tactic) > 0)
			{
				if(i == 0) {
					TexLoaderEx.SetTacticsIcon(texEquiped1, tac);
					UILabelEx.SetNumber(labelHave1, GetTacticAmount(tac.Type_tactic));
					UILabelEx.SetText(labelName1, tac.Name);
				}
				if(i == 1) {
					TexLoaderEx.SetTacticsIcon(texEquiped2, tac);
					UILabelEx.SetNumber(labelHave2, GetTacticAmount(tac.Type_tactic));
					UILabelEx.SetText(labelName2, tac.Name);
				}
				if(i == 2) {
					TexLoaderEx.SetTacticsIcon(texEquiped3, tac);
					UILabelEx.SetNumber(labelHave3, GetTacticAmount(tac.Type_tactic));
					UILabelEx.SetText(labelName3, tac.Name);
				}
				++i;
			}
		}
	}
	// 장착 레이아웃 부분 변경
	public void ReDrawEquiped(int selNum, int havenum)
	{
		if(selNum == 0) {
			UILabelEx.SetNumber(labelHave1, havenum);
		}
		if(selNum == 1) {
			UILabelEx.SetNumber(labelHave2, havenum);
		}
		if(selNum == 2) {
			UILabelEx.SetNumber(labelHave3, havenum);
		}
	}

	/// <summary>
	/// A null tactic leaves the current selection and button unchanged.
	/// </summary>
	internal void OnSelectCell(MsgTactic tactic) {
		if(tactic != null)  {
			selectTactic = tactic;
			SetBtn();
		}
	}

	/// <summary>
	/// If the selection is equipped and owned, the button shows message "1222" and stays enabled,
	/// because OnEquip will then release it. Otherwise it shows "1266" and is enabled only when the
	/// tactic is owned.
	/// </summary>
	private void SetBtn()
	{
		bool b_is_equiped = false;
		foreach(MsgTactic tac in equipedTactics){
			if(selectTactic.Type_tactic == tac.Type_tactic) {
				b_is_equiped = true;
				break;
			}
		}

		//""이미 장착된 것이면 장착 해제해라""
		if (b_is_equiped && GetTacticAmount (selectTactic.Type_tactic) > 0) {
			UIButtonEx.SetButtonActive(window.GetButton(EQUIP_BUTTON), true, true);
			
			UILabelEx.SetText(labelBtn, Message.Get("1222"));
		}
		// 장착 안돼 있는 책략을 봤을 때 
		else {
			UILabelEx.SetText(labelBtn, Message.Get("1266"));
			if(GetTacticAmount (selectTactic.Type_tactic) > 0) {
			    UIButtonEx.SetButtonActive(window.GetButton(EQUIP_BUTTON), true, true);
			}
			else {
				UIButtonEx.SetButtonActive(window.GetButton(EQUIP_BUTTON), false, true);
			}
		}
	}

	/// <summary>
	/// Linear search of the lord's boosters by type; returns 0 when the type is absent.
	/// </summary>
	public static int GetTacticAmount(string tactic)
	{
		for (int i=0; i<Net.Instance.GetLord().Tactics.Count; ++i) {
			MsgTacticBooster item = Net.Instance.GetLord().Tactics.Get(i);
			if(item.Type_tactic == tactic)
				return item.Amount;
		}
		return 0;
	}

	protected override void OnFocusImpl(bool focus, object triggerObj) {
	}

	private void UpdateSettingValues()
	{
		if (type == "PVP")
		{
			SetSettingValue(Net.Instance.GetSetting().Pvp_tactics);
		}
		else if (type == "PVE")
		{
			SetSettingValue(Net.Instance.GetSetting().Pve_tactics);
		}
		else if (type == "CONQUEST") { // 정복전 추가
		}
		else if (type == "ARENA")
		{
			SetSettingValue(Net.Instance.GetSetting().Arena_tactics);
		}
		else if (type == "DEFEND")
			SetSettingValue(Net.Instance.GetSetting().Defend_tactics);
	}
}

/// <summary>
/// Pairs a tactic with its owned amount as recorded when the popup was filled.
/// </summary>
public class MsgTacticData {
	public MsgTactic tactic;
	public int count;

	public MsgTacticData (MsgTactic tactic, int count) {
		this.tactic = tactic;
		this.count = count;
	}
}
