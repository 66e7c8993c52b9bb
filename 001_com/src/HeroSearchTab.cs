/*
 * Tavern tab for hiring heroes through paid searches. GetContents fetches the search options from
 * the server. SetContents fills the hero count header, enables each option by tavern level,
 * restores the current slot and loads the head hero. SetSearchOption records the slot, shows cost
 * and grade ranges and works out maxCount for the multi-search button. OnSearch checks gold and
 * free hero room, opens a one-hero selector and sends the search with the slot and a count. Events
 * for tasks, options and the lord keep the busy state, the options and the header current.
 */
using System.Linq;
using com.evlalix.network;
using valvanor.scene;
using UnityEngine;

[RequireComponent(typeof(ButtonHandler))]
public class HeroSearchTab : UITab {
	public const string PICK_1_BUTTON = "one_time_btn";
	public const string PICK_N_BUTTON = "click_button";
	/// <summary>
	/// Upper limit on heroes hired by one multi-search.
	/// </summary>
	const int MAX_PICK = 10;
	public UILabel labelTitle;
	public UILabel message;

	public UILabel normalGrade;
	public UILabel specialGrade;
	public UILabel goldReq;
	public UILabel timeReq;
	public UILabel goldReq_times;
	public UILabel timeReq_times;
	public UILabel need_condition;
	public UILabel searches_title;
	public UILabel labelNCnt1;
	public UILabel labelNCnt2;

	public ObjSwitch devSwitch;
	public HeroTask heroTask;
	public UILabel[] searchNCount; 
	public ObjSwitch searchNSwitch;
	public ObjSwitch btnOneSwitch;
	public GameObject box_cap;
	public SpineView buildingSpine;
	[UnityEngine.Serialization.FormerlySerializedAs("skellview")]
	public HeroSkeletonView skelView;

	public UILabel levelReq0;
	public UILabel levelReq1;
	public UILabel levelReq2;
	public UILabel levelReq3;

	/// <summary>
	/// A zero-based index into both Search_options and the toggles. The server receives it plus
	/// one.
	/// </summary>
	int slotIndex;
	MsgSearch search;
	ToggleHandler toggles;
	/// <summary>
	/// Set in SetSearchOption and read by OnSearch. It is always between 1 and MAX_PICK.
	/// </summary>
	int maxCount;
		
	protected override void Init() {
		RegisterEvent("task.changed", OnTaskChange);
		RegisterEvent("search_option.changed", Refresh);
		RegisterEvent("lord.changed", RefreshCnt);
		buttons.AddCallback(PICK_1_BUTTON, OnSearch);
		buttons.AddCallback(PICK_N_BUTTON, OnSearch);
		toggles = GetComponent<ToggleHandler>();
		toggles.AddCallback("search0_btn", OnSearchOption0);
		toggles.AddCallback("search1_btn", OnSearchOption1);
		toggles.AddCallback("search2_btn", OnSearchOption2);
		toggles.AddCallback("search3_btn", OnSearchOption3);
		slotIndex = 0;
}

	protected override void PreOpen() {
		skelView.clickCallback += OnTalkChange;
	}
	protected override void PostClose() {
		skelView.clickCallback -= OnTalkChange;
		}

	
	protected override void GetContents(object seed, System.Action callback) {
		Net.Instance.GetHeroSearchOptions(delegate(MsgSearch s) {
			search = s;
			callback();
		});
	}
	
