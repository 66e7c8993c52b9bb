/*
 * Lists the researches of one type in a filtered grid and shows the selected one's cost,
 * requirements and status. The flow is: GetContents fetches the list, then SetContents applies the
 * current filter and restores or picks a selection. "research.changed" and "task.changed" reload
 * the list. The research button checks gold and food, asks for one hero and sends the research
 * request. A busy research shows its hero task, whose completion handler sends the complete
 * request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.evlalix.network;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(ButtonHandler))]
public class ResearchTab : UITab {

	const string RESEARCH_BUTTON = "research_btn";
	const string AVAILABLE_BUTTON = "available_btn";
	const string ALL_BUTTON = "all_btn";

	public UILabel popupTitle;
	public UIScrollView scroll;
	public valvanor.ngui.UIGridLayout iconGrid;

	public valvanor.ngui.TexLoader icon;
	public UILabel title;
	public UILabel effect;

    public GameObject lab_lv_obj;

	public GameObject vip_lv_obj;

	public UILabel level;
    public UILabel level_vip;
    public UILabel gold;
	public UILabel food;
	public UILabel duration;
	public UILabel max_research;

	public ButtonGroup tabGroup;
	public valvanor.scene.ObjSwitch devSwitch;
	public HeroTask heroTask;

	MsgResearch selected;
	ResearchType researchType;
	List<MsgResearch> researchList;
	/// <summary>
	/// Applied as the grid's global filter; PreOpen resets it to AvailableFilter, and the two tab
	/// buttons swap it.
	/// </summary>
	Predicate<object> currentFilter; 

	public void SetResearchType(ResearchType type) {
	
		researchType = type;
	}

	protected override void Init()
	{
		buttons.AddCallback(AVAILABLE_BUTTON, OnAvailableTab);
		buttons.AddCallback(ALL_BUTTON, OnAllTab);
		buttons.AddCallback(RESEARCH_BUTTON, OnResearchButton);
		this.RegisterEvent("research.changed", OnResearchChange);
		this.RegisterEvent("task.changed", OnResearchChange);
	}

	protected override void PreOpen()
	{
		currentFilter = AvailableFilter;
		tabGroup.SetSelected(tabGroup.buttons[0]);
	}

	protected override void PostClose()
	{
	}

		/// <summary>
		/// SetContents depends on researchList, which is assigned here before the callback fires.
		/// </summary>
		protected override void GetContents(object seed, Action callback)
		{
			Net.Instance.GetResearch(researchType, (List<MsgResearch> list) =>
				{
					this.researchList = list;
					callback.Call();
				});
		}

		protected override void SetContents()
		{
			if (researchType == ResearchType.BATTLE)
			{
				popupTitle.SetMessage("BATTLE_RES");
			}
			else
			{
				popupTitle.SetMessage("PRODUCTION_RES");
			}
			iconGrid.SetModel(this,researchList);
			iconGrid.GetModel().SetGlobalFilter(currentFilter);
			iconGrid.RefreshContents();

			SelectCell();
		}

		/// <summary>
		/// A reload keeps the current filter and selection, because SelectCell looks the previous
		/// selection up again by _id.
		/// </summary>
		private void OnResearchChange()
		{
			RefreshSeed(researchType);
		
		}

		private void OnAvailableTab()
		{
			currentFilter = AvailableFilter;
			// Clearing the selection makes SelectCell fall back to the first cell of the newly
			// filtered list.
			selected = null;
			iconGrid.Clear(); // ScrollView의 위치보정을 위해 CellData원소를 초기화
			scroll.ResetPositionY();
			RefreshSeed(researchType);

		}

		private void OnAllTab()
		{
			currentFilter = AllFilter;
			selected = null;
			iconGrid.Clear(); // ScrollView의 위치보정을 위해 CellData원소를 초기화
			scroll.ResetPositionY();
			RefreshSeed(researchType);
		}

		private bool AvailableFilter(object o)
		{
			MsgBuilding lab = Net.Instance.GetBuilding(BuildingId.LAB);
			MsgResearch research = o as MsgResearch;
			// A research is listed only if it can be researched, the lab meets its level
			// requirement and its type matches. For example, lab level 5 hides a research with
			// Need_level 6.
			return research.Can_research && lab.Level >= research.Need_level && MsgEx.GetResearchType(research) == researchType;
		}

		private bool AllFilter(object o)
		{
			MsgResearch research = o as MsgResearch;
			return MsgEx.GetResearchType(research) == researchType;
		}

		private void SelectCell()
		{
			// The previous selection is kept only if a research with the same _id survives the
			// filter; otherwise the cell at (0,0) is used, and when the grid is empty the status
			// switch goes to Null with a message chosen by whether the lab is at max.
			var list = iconGrid.FilterCellData<MsgResearch>(r=>{ return this.selected != null && r._id == this.selected._id;});
			if (list.IsNotEmpty())
			{
				selected = list[0];
			}
			else
			{
				selected = iconGrid.GetModel().GetValue(0,0) as MsgResearch;
			}
			if(this.selected != null)
			{
				iconGrid.SelectCell(selected);
				OnSelectCell(selected);
			}
			else
			{
				if(Net.Instance.GetBuilding (BuildingId.LAB).Is_max)
				{
					max_research.SetText(Message.Get("3344"));
				}
				else
				{
					max_research.SetText(Message.Get("3342"));
				}
				this.devSwitch.Set(DevStatus.Null);
			}
		}

	private void OnResearchButton() {
		// Because && short-circuits, the food check runs only if the gold check passes.
		if (Net.Instance.CheckResourceEnough(selected.Need_gold, NavigatorCondiType.GOLD, null) && Net.Instance.CheckResourceEnough(selected.Need_food, NavigatorCondiType.FOOD, null)) {
			// At most one hero can be chosen, using the default selectable filter and best-first
			// sorting; the research request is sent only if a hero was picked and the dialog was
			// confirmed.
			HeroNewSelectPopup.Open(HERO_SELECT_VIEW_TYPE.RESEARCH, null, new HeroCellFilter(HeroSelectView.DefaultSelectableFilter), 1, HeroNewSelectView.GetAllSortItems(HeroSortType.Best), p =>
			{
				var hero = p.selectView.GetSelectedHero(0);
				if (hero != null && p.IsOk())
				{
					Net.Instance.Research(this.selected._id, hero.Id, (res) =>
					{
                    });
				}
			});
		}
	}

	private void OnCompleteButton(MsgTask task) {
        Net.Instance.GetTasks(taskMap =>
        {
            // Used as the completion handler for heroTask; it sends the hero task that the task
            // map returns for the selected research's Hero_id.
            Net.Instance.CompleteResearchTask(taskMap.GetHeroTask(selected.Hero_id), res =>
            {
            });
        });
	}

	public void OnSelectCell(MsgResearch r) {
		// Click 한 Cell에 해당하는 연구의 정보를 설정한다.
		this.selected = r;
		MsgLord lord = Net.Instance.GetLord();
		MsgBuilding lab = Net.Instance.GetBuilding(BuildingId.LAB);
		icon.SetResearchIcon(this.selected);
		int lv = selected.Level+1;
		title.SetText(string.Format("[ADEE5F]({0} {1})[-] {2}", Message.Get("LEVEL"), selected.Is_max ? "Max" : lv.ToString(),selected.Name));
        string decs_effect = selected.Desc;
        string decs_plus = selected.Desc;
        // Text up to and including the marker keeps its colour, and the rest is tinted yellow. For
        // example, "ATK ▶ +5%" becomes "ATK ▶" followed by "[ffff00] +5%[-]".
        int index = decs_effect.IndexOf("▶");
        if (index != -1)
        {
            decs_effect = decs_effect.Substring(0, index + 1);
            decs_plus = decs_plus.Substring(index + 1);
            this.effect.SetText(string.Format("{0}[ffff00]{1}[-]", decs_effect, decs_plus));
        }
        else
        {
            this.effect.SetText(selected.Desc);
        }
		
		this.level.SetThreshold(selected.Need_level, lab.Level);
		this.gold.SetThreshold(selected.Need_gold, lord.Gold);
		this.food.SetThreshold(selected.Need_food, lord.Food);

		MsgVip vip = Net.Instance.GetVip();
		// int.Parse throws FormatException if the VIP Id is not a plain integer.
		int vip_level = int.Parse(vip.Id);
		if (r.Need_vip_level > 0)
		{
			this.level_vip.SetThreshold(r.Need_vip_level, vip_level);
			vip_lv_obj.SetActive(true);
			// When a VIP requirement is shown, the lab-level row moves up 20 units to make room
			// for it.
			lab_lv_obj.transform.SetLocalPositionY(20);
		}
		else
		{
			lab_lv_obj.transform.SetLocalPositionY(0);
			vip_lv_obj.SetActive(false);
		}

		
		duration.SetTimeDurationReadable(selected.Need_time);
		var researchButton = buttons.GetButton(RESEARCH_BUTTON);
        // The button follows Can_research for every status, including Busy and Max.
        researchButton.isEnabled = r.Can_research;
		// A research with a hero assigned counts as busy, and its task is looked up asynchronously
		// for the task view.
		if (this.selected.Hero_id.IsNotEmpty())
		{
			this.devSwitch.Set(DevStatus.Busy);
			Net.Instance.GetTasks(taskMap =>
			{
				var t = taskMap.Get(selected.GetTaskType(), selected._id);
				this.heroTask.SetTask(t, OnCompleteButton);
			});
		}
        else if (selected.Is_max)
        {
            this.devSwitch.Set(DevStatus.Max);
        }
        else
        {
			this.devSwitch.Set(DevStatus.Idle);
		}
	}

	public static void Open(ResearchType type, Action<ResearchPopup> callback = null) {
		PopupManager.Open<ResearchPopup>(type, callback);
	}
}

/// <summary>
/// Sort ascending by Need_level; the result is negative when a needs a lower lab level than b.
/// </summary>
public class ResearchSortNeedLV : IComparer<MsgResearch>
{
	public int Compare(MsgResearch a, MsgResearch b)
	{
		return a.Need_level - b.Need_level;
	}
}

/// <summary>
/// Sort ascending by Need_vip_level, in the same way as ResearchSortNeedLV.
/// </summary>
public class ResearchSortNeedVIPLV : IComparer<MsgResearch>
{
	public int Compare(MsgResearch a, MsgResearch b)
	{
		return a.Need_vip_level - b.Need_vip_level;
	}
}
