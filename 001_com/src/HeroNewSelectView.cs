/*
 * Drives a grid of selectable hero cells, with a dropdown that orders them. Cells report clicks
 * and tooltips back through the view, which forwards them to selectCallback and tooltipCallback;
 * the view never toggles a cell itself. Each dropdown item carries a HeroStatComparer. Choosing an
 * item installs that comparer as the grid model's global sorter, refreshes the grid and then runs
 * the optional sorter callback. The static filters turn a hero into a HeroCellStatus from its
 * party membership, cached task and lock state, which cells use for display and selectability.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using valvanor.ngui;
using valvanor.unicore;
using com.evlalix.network;

public class HeroNewSelectView : MonoBehaviour, HeroNewSelectCallback {
	public UIGridLayout heroGrid;
	public DropDown sorter;

	public IEnumerable<MsgHero> heroes;
	private Action callback;
	public Action<HeroNewSelectCell> selectCallback { get; set; }
	public Action<MsgHero> tooltipCallback { get; set; }
	public HeroCellFilter StatusFilter { get; set; }

	void Awake() {
        callback = null;
	}
	
	/// <summary>
	/// Keeps tooltipCallback, StatusFilter and the sorter callback; only the grid contents, the
	/// hero list and the select callback are dropped.
	/// </summary>
	public void Clear() {
		heroGrid.Clear();
		heroes = null;
		selectCallback = null;
	}
	
	/// <summary>
	/// Walks the cells in grid order and sends unselected, selectable heroes to OnHeroSelected;
	/// cells that are already selected still count toward maxCount. Returning false from the
	/// delegate stops the walk. With maxCount 2 and selectable cells A (selected), B and C, only B
	/// is sent. Returns false when no selectable hero was found.
	/// </summary>
	public bool SelectFirstHeroes(int maxCount) {
		int selectCount = 0;
		heroGrid.ForEach<HeroNewSelectCell>(delegate(HeroNewSelectCell cell) {
			if (cell.Hero != null && cell.isSelectable) {
				if (cell.toggle != null && !cell.toggle.value) {
					OnHeroSelected(cell);
				}
				if (++selectCount >= maxCount) {
					return false;
				}
			} 
			return true;
		});
		if (selectCount == 0) {
			return false;
		}
		return true;
	}
	public MsgHero GetSelectedHero(int idx) {
		var heroes = GetSelectedHeroes();
		if (heroes.IsEmpty() || idx >= heroes.Count) {
			return null;
		}
		return heroes[idx].Hero;
	}
	public List<MsgHero> GetSelectedMsgHeroes() {
		var selects = GetSelectedHeroes();
		// An empty selection yields null, not an empty list, so callers must null-check.
		if(selects.Count > 0) {
			List<MsgHero> heroes = new List<MsgHero>();
			for(int i=0;i<selects.Count;i++) {
				heroes.Add(selects[i].Hero);
			}
			return heroes;
		}
		return null;
	}
	public List<HeroNewSelectCell> GetSelectedHeroes() {
		return heroGrid.GetSelectedCellList<HeroNewSelectCell>();
	}
	/// <summary>
	/// Always selectable; party membership or a cached task only changes the shown status and
	/// message, and a party takes precedence over a task.
	/// </summary>
	public static HeroCellStatus AllSelectableFilter(MsgHero hero) {
		HeroStatus status = hero.GetStatus();
		string message = string.Empty;
		MsgParty party = Net.Instance.GetParty(hero.Id);
		if (party != null) {
			status = HeroStatus.EXPEDITION;
			message = Message.Get("1362");
		} else if (Net.Instance.GetCachedTasks().GetHeroTask(hero.Id) != null) {
			status = HeroStatus.IN_DEVELOP;
			message = Message.Get("TASK_" + Net.Instance.GetCachedTasks().GetHeroTask(hero.Id).Type_task);
		}
        return new HeroCellStatus(true, message, status);
	}
	
	public static HeroCellStatus NotSelectableFilter(MsgHero hero) {
		return new HeroCellStatus(false, Message.Get("WAITING"), HeroStatus.USUAL);
	}
	
	/// <summary>
	/// Blocks heroes that are in a party, in AGONY or locked; a hero on a task stays selectable but
	/// shows the task status.
	/// </summary>
	public static HeroCellStatus DefaultSelectableFilter(MsgHero hero) {
		HeroStatus status = hero.GetStatus();
		bool selectable = true;
		string message = string.Empty;
		MsgParty party = Net.Instance.GetParty(hero.Id);
		if (party != null) {
			status = HeroStatus.EXPEDITION;
			message = Message.Get("1362");
			selectable = false;
		} else if (Net.Instance.GetCachedTasks().GetHeroTask(hero.Id) != null) {
			status = HeroStatus.IN_DEVELOP;
			message = Message.Get("TASK_" + Net.Instance.GetCachedTasks().GetHeroTask(hero.Id).Type_task);
		} else if (status == HeroStatus.AGONY) {
			selectable = false;
		}
        return new HeroCellStatus(!hero.Is_locked && selectable, message, status);
	}
	
	/// <summary>
	/// Sorting is requested only after SetModel, since OnSelectSort does nothing while the grid has
	/// no model.
	/// </summary>
	public void SetHeroGrid(UIGridModel model, HeroCellFilter filter) {
		StatusFilter = filter;
		heroGrid.SetModel(model);
        sorter.Sort();
	}
	
	public void SetSorter(DropDownCellData[] sortItems) {
		sorter.Init(sortItems, (val) => OnSelectSort(val));
		sorter.Sort();
	}
	
	public void SetSorterCallback(Action callback) {
		this.callback = callback;
	}
	
	public void SetSorter(bool reverseOrder, params HeroSortType[] sortType) {
		SetSorter(GetSortItems(reverseOrder, sortType));
	}
	
	public void OnHeroSelected(HeroNewSelectCell cell) {
        if (cell.Hero == null) return;
        if (selectCallback != null) selectCallback.Call(cell);
	}
	
	/// <summary>
	/// Stops at the first cell whose hero id matches and returns that cell even when select is
	/// false; returns null if no cell matches.
	/// </summary>
	public HeroNewSelectCell SelectHero(string hero_id, bool select = true) {
		HeroNewSelectCell selected_cell = null;
		heroGrid.ForEach<HeroNewSelectCell>(delegate(HeroNewSelectCell cell) {
			if (cell.Hero != null && cell.Hero.Id == hero_id) {
				selected_cell = cell;
				if(select) OnHeroSelected(cell);
				return false;
			}
			return true;
		});
		return selected_cell;
	}
	
	public void OnHeroTooltip(MsgHero hero) {
		if (tooltipCallback != null) {
			tooltipCallback.Call(hero);
		}
	}
	
	protected void OnSelectSort(DropDownCellData cell) {
        if (heroGrid.GetModel() != null) {
            heroGrid.GetModel().SetGlobalSorter((IComparer)cell.data);
            heroGrid.RefreshContents();
	        if (callback != null) callback.Call();
		}
	}
	/// <summary>
	/// Puts the given stats first, keeping their order and any duplicates, then appends the missing
	/// defaults. GetAllSortItems(Level, Hp) gives Level, Hp, Atk, Rarity, Vit, Int, Power, Best,
	/// all with reverse set.
	/// </summary>
	public static DropDownCellData[] GetAllSortItems(params HeroSortType[] firstStat) {
		List<HeroSortType> arr = new List<HeroSortType>();
		arr.AddRange(firstStat);
		if (!arr.Contains(HeroSortType.Atk)) arr.Add(HeroSortType.Atk);
		if (!arr.Contains(HeroSortType.Hp)) arr.Add(HeroSortType.Hp);
		if (!arr.Contains(HeroSortType.Rarity)) arr.Add(HeroSortType.Rarity);
		if (!arr.Contains(HeroSortType.Vit)) arr.Add(HeroSortType.Vit);
		if (!arr.Contains(HeroSortType.Int)) arr.Add(HeroSortType.Int);
		if (!arr.Contains(HeroSortType.Power)) arr.Add(HeroSortType.Power);
		if (!arr.Contains(HeroSortType.Best)) arr.Add(HeroSortType.Best);

		return GetSortItems(true, arr.ToArray());
	}
	/// <summary>
	/// Each item pairs a localized label with a comparer for the same stat, so item order matches
	/// the order of stats; a type with no branch here keeps a null label key.
	/// </summary>
	public static DropDownCellData[] GetSortItems(bool reverse, params HeroSortType[] stats) {
		DropDownCellData[] ret = new DropDownCellData[stats.Length];
		for (int i=0; i<ret.Length; i++) {
			string name = null;
			if (stats[i] == HeroSortType.Rarity) {
				name = "SORTNAME_02";
			} else if (stats[i] == HeroSortType.Level) {
				name = "SORTNAME_01";
			} else if (stats[i] == HeroSortType.Atk) {
				name = "SORTNAME_06";
			} else if (stats[i] == HeroSortType.Hp) {
				name = "SORTNAME_07";
			} else if (stats[i] == HeroSortType.Acquire) {
				name = "SORTNAME_00";
			} else if (stats[i] == HeroSortType.Vit) {
				name = "SORTNAME_05";
			} else if (stats[i] == HeroSortType.Int) {
				name = "SORTNAME_04";
			} else if (stats[i] == HeroSortType.Power) {
				name = "SORTNAME_03";
			} else if (stats[i] == HeroSortType.Might) {
				name = "SORTNAME_11";
			} else if (stats[i] == HeroSortType.Best) {
				name = "BEST";
			}
			ret[i] = new DropDownCellData(Message.Get(name), new HeroStatComparer(stats[i], reverse));
		}
		return ret;
	}

    
}
