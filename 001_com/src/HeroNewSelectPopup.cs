/*
 * A popup that lets the player pick one or more heroes from a grid, with the purpose set by
 * HERO_SELECT_VIEW_TYPE. Purposes include renting party members, consuming heroes for training,
 * building development, missions, spawns, sweeps and captain change. GetContents stores the
 * HeroNewSelectPopupData seed that every later step reads, swaps the default "Best" sort entry for
 * a comparer that suits the type, and lays out the scroll view. SetContents then builds the grid,
 * picks the stat/effect/battle tab, and fills the title and right-hand panel, and SetContentsLazy
 * makes the first selection. Clicks go through OnHeroSelected, which enforces selectMax. Confirm
 * runs per-type checks, some chained through confirmation dialogs, before closing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using com.evlalix.network;
using System.Linq;
using valvanor.ngui;
using valvanor.scene;

/// <summary>
/// Init receives this UIWindow and registers the button callbacks on it, so the component must sit
/// on the same GameObject.
/// </summary>
[RequireComponent(typeof(UIWindow))]
public class HeroNewSelectPopup : PopupBase
{
	/// <summary>
	/// Both confirm button names route to Confirm, but only this one has its enabled state driven
	/// by the popup and is checked by IsOk.
	/// </summary>
	public const string CONFIRM_BUTTON = "confirm_btn";
	public const string CONFIRM_BUTTON_S = "confirm_btn_s";
	public UILabel title;
	public UILabel simpleDesc;
	public GameObject windowObj;
	/// <summary>
	/// Shows one right-hand panel variant, chosen by string key in SetSelectedPanelInfo.
	/// </summary>
	public ObjSwitch typeSwitch;
	
	//left
	public HeroNewSelectView selectView;

	//right
	//buff
	public UIButton btn_stat;
	/// <summary>
	/// The stat, effect and battle buttons act as tabs: the active tab is shown by disabling its
	/// own button and enabling the other two.
	/// </summary>
	public UIButton btn_effect;
	public UIButton btn_battle;
	
	//미보유시
	public UILabel labelWarning;
	
	//선택된
	public TexLoader selectedHeroTex;
	public UILabel selectedName;
	
	//devBar
	public MultiProgressBar devBar;
	public UILabel labelDev;
	
	//filter
	public HeroNewSelectPopupData data;
	
	//trainSwitch
	public TexLoader trainHero;
	public UIProgressBar expBar;
	public UILabel label_exp;
	public UILabel level_prev;
	public UILabel level_next;
	public UILabel labelExp;
	public UILabel labelPer;
	public UILabel labelFood;
	public UILabel labelHaveFood;
	/// <summary>
	/// Index 0 is used for every type except TRAIN_CONSUME, which uses index 1 and also tints
	/// texture red.
	/// </summary>
	public TexSetter texBg; //코너
	public UITexture texture; //코너
	public UIScrollView scroll_view;
	public GameObject objWarning;
    public UILabel labelWarningCap;
    private string curTab;
	
	/// <summary>
	/// Number of cells SetModel built; for PARTYMEMBER this is the number of supporters, not
	/// heroes.
	/// </summary>
	private int heroes_count;
	/// <summary>
	/// The smaller of data.maxSelectionCount and heroes_count, for example a cap of 5 with 3 heroes
	/// gives 3.
	/// </summary>
	private int selectMax;
	/// <summary>
	/// Last tab applied by SetModelRefresh; SetModel passes it into every new cell, and SetModel
	/// runs before SetTabType changes it.
	/// </summary>
	private HERO_STAT_TAB tabNo;
	/// <summary>
	/// Holds the first sort entry as it was before GetContents replaces any entries in
	/// data.sortItems.
	/// </summary>
	private DropDownCellData dropDown;
	
	public HeroNewSelectPopup()
	{
	}
	
	/// <summary>
	/// Close clears the grid through CloseEx. The "hero.changed" subscription keeps the grid in
	/// step with hero updates while the popup is open.
	/// </summary>
	protected override void Init(UIWindow window)
	{
		window.AddCallback(CLOSE, () =>
		{
			CloseEx();
		});
		window.AddCallback(CONFIRM_BUTTON, () =>
		{
			Confirm();
		});
		window.AddCallback(CONFIRM_BUTTON_S, () =>
		{
			Confirm();
		});
		RegisterEvent("hero.changed", OnHeroChanged);
	}
	
	/// <summary>
	/// Sends blur off here, and PostClose sends it back on. The tab button states set here are only
	/// a starting point, because SetTabType switches the tab once the grid exists.
	/// </summary>
	protected override void PreOpen()
	{
		EventComponent.SendEvent("blur.changed", false);
		btn_stat.isEnabled = true;
		btn_effect.isEnabled = false;
		
		UIButtonEx.SetCallback(btn_stat, statOn);
		UIButtonEx.SetCallback(btn_effect, effectOn);
		UIButtonEx.SetCallback(btn_battle, battleOn);
	}
	
	protected override void PreClose()
	{
		
	}
	
	protected override void PostOpen()
	{

	}

	protected override void GetContents(object seed, Action callback)
	{
		// The seed must be a HeroNewSelectPopupData; the lines below dereference it without a
		// check.
		data = seed as HeroNewSelectPopupData;
		selectView.Clear();
		selectView.heroes = data.heroes;
		
		// sortItems must hold at least one entry.
		dropDown = data.sortItems[0];

		objWarning.SetActiveEx(false);

		// Scroll position and clip offset are reset so a reused popup starts at the top of the
		// list.
		scroll_view.ResetPosition();
		scroll_view.panel.clipOffset = new Vector2(0, 0);

		// Unlike the other branches, this loop has no break, so every "Best" entry is replaced.
		// data.obj must be a SpawnData. Spawn types without a branch here keep the Best comparer.
		// The loop keeps its own index i so it can write the new entry back into data.sortItems.
		if (data.type == HERO_SELECT_VIEW_TYPE.PIONEER)
		{
			int i = 0;
			foreach(DropDownCellData item in data.sortItems)
			{
				HeroStatComparer comparer = item.data as HeroStatComparer;
				if (comparer != null && comparer.SortType == HeroSortType.Best)
				{
					SpawnData spdata = data.obj as SpawnData;
					if (spdata.spawnType == SpawnGainType.UNIT)
					{
						//유닛보상일 경우 유닛 정렬을 기본으로
						data.sortItems[i] = new DropDownCellData(data.sortItems[i].title, new HeroUnitComparer());
					}
					else if (spdata.spawnType == SpawnGainType.HERO_EXP)
					{
						//경험치일 경우 레벨, 칭호 정렬을 기본으로
						data.sortItems[i] = new DropDownCellData(data.sortItems[i].title, new HeroExpComparer());
					}
					else if (spdata.spawnType == SpawnGainType.STAT_INT)
					{
						//내정일 경우 내정 우선 정렬을 기본으로
						data.sortItems[i] = new DropDownCellData(data.sortItems[i].title, new HeroStatComparer(HeroSortType.Int, true));
					}
					else if (spdata.spawnType == SpawnGainType.STAT_POW)
					{
						//무력일 경우 무력 우선 정렬을 기본으로
						data.sortItems[i] = new DropDownCellData(data.sortItems[i].title, new HeroStatComparer(HeroSortType.Power, true));
					}
					else if (spdata.spawnType == SpawnGainType.STAT_LDS)
					{
						//통솔일 경우 통솔 우선 정렬을 기본으로
						data.sortItems[i] = new DropDownCellData(data.sortItems[i].title, new HeroStatComparer(HeroSortType.Vit, true));
					}
					
				}
				i++;
			}

			// Types that show simpleDesc move the list down 100 and shrink it to a height of 500,
			// leaving room for the description. The final else uses the full 600 height instead.
			scroll_view.transform.SetLocalPositionY(-100);
			scroll_view.panel.SetRect(0, 30, 1238, 500);
			simpleDesc.gameObject.SetActive(true);
		}
		else if (data.type == HERO_SELECT_VIEW_TYPE.PARTYMEMBER)
		{
			scroll_view.transform.SetLocalPositionY(-100);
			scroll_view.panel.SetRect(0, 30, 1238, 500);
			simpleDesc.gameObject.SetActive(true);
        }
		else if (data.type == HERO_SELECT_VIEW_TYPE.SWEEP)
		{
            // SWEEP swaps only the first "Best" entry for HeroMightTopComparer and stops there.
            scroll_view.transform.SetLocalPositionY(-100);
            scroll_view.panel.SetRect(0, 30, 1238, 500);
            simpleDesc.gameObject.SetActive(true);

            int i = 0;
            foreach (DropDownCellData item in data.sortItems)
            {
                HeroStatComparer comparer = item.data as HeroStatComparer;
                if (comparer != null && comparer.SortType == HeroSortType.Best)
                {
                    data.sortItems[i] = new DropDownCellData(data.sortItems[i].title, new HeroMightTopComparer());
                    break;
                }
                i++;
            }
        }
		else
		{
			scroll_view.transform.SetLocalPositionY(0);
			scroll_view.panel.SetRect(0, -20, 1238, 600);
			simpleDesc.gameObject.SetActive(false);

			// CAPTAIN_CHANGE replaces the first "Best" entry in the same way as SWEEP.
			// TRAIN_CONSUME and RESEARCH replace it with HeroTrainConsumeComparer instead.
			if (data.type == HERO_SELECT_VIEW_TYPE.CAPTAIN_CHANGE)
			{
				int i = 0;
				foreach(DropDownCellData item in data.sortItems)
				{
					HeroStatComparer comparer = item.data as HeroStatComparer;
					if (comparer != null && comparer.SortType == HeroSortType.Best)
					{
						data.sortItems[i] = new DropDownCellData(data.sortItems[i].title, new HeroMightTopComparer());
						break;
					}
					i++;
				}
			}
			else if (data.type == HERO_SELECT_VIEW_TYPE.TRAIN_CONSUME || data.type == HERO_SELECT_VIEW_TYPE.RESEARCH)
			{
				int i = 0;
				foreach(DropDownCellData item in data.sortItems)
				{
					HeroStatComparer comparer = item.data as HeroStatComparer;
					if (comparer != null && comparer.SortType == HeroSortType.Best)
					{
						data.sortItems[i] = new DropDownCellData(data.sortItems[i].title, new HeroTrainConsumeComparer());
						break;
					}
					i++;
				}
			}
		}
		// Signals that contents are ready. The sort entries have to be patched before this,
		// because SetModel hands data.sortItems to the sorter.
		callback.Call();
	}
	
	/// <summary>
	/// Order matters here. SetModel must run first, because SetTabType installs sorters on the grid
	/// model and walks its cells, and selectMax depends on heroes_count.
	/// </summary>
	protected override void SetContents()
	{
		MsgLord msgLord = Net.Instance.GetLord();
		selectView.gameObject.SetActive(true);
		heroes_count = SetModel();
		SetTabType();

		selectMax = data.maxSelectionCount < heroes_count ? data.maxSelectionCount : heroes_count;
		
		selectView.selectCallback = OnHeroSelected; //몬스터 셀 선택시 처리할 함수
		
		// Counted before SetContentsLazy applies any initial selection.
		int total = selectView.GetSelectedHeroes().Count;
		
		SetTitle();
		MsgHero hero = selectView.GetSelectedHero(0);

		// TRAIN_CONSUME shows the consume panel in place of a single selected hero, and uses the
		// other corner texture and tint.
		if (data.type != HERO_SELECT_VIEW_TYPE.TRAIN_CONSUME)
		{
			if (hero != null)
			{
				SetSelectedHeroInfo(hero);
			}
			
			texBg.SetTexture(0);
			texture.color = Color.white;
		}
		else
		{
			texBg.SetTexture(1);
			texture.color = Color.red;
		}
		
		SetSelectedPanelInfo();
		
		//total 0 or maxSelectionCount 0일 경우는 비활성
		window.GetButton(CONFIRM_BUTTON).isEnabled = total > 0 && data.maxSelectionCount > 0;
		if (data.type == HERO_SELECT_VIEW_TYPE.PARTYMEMBER)
		{
			window.GetButton(CONFIRM_BUTTON).isEnabled = true;
		}
	}
	
	/// <summary>
	/// An explicit initialSelection takes priority: every cell whose hero is in that list is
	/// selected. Otherwise PARTYMEMBER with no supporters shows the warning. All other types except
	/// TRAIN_CONSUME auto-select up to selectMax heroes. When that selects nothing, notice 2776 is
	/// shown and the thumbnail and name are hidden. TRAIN_CONSUME starts with nothing selected.
	/// </summary>
	protected override void SetContentsLazy()
	{
		if (data.initialSelection.IsNotEmpty())
		{
			selectView.heroGrid.SelectCell<HeroNewSelectCellData>(d=>data.initialSelection.Contains(d.hero));
		}
		else if (data.type == HERO_SELECT_VIEW_TYPE.PARTYMEMBER && heroes_count == 0)
		{
			labelWarning.gameObject.SetActive(true);
		}
		else if (data.type != HERO_SELECT_VIEW_TYPE.TRAIN_CONSUME)
		{
			bool selected = selectView.SelectFirstHeroes(selectMax);
			if (!selected)
			{
				if (data.type == HERO_SELECT_VIEW_TYPE.PARTYMEMBER)
				{
					NoticePopup.Open(new NoticePopupData(1f, false, Message.Get("2776")));
				}
				else
				{
					NoticePopup.Open(new NoticePopupData(1f, false, Message.Get("2776")));
				}
				selectedHeroTex.gameObject.SetActive(false);
				selectedName.gameObject.SetActive(false);
			}
			else
			{
				selectedHeroTex.gameObject.SetActive(true);
				selectedName.gameObject.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Clears the Is_new flag on every hero passed in, except for GUILDMEMBER, so those heroes stop
	/// counting as new.
	/// </summary>
	protected override void PostClose()
	{
		EventComponent.SendEvent("blur.changed", true);
		if (data != null && data.type != HERO_SELECT_VIEW_TYPE.GUILDMEMBER && data.heroes != null)
		{
			foreach (MsgHero hero in data.heroes)
			{
				if (hero != null && hero.Is_new)
				{
					hero.Is_new = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Bound to the CLOSE button; empties the grid before the base Close.
	/// </summary>
	public void CloseEx()
	{
		selectView.heroGrid.Clear();
		Close();
	}
	
	public static void Open(HeroNewSelectPopupData data, Action<HeroNewSelectPopup> callback=null)
	{
		PopupManager.Open<HeroNewSelectPopup>(data, callback);
	}
	
	/// <summary>
	/// Uses the player's full hero map from Net.Instance as the candidate list.
	/// </summary>
	public static void Open(HERO_SELECT_VIEW_TYPE type, object data, HeroCellFilter selectableFilter, int maxSelectionCount, DropDownCellData[] sortItems, Action<HeroNewSelectPopup> callback=null)
	{
		HeroMap heroes = Net.Instance.GetHeroes();
		Open(type, data, heroes.GetHeroes(), selectableFilter, maxSelectionCount, sortItems, callback);
	}

	public static void Open(HERO_SELECT_VIEW_TYPE type, object data, IEnumerable<MsgHero> heroes, HeroCellFilter selectableFilter, int maxSelectionCount, DropDownCellData[] sortItems, Action<HeroNewSelectPopup> callback=null)
	{
		PopupManager.Open<HeroNewSelectPopup>(new HeroNewSelectPopupData(type, data, heroes, selectableFilter, maxSelectionCount, sortItems), callback);
	}
	
	
	/// <summary>
	/// Each type has its own confirm rule. GUILDMEMBER opens the detail popup for the first
	/// selected hero without closing. PARTYMEMBER checks rent capacity. TRAIN_CONSUME checks food
	/// and then runs a chain of warnings. Every other type closes at once.
	/// </summary>
	void Confirm()
	{
		if (data.type == HERO_SELECT_VIEW_TYPE.GUILDMEMBER)
		{
			MsgHero hero = selectView.GetSelectedHero(0);
			HeroDetailPopup.Open(hero, true, false, null);
		}//군인 선택 
		else if (data.type == HERO_SELECT_VIEW_TYPE.PARTYMEMBER)
		{
			MsgHero selHero = selectView.GetSelectedHero(0);
			MsgVip vipMgr = Net.Instance.GetVip();
			// Capacity equals the setting limit plus the VIP bonus, minus heroes already rented.
			// For example, a limit of 3 plus a bonus of 2 with 5 rented leaves 0, so a selected
			// hero gets message 2899 and the popup stays open.
			int hero_rent_max_total = Net.Instance.GetSetting().Hero_rent_limit + Net.Instance.GetVip().Additional_hero_rent; //군인 임대 가능 총 숫자
			int hero_rent_total = hero_rent_max_total - Net.Instance.GetLord().Hero_rented_count; //군인 임대 가능 가능 가능한 숫자

			if (selHero != null && 0 >= hero_rent_total)
			{
				MessagePopup.OpenMessage("SYSTEM", "2899", "OK");
			}
			else
			{
				Close();
			}
		}
		else if (data.type == HERO_SELECT_VIEW_TYPE.TRAIN_CONSUME)
		{
			// Reads the food cost that SetConsume wrote into labelFood, so that label must hold a
			// plain integer for int.Parse to succeed.
			int food = int.Parse(labelFood.text);
			if (Net.Instance.CheckResourceEnough(food, NavigatorCondiType.FOOD))
			{
				List<MsgHero> list = selectView.GetSelectedMsgHeroes();
				
				// These flags are collected across all selected heroes: any hero of grade 3 or
				// higher, any hero whose Type_growing is "EVENT", and the total of positive
				// Villain_fame values.
				bool checkSp = false; //sp 체크
				bool checkEvent = false; //이벤트 체크
				int checkFame = 0; //영웅 명성치 체크
				
				if (list.IsNotEmpty())
				{
					foreach(MsgHero iter in list)
					{
						//희귀도 체크
						HeroGrade grade = HeroGrade.ParseEx(iter.Grade);
						int gradeValue = grade.grade;
						if (gradeValue >= 3) //좋은 영웅인지 체크 (유니크 이상)
						{
							checkSp = true;
						} //이벤트 체크
						if (iter.Type_growing == "EVENT")
						{
							checkEvent = true;
						} //영웅 명성 체크
						if (iter.Villain_fame > 0)
						{
							checkFame = checkFame + iter.Villain_fame;
						}
					}
				}

                string messageText = string.Format("{0}", Message.Get("3387"));

                // The dialogs run in a fixed order: event warning, then rarity warning, then fame
                // warning, then Close. Each step continues only on OK, so cancelling any dialog
                // leaves the popup open. For example, one event hero of grade 3 with fame 40
                // produces all three dialogs.
                CheckHeroEvent(checkEvent, messageText, () =>
                {
                    if (checkSp)
                    {
                        string messageSp = string.Format("{0}", Message.Get("1853"));

                        ConfirmPopup.OpenMessage("1666", messageSp, "OK", (ConfirmPopup popup2) => {
                            if (popup2.IsOk())
                            {
                                CheckHeroFrame(checkFame,() => 
                                {
                                    Close();
                                });
                            }
                        });
                    }
                    else
                    {
                        CheckHeroFrame(checkFame, () =>
                        {
                            Close();
                        });
                    }
                });
            }
			else
			{
                // When food is short, the popup clears the window's selected button and stays
                // open.
                window.buttonHandler.Selected = null;
            }
		}
		else
		{
			Close();
		}
	}
	
	/// <summary>
	/// With summed fame above zero, it asks for confirmation (message 2842 with that sum) and
	/// continues only on OK. With zero or less, it continues at once.
	/// </summary>
	void CheckHeroFrame(int checkFame, Action callback)
	{
		if (checkFame > 0)
		{
            string messageNoti = string.Format(Message.Get("2842", checkFame));
            ConfirmPopup.OpenMessage("2841", messageNoti, "OK", (ConfirmPopup popup) => {
                if (popup.IsOk())
                {
					callback.Call();
                }
            });
		}
		else
		{
			callback.Call();
		}
	}
	
	
	/// <summary>
	/// Replaces the view's heroes with the current list from Net.Instance. PARTYMEMBER returns
	/// early because its cells are built from supporters, not heroes. For other types, each cell is
	/// refreshed, and any cell that is no longer selectable is unselected.
	/// </summary>
	public void OnHeroChanged()
	{
		var heroesList = Net.Instance.GetHeroes();
		selectView.heroes = heroesList.GetHeroes();

		if (data.type == HERO_SELECT_VIEW_TYPE.PARTYMEMBER)
		{
			return;
		}

		selectView.heroGrid.ForEach<HeroNewSelectCell>(cell => {
			cell.RefreshCell();
			if (!cell.isSelectable)
			{
				cell.toggle.value = false;
			}
		}, false);

		// The consume totals depend on the selection, which the loop above may have changed.
		if (data.type == HERO_SELECT_VIEW_TYPE.TRAIN_CONSUME)
		{
			SetConsume();
		}
	}
	
	/// <summary>
	/// When the toggle is already on, this click unselects it. When it is off, it selects the cell.
	/// If selecting would exceed selectMax, the last selected cell is dropped first. For example,
	/// with selectMax 1 and hero A selected, clicking B clears A and selects B, so the grid acts as
	/// a single choice.
	/// </summary>
	public void OnHeroSelected(HeroNewSelectCell cell)
	{
		List<HeroNewSelectCell> list = selectView.GetSelectedHeroes();
		//select측
		int totalCnt = list.Count;
		
		//off측
		if (cell.toggle.value) //off
		{
			if (list.Count > 0)
			{
				cell.toggle.value = false;
				SetSelectedHeroInfo(null);
			}
			else
			{
				
			}
		} //on측
		else
		{
			if (totalCnt >= selectMax && totalCnt != 0)
			{
				list[totalCnt-1].toggle.value = false;
			}
			cell.SetSelected(true);
			SetSelectedHeroInfo(cell.Hero);
        }
		
		// For TRAIN_CONSUME the button is driven by SetConsume, which runs through
		// SetSelectedHeroInfo.
		if (data.type != HERO_SELECT_VIEW_TYPE.TRAIN_CONSUME)
		{
			totalCnt = selectView.GetSelectedHeroes().Count;
			
			// selCnt size  > 0일 경우 활성
			GetButton(CONFIRM_BUTTON).isEnabled = totalCnt > 0 && selectMax > 0;
			if (data.type == HERO_SELECT_VIEW_TYPE.PARTYMEMBER)
			{
				window.GetButton(CONFIRM_BUTTON).isEnabled = true;
			}
		}

		//캡틴 변경시 영웅 등급에 따른 레벨제한 체크후 팝업 활성화/비활성화
		if (data.type == HERO_SELECT_VIEW_TYPE.CAPTAIN_CHANGE && totalCnt > 0)
		{
			MsgHeroVillain villainInfo = VillainUpgradePopup.GetVillainInfo(cell.Hero.Villain_grade);
			if (villainInfo.Need_villains_lv <= Net.Instance.GetLord().Level)
			{
				UIButtonEx.SetButtonActive(GetButton(CONFIRM_BUTTON), true);
                objWarning.SetActiveEx(false);
            }
			else
			{
                UIButtonEx.SetButtonActive(GetButton(CONFIRM_BUTTON), false);
                objWarning.SetActiveEx(true);
                labelWarningCap.SetText(Message.Get("5714", villainInfo.Title, villainInfo.Need_villains_lv));
			}
		}
	}
	
	/// <summary>
	/// True only when the popup was closed through CONFIRM_BUTTON, not CONFIRM_BUTTON_S.
	/// </summary>
	internal bool IsOk() {
		return GetClickedButton() ==  CONFIRM_BUTTON;
	}
	
	/// <summary>
	/// Every selected cell is unselected before the base back handling runs.
	/// </summary>
	protected override void OnBackButton()
	{
		List<HeroNewSelectCell> list = selectView.heroGrid.GetSelectedCellList<HeroNewSelectCell>();
		list.ForEachEx(c => {
			c.SetSelected(false);
		});
        base.OnBackButton();
	}
	
	/// <summary>
	/// For NONE, TRAIN and GUILDMEMBER, the tab follows the first sort entry, whose data must be a
	/// HeroStatComparer because the cast result is used without a null check. RESEARCH and
	/// CAPTAIN_CHANGE open on the effect tab. Every other type may get a type-specific global
	/// sorter and then always ends on the effect tab.
	/// </summary>
	private void SetTabType()
	{
		if (data.type == HERO_SELECT_VIEW_TYPE.NONE || data.type == HERO_SELECT_VIEW_TYPE.TRAIN || data.type == HERO_SELECT_VIEW_TYPE.GUILDMEMBER)
		{
			DropDownCellData filter =  data.sortItems[0];
			if (filter != null)
			{
				HeroStatComparer comparer = filter.data as HeroStatComparer;
				if (comparer.SortType == HeroSortType.Atk || comparer.SortType == HeroSortType.Hp || comparer.SortType == HeroSortType.Might)
				{
					battleOn();
				}
				else if (comparer.SortType == HeroSortType.Power || comparer.SortType == HeroSortType.Vit || comparer.SortType == HeroSortType.Int)
				{
					statOn();
				}
				else
				{
					statOn();
				}
			}
		}
		else if (data.type == HERO_SELECT_VIEW_TYPE.RESEARCH)
		{
			effectOn();
		}
		else if (data.type == HERO_SELECT_VIEW_TYPE.CAPTAIN_CHANGE)
		{
			effectOn();
		}
		else
		{
			// PIONEER stat spawn types get no sorter here, so they rely on the sort entries
			// replaced in GetContents.
			if (data.type == HERO_SELECT_VIEW_TYPE.PIONEER)
			{
				SpawnData spdata = data.obj as SpawnData;
				if (spdata.spawnType == SpawnGainType.UNIT)
				{
					//유닛보상일 경우 유닛 정렬을 기본으로
					selectView.heroGrid.GetModel().SetGlobalSorter(new HeroUnitComparer());
					selectView.heroGrid.RefreshContents();
				}
				else if (spdata.spawnType == SpawnGainType.HERO_EXP)
				{
					//경험치일 경우 레벨, 칭호 정렬을 기본으로
					selectView.heroGrid.GetModel().SetGlobalSorter(new HeroExpComparer());
					selectView.heroGrid.RefreshContents();
				}
			}
			else if (data.type == HERO_SELECT_VIEW_TYPE.MISSION)
			{
				// MISSION and SALOON sort by the stat type their mission asks for. A stat type not
				// listed leaves the sorter unchanged but still refreshes the grid.
				MsgMission mission = data.obj as MsgMission;
				if (mission.GetStatType() == HeroStatType.INT)
				{
					selectView.heroGrid.GetModel().SetGlobalSorter(new HeroStatComparer(HeroSortType.Int, false));
				}
				else if (mission.GetStatType() == HeroStatType.POW)
				{
					selectView.heroGrid.GetModel().SetGlobalSorter(new HeroStatComparer(HeroSortType.Power, false));
				}
				else if (mission.GetStatType() == HeroStatType.VIT)
				{
					selectView.heroGrid.GetModel().SetGlobalSorter(new HeroStatComparer(HeroSortType.Vit, false));
				}
				selectView.heroGrid.RefreshContents();
			}
			else if (data.type == HERO_SELECT_VIEW_TYPE.SALOON)
			{
				MsgSaloonMission mission = data.obj as MsgSaloonMission;
				if (MsgEx.GetStatType(mission) == HeroStatType.INT)
				{
					selectView.heroGrid.GetModel().SetGlobalSorter(new HeroStatComparer(HeroSortType.Int, false));
				}
				else if (MsgEx.GetStatType(mission) == HeroStatType.POW)
				{
					selectView.heroGrid.GetModel().SetGlobalSorter(new HeroStatComparer(HeroSortType.Power, false));
				}
				else if (MsgEx.GetStatType(mission) == HeroStatType.VIT)
				{
					selectView.heroGrid.GetModel().SetGlobalSorter(new HeroStatComparer(HeroSortType.Vit, false));
				}
				selectView.heroGrid.RefreshContents();
			}
			else if (data.type == HERO_SELECT_VIEW_TYPE.SWEEP)
			{
	            selectView.heroGrid.GetModel().SetGlobalSorter(new HeroStatComparer(HeroSortType.Might, true));
	            selectView.heroGrid.RefreshContents();
	        }
	        effectOn();
		}
	}
	
	
	/// <summary>
	/// Builds one cell-data item per candidate, tagged with the current tabNo, and wires the sort
	/// dropdown so that changing sort also calls SetViewType. PARTYMEMBER requires data.obj to be
	/// an IList&lt;MsgSupporter&gt; and uses ComradeSelectableFilter. Other types use
	/// data.cellFilter over selectView.heroes. Returns the number of items built.
	/// </summary>
	private int SetModel()
	{
		if(data.type == HERO_SELECT_VIEW_TYPE.PARTYMEMBER)
		{
			var supLi = (IList<MsgSupporter>)data.obj;
			var cellData = supLi.ConvertAll<MsgSupporter, HeroNewSelectCellData>(sup => {
			    return new HeroNewSelectCellData(data.type, tabNo, sup.Hero, ComradeSelectableFilter, null);	
			    });
			
            var dataModel = new valvanor.ngui.UIGridModel(selectView, cellData, true, 2);
            selectView.SetHeroGrid(dataModel, ComradeSelectableFilter);
            
            selectView.SetSorter(data.sortItems);
            selectView.SetSorterCallback(SetViewType);
			return ((ICollection<MsgSupporter>)supLi).Count;
		}
		else
		{
            var cellData = selectView.heroes.ConvertAll<MsgHero, HeroNewSelectCellData>(h => new HeroNewSelectCellData(data.type, tabNo, h, data.cellFilter, null));

            var dataModel = new valvanor.ngui.UIGridModel(selectView, cellData, true, 2);
            selectView.SetHeroGrid(dataModel, data.cellFilter);
		
			selectView.SetSorter(data.sortItems);
			selectView.SetSorterCallback(SetViewType);
            return cellData.Count;
		}
	}
	
	/// <summary>
	/// Stores the tab and pushes it to every cell. A tab whose enum value is not above 0 only
	/// updates the field.
	/// </summary>
	void SetModelRefresh(HERO_STAT_TAB tabNo)
	{
		this.tabNo = tabNo;
		selectView.heroGrid.ForEach<HeroNewSelectCell>((cell => {
			if (tabNo > 0)
			{
				cell.SetTypeEffect(tabNo);
			}
			return true;
		}), false);
	}
	
	/// <summary>
	/// A null hero clears the name and thumbnail and, for DEV, resets the bar to the building's own
	/// points.
	/// </summary>
	void SetSelectedHeroInfo(MsgHero hero)
	{
		if (hero != null)
		{
			selectedHeroTex.SetHeroThumbnail(hero);
			selectedName.SetText("Lv.{0} {1}", hero.Level, hero.Name);
			
			if (data.type == HERO_SELECT_VIEW_TYPE.DEV)
			{
				//devBar
				MsgBuilding building = data.obj as MsgBuilding;
				// The hero adds Intel / Develop_factor + 100 points, using integer division, so
				// Develop_factor must be nonzero. For example, Intel 250 with factor 10 adds 125.
				// With Dp 900 and Dp_for_next 1000 that totals 1025, which passes the goal: the
				// bar gets the overflow 25 and the label shows 1025 / 1000 in green. With Dp 800
				// the total is 925, shown in white.
				int intel_factor = Net.Instance.GetSetting().Task_bonus.Develop_factor;
				int heroIntel = hero != null ? (int)(hero.Intel / intel_factor) + 100 : 0;
				
				if ((building.Dp + heroIntel) > building.Dp_for_next)
				{
					devBar.SetValue(building.Dp_for_next, (building.Dp + heroIntel) % building.Dp_for_next, building.Dp_for_next);
				}
				else
				{
					devBar.SetValue(building.Dp_for_next, 0, building.Dp + heroIntel);
				}
				labelDev.SetText("[{0}]{1}[-] [00ff00]/ {2}[-]", (building.Dp + heroIntel) > building.Dp_for_next ? "00ff00" : "ffffff", building.Dp + heroIntel, building.Dp_for_next);
			}
		}
		else
		{	
			selectedHeroTex.Clear();
			selectedName.SetText("");
			if (data.type == HERO_SELECT_VIEW_TYPE.DEV)
			{
				MsgBuilding building = data.obj as MsgBuilding;
				devBar.SetValue(building.Dp_for_next, 0, building.Dp);
				labelDev.SetText("{0} [00ff00]/ {1}[-]", building.Dp, building.Dp_for_next);
			}
		}
		
		if (data.type == HERO_SELECT_VIEW_TYPE.TRAIN_CONSUME)
		{
			SetConsume();
		}
	}
	
	/// <summary>
	/// PARTYMEMBER shows remaining rent slots over the total, green when any are left. PIONEER
	/// reads reward combo-1, so a combo of 0 leaves the description empty. SWEEP needs data.obj to
	/// be a boxed int.
	/// </summary>
	void SetTitle()
	{
		simpleDesc.SetText("");
		if (data.type == HERO_SELECT_VIEW_TYPE.PARTYMEMBER)
		{
			title.SetText(Message.Get("1587"));

            int hero_rent_max_total = Net.Instance.GetSetting().Hero_rent_limit + Net.Instance.GetVip().Additional_hero_rent; //군인 임대 가능 총 숫자
            int hero_rent_total = hero_rent_max_total - Net.Instance.GetLord().Hero_rented_count; //군인 임대 가능 가능 가능한 숫자

			simpleDesc.SetText("{0} [{1}]{2}[-] / {3}", Message.Get("5726"), hero_rent_total > 0 ? "00ff00" : "ffffff", hero_rent_total, hero_rent_max_total);
        }
		else if (data.type == HERO_SELECT_VIEW_TYPE.GUILDMEMBER)
		{
			MsgLegionMember member = data.obj as MsgLegionMember;
			title.SetText("{0}", member.Name);
		}
		else if (data.type == HERO_SELECT_VIEW_TYPE.PIONEER)
		{
			SpawnData spawnData = data.obj as SpawnData;
			title.SetText("{0}", spawnData.spawn.Name);
			MsgSpawnReward curReward = null;
			if (spawnData.combo > 0)
			{
				curReward = ListEx.Get(spawnData.spawn.Rewards, spawnData.combo-1);
				if (spawnData.spawnType == SpawnGainType.UNIT)
				{
					simpleDesc.SetText(Message.Get("5721", curReward.Reward_value));
				}
				else if (spawnData.spawnType == SpawnGainType.STAT_POW)
				{
					simpleDesc.SetText(Message.Get("5723", curReward.Reward_value));
				}
				else if (spawnData.spawnType == SpawnGainType.STAT_INT)
				{
					simpleDesc.SetText(Message.Get("5724", curReward.Reward_value));
				}
				else if (spawnData.spawnType == SpawnGainType.STAT_LDS)
				{
					simpleDesc.SetText(Message.Get("5725", curReward.Reward_value));
				}
				else if (spawnData.spawnType == SpawnGainType.HERO_EXP)
				{
					simpleDesc.SetText(Message.Get("5722", curReward.Reward_value));
				}
			}
		}
		else if (data.type == HERO_SELECT_VIEW_TYPE.TRAIN_CONSUME)
		{
			title.SetText(Message.Get("1588"));
        }
        else if (data.type == HERO_SELECT_VIEW_TYPE.SWEEP)
        {
			int gradePoint = (int)data.obj;
            title.SetText(Message.Get("HERO_SEL_TEXT"));
			// N0 adds group separators, for example 12345 becomes 12,345 under an English culture.
			simpleDesc.SetText( Message.Get("5851", string.Format("{0:N0}", gradePoint)));
        }
        else
        {
			title.SetText(Message.Get("HERO_SEL_TEXT"));
        }
	}
	
	/// <summary>
	/// Maps the view type to a typeSwitch panel key. PARTYMEMBER with no supporters shows "NONE"
	/// and hides the grid entirely.
	/// </summary>
	void SetSelectedPanelInfo()
	{
		// NONE, GUILDMEMBER, PARTYMEMBER, TRAIN, DEV, MISSION
		if (data.type == HERO_SELECT_VIEW_TYPE.DEV)
		{
			//devSwitch, selectView
			typeSwitch.Set("DEV");
			MsgBuilding building = data.obj as MsgBuilding;
			devBar.SetValue(building.Dp_for_next, building.Dp, 0);
			labelDev.SetText("{0} [00ff00]/ {1}[-]", building.Dp, building.Dp_for_next);
		}
		else if (data.type == HERO_SELECT_VIEW_TYPE.NONE || data.type == HERO_SELECT_VIEW_TYPE.TRAIN)
		{
			//none, trainSwith, selectView
			typeSwitch.Set("NORMAL");
		}
		else if (data.type == HERO_SELECT_VIEW_TYPE.CAPTAIN_CHANGE)
		{
			typeSwitch.Set("CAPTAIN");
		}
		else if (data.type == HERO_SELECT_VIEW_TYPE.GUILDMEMBER)
		{
			typeSwitch.Set("GUILD");
		}
		else if (data.type == HERO_SELECT_VIEW_TYPE.PARTYMEMBER)
		{
			if (heroes_count == 0)
			{
				typeSwitch.Set("NONE");
				selectView.gameObject.SetActive(false);
			}
			else
			{
				typeSwitch.Set("PARTY");
			}
		}
		else if (data.type == HERO_SELECT_VIEW_TYPE.TRAIN_CONSUME)
		{
			//TRAIN_CONSUME
			typeSwitch.Set("CONSUME");
			SetConsume();
		}
		else
		{
            //mission, pionner, saloon,sweep
            typeSwitch.Set("SELECT");
		}
	}
	
	/// <summary>
	/// data.obj must be a TrainData. Each selected hero is matched by Id to an entry in
	/// hdata.res.Victims, and the food, exp and permil from that entry are added up. A selected
	/// hero with no matching entry adds nothing.
	/// </summary>
	void SetConsume()
	{
		TrainData hdata = data.obj as TrainData;
		trainHero.SetHeroThumbnail(hdata.hero);
		
		MsgLord msgLord = Net.Instance.GetLord();
		int foodCnt = 0;
		int expCnt = 0;
		int perCnt = 0;
		
		for (int i=0; i<selectView.GetSelectedHeroes().Count; i++)
		{
			for (int j=0; j<hdata.res.Victims.Count; j++)
			{
				MsgVictim victim = hdata.res.Victims[j];
				if (victim.Id == selectView.GetSelectedHero(i).Id)
				{
					foodCnt = foodCnt + victim.Need_food;
					expCnt = expCnt + victim.Add_exp;
					// Per-mille is turned into a percent for each victim using integer division,
					// so 25 becomes 2 and fractions are dropped before summing.
					perCnt = perCnt + victim.Advance_permil/10;
					break;
				}
			}
		}
		
		
		GameEx.SetRequirement(labelFood, foodCnt, msgLord.Food);
		labelExp.SetText("+{0:N0}",  expCnt);
		labelPer.SetPlainNumber(perCnt);
		labelPer.SetText(labelPer.text + "%" );
		GameEx.SetResourceSimple(labelHaveFood, msgLord.Food);
		
		
		// Simulates levelling. Starting from the hero's level, with current exp plus the gain,
		// rows are consumed in table order from the first row, subtracting each row's Need_exp
		// while enough exp remains. For example, Exp 50 plus a gain of 300 against rows needing
		// 100, 200 and 400 pays 100 and 200, gains two levels, keeps 50, and stops at 400.
		int lv = 0; //레벨별 경험치 계산을 위한 초기화
		IList<MsgExpTable> exp_table = hdata.res.Exp_table; //경험치 테이블 불러옴
		int exp = expCnt + hdata.hero.Exp; //총경험치
		int level_cur = hdata.hero.Level; //레벨
		int need_exp_cur = 0;
		int level_next_cur = 1;
		for (int i=0; i<exp_table.Count; i++) //레벨 범위 where 절임                      
		{
			MsgExpTable exp_table_cell = exp_table.Get(i);
			level_next_cur = exp_table_cell.Level;
			if (exp_table_cell.Need_exp <= exp)
			{
				level_cur ++;
				exp -= exp_table_cell.Need_exp;
			}
			else 
			{
				need_exp_cur = exp_table_cell.Need_exp;
				break;
			}
		}
		
		//테이블에 없는 범위
		if (level_cur >= hdata.hero.Level_max)
		{
			level_cur = hdata.hero.Level_max;
			labelExp.color = Color.red;
		}
		else
		{
			//레벨 제한체크
			labelExp.color = Color.yellow;
		}
		
		//경험치  범위 찾기
		int need_exp = 0;
		int need_exp_max = hdata.hero.Exp_max;
		int need_exp_min = 0;
		for (int i=0; i<exp_table.Count; i++)                                                     
		{
			MsgExpTable exp_table_cell = exp_table.Get(i);
			if (exp_table_cell.Level == level_cur)
			{
				need_exp_max = exp_table_cell.Need_exp;
				break;
			}
			need_exp_min = exp_table_cell.Need_exp;
		}
		
		
		//레벨별 경험치 바 
		level_prev.SetText("Lv.[f4f536] {0}[-]", hdata.hero.Level);
		level_next.SetText("[6EF630]Lv.[-][{0}] {1}", level_next_cur == hdata.hero.Level_max ? "ff0000" : "6EF630", level_cur);
		// Three cases: when nothing remains and no requirement is found, the hero's current exp is
		// shown. When only the requirement is zero, the previous row's need is shown in red.
		// Otherwise leftover exp is shown over the requirement, in red when it overflows.
		if (need_exp_max == 0 && exp == 0)
		{
			label_exp.SetText("[1FC073]{0:N0} / {1:N0}[-]", hdata.hero.Exp, hdata.hero.Exp_max);
		}
		else if (need_exp_max == 0)
		{
			label_exp.SetText("[ff0000]{0:N0}[-] / {1:N0}", need_exp_min, need_exp_min);
		}
		else
		{
			label_exp.SetText("[{0}]{1:N0}[-][1FC073] / {2:N0}[-]", exp > need_exp_max ? "FF0000" : "1FC073", exp, need_exp_max);
		}
		// The bar's maximum is the larger of exp and need_exp_max, so it never goes past full.
		expBar.SetValue(exp, exp > need_exp_max ? exp : need_exp_max);
		
		bool btnActive = selectView.GetSelectedHeroes().Count > 0;
		window.GetButton(CONFIRM_BUTTON).isEnabled = btnActive;
	}
	
	/// <summary>
	/// Called when the sort dropdown changes. It maps the chosen comparer to a tab. Entries that
	/// are not HeroStatComparer, such as the replacements made in GetContents, fall back to the
	/// effect tab. Sort types not listed here leave the tab as it is.
	/// </summary>
	void SetViewType()
	{
		DropDownCellData filter = selectView.sorter.GetSelected();
		if (filter != null)
		{
			HeroStatComparer comparer = filter.data as HeroStatComparer;
			if (data != null && comparer != null)
			{
                if (data.type == HERO_SELECT_VIEW_TYPE.SWEEP && comparer.SortType == HeroSortType.Best)
                {
                    effectOn();
                }
				else if (comparer.SortType == HeroSortType.Atk || comparer.SortType == HeroSortType.Hp)
				{
					battleOn();
				}
                else if (comparer.SortType == HeroSortType.Might)
                {
                    battleOn();
                }
                else if (comparer.SortType == HeroSortType.Rarity || comparer.SortType == HeroSortType.Power || comparer.SortType == HeroSortType.Vit || comparer.SortType == HeroSortType.Int)
				{
					statOn();
				}
			}
			else
			{
                effectOn();
			}
		}
	}
	
	
	void statOn()
	{
		btn_stat.isEnabled = false;
		btn_effect.isEnabled = true;
		btn_battle.isEnabled = true;
		
		SetModelRefresh(HERO_STAT_TAB.STAT);
	}
	
	void effectOn()
	{
		btn_stat.isEnabled = true;
		btn_effect.isEnabled = false;
		btn_battle.isEnabled = true;
		
		SetModelRefresh(HERO_STAT_TAB.EFFECT);
	}
	
	void battleOn()
	{
		btn_battle.isEnabled = false;
		btn_effect.isEnabled = true;
		btn_stat.isEnabled = true;
		
		SetModelRefresh(HERO_STAT_TAB.BATTLE);
	}
	
	/// <summary>
	/// Looks up the supporter for this hero by Id. The flag is the result of that supporter's timer
	/// IsOver. When several supporters match, the last one wins, and when none match the flag is
	/// false.
	/// </summary>
	public HeroCellStatus ComradeSelectableFilter(MsgHero hero)
	{
		var supLi = (IList<MsgSupporter>)data.obj;
		bool isBusy = false;
		foreach(var support in supLi)
		{
			if (support.Hero.Id == hero.Id)
			{
				isBusy = support.GetTimer().IsOver();
			}
		}
		return new HeroCellStatus(isBusy, null, HeroStatus.USUAL);
	}
	
	/// <summary>
	/// Maps the selected heroes back to supporters by hero Id, in supporter-list order. Only
	/// meaningful for PARTYMEMBER, since data.obj is cast to IList&lt;MsgSupporter&gt;.
	/// </summary>
	public List<MsgSupporter> GetSelectedSupporter()
	{
		var heroLi = selectView.GetSelectedMsgHeroes();
		if (heroLi == null)
		{
			return null;
		}
		List<MsgSupporter> supporters = new List<MsgSupporter>();
		var supLi = (IList<MsgSupporter>)data.obj;
		foreach (var support in supLi)
		{
			foreach(var h in heroLi)
			{
				if (support.Hero.Id == h.Id)
				{
					supporters.Add(support);
				}
			}
		}
		return supporters;
	}
	
	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
		
	}
	
	public override TopMenu.UI_MODE GetUiMode()
	{
		return TopMenu.UI_MODE.HIDE;
	}

    /// <summary>
    /// When eventHero is true, it shows msg under the SYSTEM title and continues only on OK.
    /// Otherwise it continues at once.
    /// </summary>
    public static void CheckHeroEvent(bool eventHero, string msg, Action callback)
    {
        if (eventHero)
        {
            ConfirmPopup.OpenMessage("SYSTEM", msg, "OK", (popup) => {
                if (popup.IsOk())
                {
                    callback.Call();
                }
            });
        }
        else
        {
            callback.Call();
        }
    }
}
