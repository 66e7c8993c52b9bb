/*
 * Runs a hero grid with a sort dropdown and hands selection decisions to its owner.
 * SelectFirstHeroes, SelectHero and SelectHeroes all go through OnHeroSelected. It skips empty
 * cells and forwards the rest to selectCallback, so the owner decides what gets toggled. Selected
 * state is read back from the grid's cells with GetSelectedHeroes. Static filters turn a hero into
 * a HeroCellStatus that says whether its cell can be picked and why not. Static helpers build the
 * dropdown entries, each holding a HeroStatComparer.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Linq;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;

// 영웅 알바 선택 컨트롤
public class HeroSelectView : MonoBehaviour, HeroSelectCallback {
    /// <summary>
    /// Set by the owner. OnHeroSelected calls it for every cell that holds a hero.
    /// </summary>
    public Action<HeroSelectCell> selectCallback { get; set; }
    public Action<MsgHero> tooltipCallback { get; set; }
    public HeroCellFilter StatusFilter { get; set; }
    public event Action<MsgHero> heroSelectCallback;
    public UIGridLayout heroGrid;
    public DropDown sorter;
    public UIScrollView scroll;

    /// <summary>
    /// Source list the owner wraps into grid cells. Clear sets it to null, and GetAllMsgHeroes
    /// copies it.
    /// </summary>
    public IEnumerable<MsgHero> heroes;
    /// <summary>
    /// Extra action run after a sort choice is applied. It is set through SetSorterCallback.
    /// </summary>
    Action callback;

    void Awake()
    {
        callback = null;
    }

    public void Clear() {
        heroGrid.Clear();
        heroes = null;
        selectCallback = null;
    }

    // 상위 maxCount명 자동 선택
    public void SelectFirstHeroes(int maxCount) {
        // Walks cells in grid order, skipping empty and unselectable ones, and stops after
        // maxCount hits. For example, maxCount 1 picks only the first selectable hero. With no
        // hit, a notice is shown instead.
        int selectCount = 0;
        heroGrid.ForEach<HeroSelectCell>(cell => {
            if(cell.Hero != null && cell.isSelectable) {
                OnHeroSelected(cell);
                if(++selectCount >= maxCount) {
                    return false;
                }
            }
            return true;
        }, false);
        if(selectCount == 0) {
            NoticePopup.Open(new NoticePopupData(1.0f, false, Message.Get("3350")));
        }
    }

    /// <summary>
    /// Returns null both when nothing is selected and when idx is past the end of the selection.
    /// </summary>
    public MsgHero GetSelectedHero(int idx = 0) {
        var selList = GetSelectedHeroes();
        if(selList.IsEmpty() || idx >= selList.Count) {
            return null;
        }
        return selList[idx].Hero;
    }

    public List<MsgHero> GetAllMsgHeroes() {
        var selList = new List<MsgHero>();
        
        foreach(var h in heroes) {
            selList.Add(h);
        }
        
        return selList;
    }

    /// <summary>
    /// Returns null, not an empty list, when nothing is selected.
    /// </summary>
    public List<MsgHero> GetSelectedMsgHeroes() {
        var selList = GetSelectedHeroes();
        if (selList.Count > 0)
        {
            List<MsgHero> ret = new List<MsgHero>();
            for (int i = 0; i < selList.Count; i++)
                ret.Add(selList[i].Hero);
            return ret;
        }
        return null;
    }

    public List<HeroSelectCell> GetSelectedHeroes() {
        return heroGrid.GetSelectedCellList<HeroSelectCell>();
    }

    /// <summary>
    /// Always selectable, keeping the hero's own status and an empty reason.
    /// </summary>
    public static HeroCellStatus AllSelectableFilter(MsgHero hero) {
        var stat = hero.GetStatus();
        string reason = string.Empty;
        return new HeroCellStatus(true, reason, stat);
    }
	
	/// <summary>
	/// Never selectable. Every hero gets the usual status and a waiting reason.
	/// </summary>
	public static HeroCellStatus NotSelectableFilter(MsgHero hero) {
        return new HeroCellStatus(false, Message.Get("WAITING"), HeroStatus.USUAL);
    }    

    /// <summary>
    /// Checks blocking states in a fixed order and reports only the first that applies. For
    /// example, a hero on expedition who is also in a colosseum party shows as an expedition. With
    /// no match, the hero is selectable with its own status.
    /// </summary>
    public static HeroCellStatus DefaultSelectableFilter(MsgHero hero) {
        var stat = MsgHeroEx.GetStatus(hero);
        bool selectable = true;
        var reason = string.Empty;
        if(hero.Is_pioneering) {
            stat = HeroStatus.EXPEDITION;
            reason = Message.Get("1362");
            selectable = false;
        } else if(Net.Instance.GetCachedTasks().GetHeroTask(hero.Id) != null) {
        	// 영웅계승 중...
            stat = HeroStatus.IN_DEVELOP;
            reason = Message.Get("TASK_"+Net.Instance.GetCachedTasks().GetHeroTask(hero.Id).Type_task);
            selectable = false;
        } else if(stat == HeroStatus.AGONY) {
        	// 휴식 중...
            stat = HeroStatus.AGONY;
            reason = Message.Get("1429");
            selectable = false;
        } else if(hero.Is_colosseum_party) { 
            stat = HeroStatus.COLOSSEUM;
            reason = Message.Get("5508");
            selectable = false;
        } else if(hero.Is_ctf_party) {
            stat = HeroStatus.CONQUEST;
            reason = Message.Get("1011");
            selectable = false;
        } else if(hero.Locked_neutral.IsNotEmpty()) {
            stat = HeroStatus.NEUTRAL;
            reason = hero.Locked_neutral;
            selectable = false;
        } else if(hero.Is_in_den) {
            stat = HeroStatus.DEN;
            reason = Message.Get("8018");
            selectable = false;
        }
        return new HeroCellStatus(selectable, reason, stat);
    }

    public void SetHeroGrid(UIGridModel model, HeroCellFilter filter) {
        StatusFilter = filter;
        heroGrid.SetModel(model);
        sorter.Sort();
    }

    public void SetSorter(DropDownCellData[] sortItems) {
        // Initializes the dropdown with a preference key and sorts at once. OnSelectSort applies
        // the chosen entry's comparer.
        sorter.Init(PrefId.SORT_HERO_SELECT_VIEW, sortItems, OnSelectSort);
        sorter.Sort();
    }

    public void SetSorterCallback(Action callback)
    {
        this.callback = callback;
    }

    public void SetSorter(bool reverseOrder, params HeroSortType[] sortType) {
        SetSorter(GetSortItems(reverseOrder, sortType));
    }

    /// <summary>
    /// Empty padding cells never reach selectCallback.
    /// </summary>
    public void OnHeroSelected(HeroSelectCell cell) {
        if(cell.Hero == null) {
            return;
        }
        selectCallback.Call(cell);
    }
    
    /// <summary>
    /// Stops at the first cell with a matching id and returns it even when select is false, so it
    /// also serves as a lookup. Returns null when no cell matches.
    /// </summary>
    public HeroSelectCell SelectHero(string hero_id, bool select = true) {
        HeroSelectCell selected_cell = null;
        heroGrid.ForEach<HeroSelectCell>(cell => {
            if(cell.Hero != null && cell.Hero.Id == hero_id) {
                selected_cell = cell;
                if(select) {
                    OnHeroSelected(cell);
                }
                return false;
            }
            return true;
        }, false);
        return selected_cell;
    }
				
    /// <summary>
    /// Matching goes through a HashSet, so it uses MsgHero's own equality. Every matching cell is
    /// passed on, and the result tells whether any matched.
    /// </summary>
    public bool SelectHeroes(IEnumerable<MsgHero> heroList) {
        var hash = new HashSet<MsgHero>(heroList);
        var current_heroes = Net.Instance.GetHeroes();
        int selCnt = 0;
        heroGrid.ForEach<HeroSelectCell>(cell => {
            bool selected = cell.Hero != null && hash.Contains(cell.Hero);
            if(selected) {
                OnHeroSelected(cell);
                selCnt++;
            }
            return true;
        }, true);
        return selCnt > 0;
    }
     
    public void OnHeroTooltip(MsgHero hero) {
        if(tooltipCallback != null) {
            tooltipCallback.Call(hero);
        }
    }
     
    protected void OnSelectSort(DropDownCellData cell)
    {
        // Ignored until a model exists. Otherwise it sets the comparer carried in the entry's data
        // as the grid's sorter and redraws.
        if (heroGrid.GetModel() != null)
        {
            heroGrid.GetModel().SetGlobalSorter((System.Collections.IComparer)cell.data);
            heroGrid.RefreshContents();
            if (callback != null)
            {
                callback();
            }
        }
    }

    public void ScrollTo(Transform trans) {
        if (scroll != null && trans != null)
        {            
            scroll.ScrollTo(trans);
        }
    }

    /// <summary>
    /// Puts the given types first, then adds every other HeroSortType except Best and Might, all in
    /// reverse order. For example, passing Level gives Level followed by the remaining types in
    /// enum order.
    /// </summary>
    public static DropDownCellData[] GetAllSortItems(params HeroSortType[] firstStat) {        
        var stats = new List<HeroSortType>();
        stats.AddRange(firstStat);
        foreach(var et in EnumClass<HeroSortType>.Values) {
            var es = (HeroSortType)et;
            if(!stats.Contains(es) && es != HeroSortType.Best && es != HeroSortType.Might) {
                stats.Add(es);
            }
        }
        return GetSortItems(true, stats.ToArray());
    }
    
    /// <summary>
    /// Maps each type to a sort-label key. A type with no key leaves its slot in the returned array
    /// null.
    /// </summary>
    public static DropDownCellData[] GetSortItems(bool reverse, params HeroSortType[] stats) {
        DropDownCellData[] items = new DropDownCellData[stats.Length];
        for(int i=0;i<items.Length;i++) {
            string name = null;
            if(stats[i] == HeroSortType.Rarity) {
                name = "SORTNAME_02";
            } else if(stats[i] == HeroSortType.Level) {
                name = "SORTNAME_01";
            } else if(stats[i] == HeroSortType.Atk) {
                name = "SORTNAME_06";
            } else if(stats[i] == HeroSortType.Hp) {
                name = "SORTNAME_07";
            } else if(stats[i] == HeroSortType.Acquire) {
                name = "SORTNAME_00";
            } else if(stats[i] == HeroSortType.Vit) {
                name = "SORTNAME_05";
            } else if(stats[i] == HeroSortType.Int) {
                name = "SORTNAME_04";
            } else if(stats[i] == HeroSortType.Power) {
                name = "SORTNAME_03";
            } else if(stats[i] == HeroSortType.Might) {
                name = "SORTNAME_11";
            }
            // Each entry pairs the localized label with a comparer for that stat and direction.
            if (name != null) {
                items[i] = new DropDownCellData(Message.Get(name), new HeroStatComparer(stats[i], reverse));
            }
        }
        return items;
    }
}