	protected override void SetContents() {
		MsgLord lord = Net.Instance.GetLord();
		HeroMap heroes = Net.Instance.GetHeroes();

		// The count turns red when the hero roster is full and yellow otherwise.
		labelTitle.SetText("{0}  [{1}]{2}[-]/{3}", Message.Get("CITY_TAB_2"), (heroes.GetHeroCount() == lord.Heroes_count_max) ? "ff0000" : "ffff00",heroes.GetHeroCount(), lord.Heroes_count_max);
		toggles.SetSelected(slotIndex);
		SetSearchOption (slotIndex);
		MsgBuilding building = Net.Instance.GetBuilding(BuildingId.TAVERN);
		int buildingLevel = building.Level;
		// This assumes Search_options has at least as many entries as there are toggles. An
		// option's button is enabled only when its Tavern_lv is at or below the tavern level.
		for (int i = 0; i < toggles.toggleObj.Length; i++) {
			UIButton toggleButton = toggles.toggleObj [i].GetComponent<UIButton> ();
			toggleButton.SetButtonActive ((search.Search_options [i].Tavern_lv <= buildingLevel));
			// Each toggle needs a child named "req" that has a UILabel.
			UILabel level = toggles.toggleObj[i].transform.FindChild ("req").GetComponent<UILabel> ();
			level.SetText ("Lv.{0} {1}",search.Search_options[i].Tavern_lv, Message.Get("NEED"));
		}


		// These four lines need at least four search options.
		levelReq0.SetText ("Lv.{0} {1}", search.Search_options [0].Tavern_lv, Message.Get ("NEED"));
		levelReq1.SetText ("Lv.{0} {1}", search.Search_options [1].Tavern_lv, Message.Get ("NEED"));
		levelReq2.SetText ("Lv.{0} {1}", search.Search_options [2].Tavern_lv, Message.Get ("NEED"));
		levelReq3.SetText ("Lv.{0} {1}", search.Search_options [3].Tavern_lv, Message.Get ("NEED"));

		// 고용소가 있어야 하는곳.
		need_condition.SetText ("{0}\n{1} [{2}]{3}[-]",building.Name, Message.Get ("LEVEL"), (buildingLevel >= search.Multiple_tavern_lv) ? "00ff00" : "ff0000", search.Multiple_tavern_lv);
		buildingSpine.SetBuilding (building.Type_building, search.Multiple_tavern_lv, null);

		MsgHero myHero = heroes.GetMyHero(lord.Head_hero_id);
		skelView.Load(myHero, null);

		OnTalkChange ();
		OnTaskChange();
	}

	void OnTaskChange() {
		int buildingLevel = Net.Instance.GetBuilding(BuildingId.TAVERN).Level;
		Net.Instance.GetTasks(delegate(TaskMap taskMap) {
			// A running SEARCH task puts the tab in the busy state with a complete button. With no
			// such task it shows idle.
			MsgTask task = taskMap.GetOne(TaskType.SEARCH);
			if (task != null) {
				devSwitch.Set(DevStatus.Busy);
				heroTask.SetTask(task, OnCompleteButton);
			} else {
				devSwitch.Set(DevStatus.Idle);
			}
			// Unlike SetContents, which only disables buttons, this hides toggles whose option
			// needs a higher tavern level.
			for(int i=0; i<search.Search_options.Count && i<toggles.toggleObj.Length; i++) {
				toggles.toggleObj[i].SetActive(search.Search_options[i].Tavern_lv <= buildingLevel);
			}
		});

	}

	void RefreshCnt (object o) {
		// The lord comes from the event payload, not from Net.
		MsgLord lord = o as MsgLord;
		HeroMap heroes = Net.Instance.GetHeroes();
		labelTitle.SetText("{0}  [{1}]{2}[-]/{3}", Message.Get("CITY_TAB_2"), (heroes.GetHeroCount() == lord.Heroes_count_max) ? "ff0000" : "ffff00",heroes.GetHeroCount(), lord.Heroes_count_max);
	}

	void OnTalkChange () {
		// Random.Range with ints excludes the maximum, so the message key runs from PUB_100 to
		// PUB_122.
		int i = Random.Range (100, 123);
		string itemName = string.Format ("PUB_{0}", i);
		message.SetText (Message.Get(itemName));
	}


	void OnCompleteButton(MsgTask task) {
		Net.Instance.CompleteSearchTask (task);
	}
	
