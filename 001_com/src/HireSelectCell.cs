/*
 * One selectable hero slot of a selection popup. InitCell stores the hero and its index and loads
 * the skeleton, graying it once loaded. A click sets the toggle and hands the cell's data to the
 * owner, which colours the chosen cell with SetNormal and grays the rest.
 */
using UnityEngine;
using System;
using valvanor.ngui;

public class HireSelectCell : MonoBehaviour {
    public UIToggle toggle;
    public HeroSkeletonView skel;
    public UIButton button;
    public GameObject cur;
    public Action<HireSelectCellData> selectCallback;
    HireSelectCellData data;

    internal void InitCell(MsgHero hero, int number, Action<HireSelectCellData> selectCallback = null) {
        data = new HireSelectCellData();
        data.hero = hero;
        data.number = number;

        this.selectCallback = selectCallback;
        button.SetCallback(OnSelectCell, false);
        toggle.value = false;
        
        skel.Load(hero, (HeroSkeleton s) => {SetGray();}
        );
        cur.SetActiveEx(false);
    }

    public void SetNormal() {
        skel.GetSkeleton().ToNormalColor();
        cur.SetActiveEx(true);
    }

    public void SetGray() {
        skel.GetSkeleton().ToGrayscale();
        cur.SetActiveEx(false);
    }

    public int GetNumber() {
        // This is the index given to InitCell, which the owner compares when selecting.
        return data.number;
    }

    void OnSelectCell() {
        toggle.value = true;
        if (selectCallback != null) {
            selectCallback.Call(data);
        }
    }
}

public class HireSelectCellData {
    public MsgHero hero;
    public int number;
}
