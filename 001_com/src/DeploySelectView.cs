/*
 * Lets the player pick heroes for a battle lineup. It lists candidate heroes in a sortable grid,
 * marks those in a lineup held by HeroDeployView, and can fill that lineup automatically. InitHero
 * and SetHeroList load the hero and opponent lists and build the grid, and SetHeroList also
 * auto-deploys at once. Cell taps arrive through HeroSelectCallback and toggle the hero in the
 * deploy view, except in the custom mode set by SetHeroListCustom, where only the event is raised.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using valvanor.ngui;
using UnityEngine.Serialization;
using com.evlalix.network;

/// <summary>
/// Contract for a host of hero-selection cells: a selection event plus handlers for a tapped cell
/// and for a tooltip request.
/// </summary>
public interface HeroSelectCallback {
    event System.Action<MsgHero> heroSelectCallback;
    void OnHeroSelected(HeroSelectCell cell);
    void OnHeroTooltip(MsgHero hero);
}

public class DeploySelectView : MonoBehaviour, HeroSelectCallback {
	// View
	public UIGridLayout grid;
    [FormerlySerializedAs("selectCallback")]
    public HeroDeployView deployView;
	public DropDown sorter;
	public UIButton autoButton;
    public UIButton resetButton;
	// Hero Info
	public UILabel heroName;
	public UILabel heroAtk;
	public UILabel heroHp;
    public GameObject rescueFrame;
    /// <summary>
    /// Set by SetHeroListCustom and cleared by InitHero and SetHeroList; while true, a tapped cell
    /// does not toggle its hero in deployView.
    /// </summary>
    bool customKey;
    public bool useGuardianPopup = false;
    public bool use_auto_btn = true;
    /// <summary>
    /// Lineup size: AutoDeploy_Battle builds an array of this length, AutoDeploy_Guardian caps its
    /// list with it, and SelectHeroes caps its living-hero count with it.
    /// </summary>
    private int hero_max_slot = 8;
    public event Action<MsgHero> heroSelectCallback;
    List<MsgHero> heroes;
    List<MsgHero> opponent;
    void Awake() {
        if (autoButton != null) {
            autoButton.SetCallback(OnAutoDeploy);
        }
        if (resetButton != null)
        {
            resetButton.SetCallback(OnReset);
        }

        heroAtk.SetText(null);
        heroName.SetText(null);
        heroHp.SetText(null);

        // The cap is pushed to deployView, and the grid gets an empty model, before any hero list
        // arrives.
        hero_max_slot = 8;
        deployView.SetBattleHeroMax(hero_max_slot);

        grid.SetModel (new UIGridModel());
    }

    /// <summary>
    /// Same as OnSort but takes the comparer directly; after resorting, it reapplies the selection
    /// marks from deployView's current heroes.
    /// </summary>
    public void Sort(object sort_data) {
        grid.GetModel ().SetGlobalSorter ((IComparer)sort_data);
        grid.RefreshContents();
        SelectHeroes(deployView.GetHeroes());
    }


    void OnSort(DropDownCellData o) {
        grid.GetModel().SetGlobalSorter((IComparer)o.data);
        grid.RefreshContents();
        SelectHeroes(deployView.GetHeroes());
    }

    public void OnAutoDeploy() {
        var heroList = AutoDeploy();
            deployView.Init(heroList, opponent, null);
    }

    public void DeployViewInit(List<MsgHero> h) {
        deployView.Init(h, opponent, null);
    }

    /// <summary>
    /// Guardian mode takes every hero ranked by Best; otherwise only selectable, living heroes
    /// ranked by Might are used.
    /// </summary>
    public List<MsgHero> AutoDeploy() {
        if (useGuardianPopup) {
            return AutoDeploy_Guardian();
        } else {
            return AutoDeploy_Battle();
        }
    }

    public void SetResetBtnCallBack(EventDelegate.Callback callback)
    {
        resetButton.SetCallback(callback);
    }

    public void SetAutoBtnCallBack(EventDelegate.Callback callback)
    {
        autoButton.SetCallback(callback);
    }

    /// <summary>
    /// Always returns hero_max_slot entries, and unused slots stay null. Example: with 8 slots and
    /// 5 eligible heroes, slots 0–4 get the top five and slots 5–7 are null.
    /// </summary>
    List<MsgHero> AutoDeploy_Battle() {
        // 선택 가능한 영웅만 필터링함
        var heros = grid.FilterCellData<HeroSelectCellData> (c => c.selectfilter (c.hero).selectable && c.hero.GetHp() > 0);

        // 공격력 순 정렬
        List<MsgHero> heroList = heros.ConvertAll(d => d.hero);
        heroList.Sort(new HeroStatComparer(HeroSortType.Might, true).CompareHero);

        MsgHero[] deployHero = new MsgHero[hero_max_slot];
        // 공격력 순으로 선택
        for (int i = 0; i < deployHero.Length && heroList.Count > 0; i++) {
            if(deployHero[i] == null)
            {
                deployHero[i] = (MsgHero)heroList[0];
                heroList.RemoveAt (0);
            }
        }
        // 구조대원이 있고 아직 선택되지 않았다면 마지막에 구조대원 넣음
        HeroMap map = Net.Instance.GetHeroes();
        // Only the heroes left over after the slots were filled are searched. A rescue hero who
        // missed the cut therefore overwrites the lowest-ranked pick in the last slot.
        MsgHero rescue = heroList.Find (h => map.IsRescueHero (h.Id));
        if (rescue != null && !deployHero.Contains (rescue)) {
            deployHero [deployHero.Length - 1] = rescue;
        }

        return new List<MsgHero> (deployHero);
    }

    /// <summary>
    /// Takes every cell's hero without the selectable or HP check, sorts by Best and keeps at most
    /// hero_max_slot heroes; the list has no null padding.
    /// </summary>
    List<MsgHero> AutoDeploy_Guardian() {
        var heros = grid.FilterCellData<HeroSelectCellData> (c => true);
        
        List<MsgHero> heroList = heros.ConvertAll(d => d.hero);
        heroList.Sort(new HeroStatComparer(HeroSortType.Best, true).CompareHero);
        
        List<MsgHero> deployHero = new List<MsgHero>();
        int sum = 0;
        int count = heroList.Count;
        if (count > hero_max_slot) {
            count = hero_max_slot;
        }
        for (int i = 0; i < count; i++) {
            var h = heroList.Get (i);
            deployHero.Add (h);
        }
        HeroMap map = Net.Instance.GetHeroes();
        // If a rescue hero exists but missed the cut, the last pick is dropped and the first
        // rescue hero in sorted order takes its place. Example: with 8 slots and a rescue hero
        // ranked tenth, the eighth pick is replaced.
        if (heroList.Exists (h => map.IsRescueHero (h.Id)) && !deployHero.Exists (h => map.IsRescueHero (h.Id))) {
            int idx = heroList.FindIndex (h => map.IsRescueHero (h.Id));
            deployHero.RemoveAt (deployHero.Count - 1);
            deployHero.Add (heroList[idx]);
        }
        return deployHero;
    }

    void OnReset() {
        deployView.Init(new List<MsgHero>(), opponent, null);
    }

    /// <summary>
    /// Copies and sorts the heroes, stores the opponents (an empty list when op is null) and builds
    /// one cell per hero. The sorter is set up once with its saved preference and then applied. It
    /// leaves the lineup untouched.
    /// </summary>
    public void InitHero (IEnumerable<MsgHero> list, IEnumerable<MsgHero> op, HeroCellFilter filter) {
        customKey = false;
        heroes = new List<MsgHero> (list);
        heroes.Sort (new HeroStatComparer().CompareHero);
        if (op != null) {
            opponent = new List<MsgHero> (op);
        } else {
            opponent = new List<MsgHero> ();
        }

        grid.SetModel (this, heroes.ConvertAll (h => new HeroSelectCellData (h, filter, null)));

        if (sorter != null && !sorter.IsInitialized()) {
            sorter.Init(PrefId.SORT_DEPLOY_SELECT_VIEW, HeroSelectView.GetSortItems(true, HeroSortType.Atk, HeroSortType.Rarity, HeroSortType.Level), OnSort);
        }
        if(sorter != null) {
            sorter.Sort ();
        } 
    }

    public void SetAutoHero (Action loadCallback = null) {
        var heroList = AutoDeploy ();
        deployView.Init (heroList, opponent, loadCallback);
    }

	/// <summary>
	/// Does the same as InitHero, then deploys automatically. AutoDeploy reads the grid's cell
	/// data, so the grid must be built first.
	/// </summary>
	public void SetHeroList(IEnumerable<MsgHero> list, IEnumerable<MsgHero> op, HeroCellFilter filter, Action loadCallback = null) {
        customKey = false;
		heroes = new List<MsgHero>(list);
		heroes.Sort(new HeroStatComparer().CompareHero);
		if (op != null) {
			opponent = new List<MsgHero>(op);
		} else {
			opponent = new List<MsgHero>();
		}

		grid.SetModel (this, heroes.ConvertAll(h=>new HeroSelectCellData(h, filter, null)));

        if (sorter != null && !sorter.IsInitialized()) {
            sorter.Init(PrefId.SORT_DEPLOY_SELECT_VIEW, HeroSelectView.GetSortItems(true, HeroSortType.Atk, HeroSortType.Rarity, HeroSortType.Level), OnSort);
        }
        if(sorter != null) {
            sorter.Sort ();
        } 
		var heroList = AutoDeploy();
        deployView.Init(heroList, opponent, loadCallback);
	}

    /* 델리게이트로 별도의 콜백없이 선택된 영웅을 알아야하는 곳이 있어 넣은 임시변수 & 함수 */
    public void SetHeroListCustom(IEnumerable<MsgHero> list, HeroCellFilter filter, Action<MsgHero> callback = null) {
        this.heroSelectCallback = callback;
        heroes = new List<MsgHero>(list);
        customKey = true;

        List<HeroSelectCellData> dataList = new List<HeroSelectCellData>();
        dataList = heroes.ConvertAll(h => new HeroSelectCellData(h, filter, null));

        grid.SetContents(this, dataList);
    }

	/// <summary>
	/// pcnt counts living heroes among the loaded heroes, capped at hero_max_slot. A cell is marked
	/// when its hero is in the given list, either by reference or by Id.
	/// </summary>
	public void SelectHeroes(IEnumerable<MsgHero> heroList) {
		int pcnt = 0;
		for (int i=0; heroes != null && i<heroes.Count && pcnt<hero_max_slot; i++) {
			if (heroes[i].GetHp() > 0) {
				pcnt++;
			}
		}
		var set = new HashSet<MsgHero>(heroList);
		HeroMap map = Net.Instance.GetHeroes();

		// The frame is hidden first and then moved over each rescue cell it meets, so it ends at
		// the last one visited.
		rescueFrame.SetActiveEx (false);
        grid.ForEach<HeroSelectCell>(cell=>{
			bool selected = (cell.Hero != null) && (set.Contains(cell.Hero) || heroList.Filter (p=>p.Id==cell.Hero.Id).Count>0);
			cell.SetSelected (selected);

			MsgHero hero = cell.Hero;
			if(hero != null && map.IsRescueHero(hero.Id) && rescueFrame != null) {
				rescueFrame.SetActiveEx (true);
				rescueFrame.transform.SetLocalPositionX (cell.transform.localPosition.x);
			}
        });
        // Example: 10 living heroes and 8 slots give pcnt 8, and a lineup of 8 distinct entries
        // hides the auto button and shows reset.
        if (use_auto_btn) {
            autoButton.SetActiveEx (set.Count != pcnt);
        } else {
            autoButton.SetActiveEx (false);
        }
        resetButton.SetActiveEx (set.Count == pcnt);
	}

	public void OnHeroSelected(HeroSelectCell cell) {
		ShowHeroInfo(cell.Hero);
        if (!customKey) {
            deployView.ToggleSelection(cell.Hero);
        }
        // In custom mode this event is the only outlet for the selection.
        if (heroSelectCallback != null) {
            heroSelectCallback.Call(cell.Hero);
        }
	}

	public void ShowHeroInfo(MsgHero hero) {
		heroAtk.SetPlainNumber (hero.Atk);
        heroName.SetText(hero.Name);
        heroHp.SetPlainNumber (hero.GetHp());
    }

	public void OnHeroTooltip(MsgHero hero) {
		HeroDetailPopup.Open (hero, false, false);
    }

    public void SetClickCustomOk(MsgHero hero) {
        deployView.ToggleSelection(hero);
    }

	public void Clear() {
		deployView.Clear();
	}

	/// <summary>
	/// Keeps this view's cap and the deploy view's equal; an existing lineup is not rebuilt.
	/// </summary>
	public void SetBattleHeroMax(int max_cnt) {
		hero_max_slot = max_cnt;
        deployView.SetBattleHeroMax(hero_max_slot);
	}
}