	void OnSearch() {
		// Gold is checked against one search of the current slot.
		if(Net.Instance.CheckResourceEnough(search.Search_options[slotIndex].Need_gold, NavigatorCondiType.GOLD)) {
			// The single button asks for room for one hero; any other pick asks for maxCount.
			if(Net.Instance.CheckHeroCountEnough(buttons.IsSelected(PICK_1_BUTTON) ? 1 : maxCount)){
			HeroNewSelectPopup.Open(HERO_SELECT_VIEW_TYPE.SEARCH, null, HeroSelectView.DefaultSelectableFilter, 1, HeroNewSelectView.GetAllSortItems(new HeroSortType[] { HeroSortType.Int }), delegate(HeroNewSelectPopup p) {
				MsgHero hero = p.selectView.GetSelectedHero(0);
				// The search is sent only if a hero was chosen and the selector was confirmed.
				if(hero != null && p.IsOk()){
					
					// The slot is sent one-based, so slotIndex 2 is sent as "3".
					Net.Instance.SearchHero(hero.Id, (slotIndex + 1).ToString(), buttons.IsSelected(PICK_1_BUTTON) ? 1 : maxCount, delegate(MsgHeroSearchResponse res) {

					});
				}

				});
			}
		}

	}
	
	/// <summary>
	/// Toggle callbacks also fire when a toggle is deselected, so only the newly selected value
	/// applies a slot.
	/// </summary>
	void OnSearchOption0(UIToggle toggle) {
		if(toggle.value) {
			SetSearchOption(0);
		}
	}
	void OnSearchOption1(UIToggle toggle) {
		if(toggle.value) {
			SetSearchOption(1);
		}
	}
	void OnSearchOption2(UIToggle toggle) {
		if(toggle.value) {
			SetSearchOption(2);
		}
	}
	void OnSearchOption3(UIToggle toggle) {
		if(toggle.value) {
			SetSearchOption(3);
		}
	}

	int GetGradeNo(string grade) {
		HeroGrade ret = HeroGrade.ParseEx(grade);
		return ret.grade; 

	}

	void SetSearchOption(int slot) {
		slotIndex = slot;
		// The chosen slot is stored in preferences under HERO_SEARCH.
		config.ex.GamePrefs.SetInt(PrefId.HERO_SEARCH, slotIndex);
		MsgSearchOption option = search.Search_options[slot];
		MsgLord lord = Net.Instance.GetLord();
		goldReq.SetRequirement(option.Need_gold, lord.Gold);	
		timeReq.SetTimeDurationReadable(option.Need_time);

		normalGrade.SetText ("{0}~{1}",GetGradeNo(option.Grade_min_regular),GetGradeNo(option.Grade_max_regular));
		specialGrade.SetText ("{0}~{1}",GetGradeNo(option.Grade_min_advanced),GetGradeNo(option.Grade_max_advanced));

		int buildingLevel = Net.Instance.GetBuilding(BuildingId.TAVERN).Level;
		UIButton multiBtn = buttons.GetButton(PICK_N_BUTTON);
		HeroMap heroes = Net.Instance.GetHeroes();
		btnOneSwitch.Set (true);

		//고용가능수.
		maxCount = Mathf.Min(lord.Heroes_count_max - heroes.GetHeroCount(), lord.Gold/option.Need_gold);
		maxCount = Mathf.Min(MAX_PICK, maxCount);
		maxCount = Mathf.Max(1, maxCount);

		// 금화가 부족한가.
		bool gold_lack = option.Need_gold * (maxCount) > lord.Gold;

		goldReq_times.SetRequirement(option.Need_gold*(maxCount), lord.Gold);	
		timeReq_times.SetTimeDurationReadable(option.Need_time * (maxCount));
		string count_text = string.Format(Message.Get ("2696", maxCount));
		searches_title.SetText (count_text);
		labelNCnt1.SetText (count_text);
		labelNCnt2.SetText (count_text);

		// The multi-search stays covered by box_cap unless the tavern level and gold both suffice.
		// Even then, it switches on only while the roster has room.
		if (buildingLevel >= search.Multiple_tavern_lv && !gold_lack) {
				box_cap.SetActiveEx (false);
				// 남은 인원수.X
				
				if (lord.Heroes_count_max - heroes.GetHeroCount () > 0) {
					searchNSwitch.Set (true);
				} else {
					searchNSwitch.Set (false);
				}
		} else {
				box_cap.SetActiveEx (true);
				searchNSwitch.Set (false);
		}

	}
}
