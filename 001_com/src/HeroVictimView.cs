/*
 * Shows the heroes chosen as training material in a grid and plays the particle effects of the
 * training animation. Awake draws both panels two sorting orders above the parent panel and fills
 * the grid with empty cells. SetInfo, AddHero and DelHero all change the one heroes list and
 * rebuild the grid through RefreshGrid. TrainStartEffect, TrainMoveEffect and StopEffect walk the
 * grid and act only on cells that hold a hero and have a trail effect, except TrainStartEffect,
 * which needs a burst effect instead.
 */
using valvanor.ngui;
using DaikonForge.Tween;
using System.Collections.Generic;
using valvanor.log;
using UnityEngine;

public class HeroVictimView : MonoBehaviour, HeroSelectCallback {
	static public readonly Loggerx log = LogManager.GetLogger(typeof(HeroVictimView));
	public UIGridLayout heroGrid;
    public event System.Action<MsgHero> heroSelectCallback;
	
	List<MsgHero> heroes;
    MsgHeroTraininfoResponse train;
    MsgHero target;
    public UIPanel	panelMain;
    public UIPanel	panelScroll;
    /// <summary>
    /// Minimum number of cells, so the grid shows empty slots when few heroes are chosen.
    /// </summary>
    readonly int baseMax = 8;

    void Awake() {
        UIPanel mainPanel = GetComponentInParent<UIPanel>();
        // Raising both panels above the parent's sorting order keeps them drawn on top of it.
        panelMain.sortingOrder = mainPanel.sortingOrder + 2;
        panelScroll.sortingOrder = mainPanel.sortingOrder + 2;
        heroGrid.Clear();
        heroes = new List<MsgHero>();
        List<HeroSelectCellData> data = new List<HeroSelectCellData>();
        for (int i = 0; i < baseMax; i++) {
            data.Add(new HeroSelectCellData(null, null, null));
        }
        heroGrid.SetModel(this, data);
    }

    public void SetInfo(MsgHeroTraininfoResponse train, MsgHero target, List<MsgHero> heroes) {
        this.gameObject.SetActiveEx(true);
        this.train = train;
        this.target = target;
        // The caller's list is kept by reference, so AddHero and DelHero change that same list.
        this.heroes = heroes;
        heroGrid.Clear();
        RefreshGrid();
    }

    public void AddHero(MsgHero hero) {
        heroes.Add(hero);
        RefreshGrid();
    }

    public void DelHero(MsgHero hero) {
        heroes.Remove(hero);
        RefreshGrid();
    }

    public void RefreshGrid() {
        heroGrid.Clear();
        // The cell count is at least baseMax and is otherwise rounded up to an even number: 5
        // heroes give 8 cells, 9 give 10 and 10 give 10.
        int gridMax = heroes.Count;
        if (gridMax < baseMax) {
            gridMax = baseMax;
        } else if (gridMax % 2 == 1) {
            gridMax += 1;
        }

        List<HeroSelectCellData> data = new List<HeroSelectCellData>();
        int i = 0;
        for (; i < heroes.Count; i++) {
            HeroSelectCellData d = new HeroSelectCellData(heroes.Get(i), null, null);
            // Cells holding a hero get bVictim set. The padding cells that follow keep their
            // defaults.
            d.bVictim = true;
            data.Add(d);
        }
        for(; i < gridMax; i++) {
            data.Add(new HeroSelectCellData(null, null, null));
        }
        heroGrid.SetModel(this, data);
    }
		
	/// <summary>
	/// Selection and tooltip callbacks from the grid are ignored in this view.
	/// </summary>
	public void OnHeroSelected(HeroSelectCell cell) {

	}

	public void OnHeroTooltip (MsgHero hero) {

	}

    public void TrainStartEffect(System.Action callback)
    {
        // Only the first cell with a hero is given the callback, so it fires once for the whole
        // burst rather than once per cell.
        int i = 0;
        heroGrid.ForEach<HeroSelectCell>(cell =>
        {
            if (cell.Hero != null && cell.particle_boom != null)
            {
                if (i == 0)
                {
                    cell.particle_boom.PlayUI(callback);
                }
                else
                {
                    cell.particle_boom.PlayUI();
                }
                i++;
            }
            return true;
        }, false);
    }

    /// <summary>
    /// Stops each cell's burst and trail, tweens the trail toward trans and replays it. As with the
    /// start effect, only the first such cell carries the callback.
    /// </summary>
    public void TrainMoveEffect(Transform trans, System.Action callback)
    {
        int i = 0;
        heroGrid.ForEach<HeroSelectCell>(cell =>
        {
            if (cell.Hero != null && cell.particle_trail != null)
            {
                cell.particle_boom.Stop();
                if (cell.particle_trail != null)
                {
                    cell.particle_trail.Stop();
                }
                TrainTweenMove(cell, trans);
                if (i == 0)
                {
                    cell.particle_trail.PlayUI(callback);
                }
                else
                {
                    cell.particle_trail.PlayUI();
                }
                i++;
            }
            return true;
        }, false);
    }

    public void StopEffect()
    {
        // Restores the main panel's full opacity before stopping the effects.
        panelMain.alpha = 1.0f;
        heroGrid.ForEach<HeroSelectCell>(cell =>
        {
            if (cell.Hero != null && cell.particle_trail != null)
            {
                cell.particle_boom.Stop();
                cell.particle_trail.Stop();
            }
            return true;
        }, false);
    }

    private void TrainTweenMove(HeroSelectCell cell, Transform trans, System.Action callback = null)
    {
        // Only the target's x and y are used, so the tween ends at z 0.
        Vector3 target = new Vector3(trans.position.x, trans.position.y);
        // Any running tween on the cell is stopped first so two tweens don't drive the trail's
        // position at once.
        if (cell.moveTween != null)
        {
            cell.moveTween.Stop();
        }
        cell.moveTween = cell.particle_trail.transform.
            TweenPosition(false).
            SetEasing(TweenEasingFunctions.GetFunction(EasingType.QuadEaseOut)).
            SetDuration(0.5f).
            SetEndValue(target);
        // The callback runs when the tween stops. TrainMoveEffect passes none.
        if (callback != null) {
            cell.moveTween.OnStopped((DaikonForge.Tween.TweenBase p) =>
            {
                callback();
            });
        }
        cell.moveTween.Play();
    }
}
