/*
 * Shows what upgrading a hero's unit costs and lets the continue button, which closes the popup,
 * be pressed only when every requirement is met. GetContents asks the server for the hero's
 * upgrade info and stores the response and its current unit before calling back. SetContents then
 * relies on those fields to pick which unit and level to preview, and hands them to SetInfo.
 * SetInfo fills the gold, food and barracks labels, then reads the inventory asynchronously to
 * count held items and gate the button. When resources fall short, it also sends an "engrave_fail"
 * tracking event.
 */
using UnityEngine;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class HeroPromotionConfirmPopup : PopupBase {
    /// <summary>
    /// Button names used both to register callbacks in Init and to look the buttons up again in
    /// SetInfo.
    /// </summary>
    public const string CONTINUE_BUTTON = "continue_btn";
    public const string ITEM_BUTTON = "item_use_btn";

    public UILabel		title;
    public UILabel		barrackLv;
	public UILabel		itemReq;
	public UILabel		itemHold;
    public UILabel      NeedValue;
    public UILabel      NeedGold;
    public UILabel      NeedFood;

    public valvanor.scene.ObjSwitch need_switch;
	public HeroUnitCell	select_cell;
	public HeroUnitCell	next_cell;
    public GameObject     btn_use_obj;
    public valvanor.ngui.TexLoader tex_item;
	public valvanor.ngui.TexLoader tex_book;

	/// <summary>
	/// Unit taken from the server response, kept apart from selected_unit, which comes from the
	/// popup data.
	/// </summary>
	private MsgUnit		my_unit;
	private MsgUnit		selected_unit;
	private MsgHeroUnitupgradeinfoResponse rep;
    private HeroPromotionConfirmPopupData data;

	protected override void Init(UIWindow window){
		window.SetCallback(CONTINUE_BUTTON, Close);
		window.SetCallback(BTN_CLOSE, Close);
	}

	protected override void PreOpen() {
		tex_book.Clear();
	}
	
	protected override void PreClose() {
	}
	
	protected override void PostOpen() {
	}
	
	protected override void SetContentsLazy() {
	}

	/// <summary>
	/// The seed must be a HeroPromotionConfirmPopupData. The callback runs only after the response
	/// arrives, once rep and my_unit are set.
	/// </summary>
	protected override void GetContents(object seed, System.Action callback) {
        data = seed as HeroPromotionConfirmPopupData;
		selected_unit = data.selected_unit;
        Net.Instance.GetHeroUnitUpgradeInfo(data.hero, r =>
		{
			rep = r;
			my_unit = r.Hero_unit.Unit;
			callback.Call();
		});
	}

	protected override void SetContents() 
	{
		tex_book.gameObject.SetActive(false);
		select_cell.Init(my_unit, my_unit.Level);
		// At level 3 the next cell previews selected_unit instead, passing -1 when the current
		// tier is 5 and 1 otherwise, and costs come from its level 1. Below level 3 the same unit
		// is previewed one level up, so level 2 shows level 3 costs.
		if(my_unit.Level == 3)
		{
			next_cell.Init(selected_unit, my_unit.Tier == 5 ? -1 : 1);
			SetInfo(selected_unit, 1);
		}
		else
		{
			next_cell.Init(my_unit, my_unit.Level + 1);
			SetInfo(my_unit, my_unit.Level + 1);
		}
	}

	private void SetInfo(MsgUnit unit, int level)
	{
		// Level_info is indexed from zero, so level 1 reads entry 0. Anything lower is clamped to
		// entry 0.
		int nLevel = level - 1;
		if(nLevel < 0) nLevel = 0;
		var unit_level = unit.Level_info[nLevel];
		UILabelEx.SetText(title, "{0} Lv.{1}  {2}", my_unit.Name, my_unit.Level, Message.Get("UNIT_UPGRADE"));

		// The layout depends on which costs are positive. With both, gold and food get separate
		// labels. With food alone, food goes to NeedValue. In every other case, including no cost
		// at all, gold goes to NeedValue.
		if(unit_level.Need_food > 0 && unit_level.Need_gold > 0)
		{
			need_switch.Set("BOTH");
			UILabelEx.SetText(NeedValue, string.Empty);
			GameEx.SetRequirement(NeedGold, unit_level.Need_gold, Net.Instance.GetLord().Gold);
			GameEx.SetRequirement(NeedFood, unit_level.Need_food, Net.Instance.GetLord().Food);
		}
		else if(unit_level.Need_food > 0)
		{
			need_switch.Set("FOOD");
			int food = Net.Instance.GetLord().Food;
			GameEx.SetRequirement(NeedValue, unit_level.Need_food, food);
		}
		else
		{
			need_switch.Set("GOLD");
			int gold = Net.Instance.GetLord().Gold;
			GameEx.SetRequirement(NeedValue, unit_level.Need_gold, gold);
		}

        int barrackLevel = Net.Instance.GetBuilding(BuildingId.BARRACKS).Level;
		// The required barracks level is tinted red when the current barracks level is lower and
		// green otherwise, using NGUI colour tags.
		UILabelEx.SetText(barrackLv, "{0}  [{1}]{2} {3}[-]", Message.Get("NEED_BARRACK_LV"), unit_level.Need_barrack_lv > barrackLevel ? "ff0000" : "00ff00", Message.Get("LEVEL"), unit_level.Need_barrack_lv);
		UILabelEx.SetPlainNumber(itemReq, unit_level.Need_item_count);
        // The inventory arrives in a callback, so the held count, the button state and the
        // tracking all run after the labels above are already set.
        Net.Instance.GetInventory(items =>
		{
			MsgItem item = null;
			int hold = 0;
			if(rep.Item_info != null)
			{
				// When the inventory holds nothing of that type, the item from the response is
				// used instead so an icon still shows, and hold takes that item's Count.
				item = items.GetItem(rep.Item_info.Type);
				if(item == null)
				{
					item = rep.Item_info;
				}
                

				hold = item != null ? item.Count : 0;
				tex_item.SetConsumeIcon(item);
				UILabelEx.SetNumber(itemHold, hold);
				GameEx.SetRequirementColor(itemReq, unit_level.Need_item_count, hold);
                // The button is enabled only when gold, food, barracks level and held items each
                // meet the requirement.
                window.GetButton(CONTINUE_BUTTON).SetButtonActive(
                    (Net.Instance.GetLord().Gold >= unit_level.Need_gold) && 
                    (Net.Instance.GetLord().Food >= unit_level.Need_food) && 
                    (barrackLevel >= unit_level.Need_barrack_lv) && (!(hold < unit_level.Need_item_count)));
            }
			else
			{
				// With no item info, the item requirement is left out of the button check and hold
				// stays 0.
				UILabelEx.SetNumber(itemHold, 0);
                GameEx.SetRequirementColor(itemReq, 0, 0);
                window.GetButton(CONTINUE_BUTTON).SetButtonActive(
                    (Net.Instance.GetLord().Gold >= unit_level.Need_gold) && 
                    (Net.Instance.GetLord().Food >= unit_level.Need_food) && 
                    !(barrackLevel < unit_level.Need_barrack_lv));
            }

			// Barracks level plays no part in this check. Each shortfall is reported as a string.
			// For example, needing 500 gold with 300 held gives gold_lack "200", and any met
			// requirement reports "0".
			if((Net.Instance.GetLord().Gold < unit_level.Need_gold) || (Net.Instance.GetLord().Food < unit_level.Need_food) || (hold < unit_level.Need_item_count))
			{
				System.Collections.Generic.Dictionary<string, string> data = new System.Collections.Generic.Dictionary<string, string>();
				data.Add("engraving_stone_type", item != null ? item.Type : string.Empty);
				data.Add("engraving_stone_tier", unit.Tier.ToString());
				data.Add("engraving_stone_lack", hold >= unit_level.Need_item_count ? "0" : (unit_level.Need_item_count - hold).ToString());
				data.Add("food_lack", Net.Instance.GetLord().Food >= unit_level.Need_food ? "0" : (unit_level.Need_food - Net.Instance.GetLord().Food).ToString());
				data.Add("gold_lack", Net.Instance.GetLord().Gold >= unit_level.Need_gold ? "0" : (unit_level.Need_gold - Net.Instance.GetLord().Gold).ToString());

				// target_villain is a JSON array string holding one object: the hero's name, card
				// id, level, grade and type number.
				LitJson.JsonData obj = new LitJson.JsonData();
				obj["name"] = new LitJson.JsonData(this.data.hero.Name);
				obj["id"] = new LitJson.JsonData(this.data.hero.Card_id);
				obj["lv"] = new LitJson.JsonData(this.data.hero.Level);
				obj["star"] = new LitJson.JsonData(this.data.hero.Villain_grade);
                obj["type"] = new LitJson.JsonData(this.data.hero.GetUnitType().GetTypeNumber());
				data.Add("target_villain", "[" + obj.ToJson() + "]");

				Sway.trackEvent("engrave_fail", data);
			}
		});
	}

	protected override void PostClose() {
	}

	public override TopMenu.UI_MODE GetUiMode(){
		return TopMenu.UI_MODE.STAY;
	}

	/// <summary>
	/// True while the book icon is visible, which happens between AddItem and RemoveItem.
	/// SetContents hides it on each fill.
	/// </summary>
	public bool IsBookItem(){return tex_book.gameObject.activeSelf;}

	private void AddItem(MsgItem item){
		tex_book.gameObject.SetActive(true);
		tex_book.SetConsumeIcon(item);
	}

	private void RemoveItem(){
		tex_book.gameObject.SetActive(false);
		tex_book.Clear();
	}

	/// <summary>
	/// Toggles the book slot. If a book is shown it is removed. Otherwise a StuffPopup limited to
	/// the response's book type opens, and the first item picked is shown.
	/// </summary>
	private void OnSelect(){
		if(tex_book.gameObject.activeSelf) RemoveItem();
		else {
			var left = new System.Collections.Generic.List<string>();
			left.Add(rep.Book_info.Type);
            StuffPopup.Open(STUFF_VIEW.ITEM_STUFF, 1, null, left, UPGRADE_TYPE.UPGRADE_NONE, 0, p =>
			{
				var items = p.GetSelectedItems();
				if(items != null && items.Count > 0) AddItem(items[0].cell_data.data as MsgItem);
			});
		}
	}

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }

    public static void Open(HeroPromotionConfirmPopupData data, System.Action<HeroPromotionConfirmPopup> callback = null)
    {
        PopupManager.Open(data, callback);
    }
}

/// <summary>
/// Seed passed through Open to GetContents. hero drives the upgrade-info request and the tracking
/// payload. selected_unit is previewed only when the current unit is at level 3.
/// </summary>
public class HeroPromotionConfirmPopupData
{
    public MsgHero hero;
    public MsgUnit selected_unit;
    
    public HeroPromotionConfirmPopupData(MsgHero hero, MsgUnit selected_unit)
    {
        this.hero = hero;
        this.selected_unit = selected_unit;
    }
}
