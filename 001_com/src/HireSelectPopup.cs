/*
 * Lets the player choose one hero from a pick response. SetContentsLazy fills one cell per pick
 * result. Selecting a cell shows that hero's detail and enables OK. OK sends the chosen hero's id
 * to the server, and the popup closes when the response arrives.
 */
using UnityEngine;
using com.evlalix;
using System;

public class HireSelectPopup : PopupBase {
    const string OK_BUTTON = "ok_btn";
    public HeroInfoView detailView;
    public HeroRatingView rating_view;
    public HireSelectCell[] cells;
    MsgHero selected;
    MsgHeroPickResponse res;

    protected override void Init(UIWindow window) {
        window.AddCallback(OK_BUTTON, OnSelectHero);
        window.AddCallback(CLOSE, Close);
    }

    protected override void GetContents(object seed, Action callback) {
        res = seed as MsgHeroPickResponse;
        callback.Call();
    }

    protected override void SetContents() {
        detailView.gameObject.SetActive(false);
        // OK starts disabled because OnSelectHero reads selected, which is set only by a cell
        // selection.
        UIButtonEx.SetButtonActive(GetButton(OK_BUTTON), false);
    }

    protected override void SetContentsLazy() {
        // The cells array needs at least as many entries as Pick_results; the loop index becomes
        // the cell's number.
        for (int i = 0; i < res.Pick_results.Count; ++i) {
            cells[i].InitCell(res.Pick_results[i].GetHero(), i, OnSelectCell);
        }
    }

    protected override void PreOpen() {
    }

    protected override void PostOpen() {
    }

    protected override void PreClose() {
    }

    protected override void PostClose() {
    }

    public static void Open(MsgHeroPickResponse res, Action<HireSelectPopup> callback = null) {
        PopupManager.Open<HireSelectPopup>(res, callback);
    }

    void OnSelectCell(HireSelectCellData selectedHero) {
        selected = selectedHero.hero;
        detailView.gameObject.SetActive(true);
        detailView.SetInfoHire(selected, true, true);
        rating_view.Init(selected.Card_id);
        UIButtonEx.SetButtonActive(GetButton(OK_BUTTON), true);
        // Only the chosen index is shown in colour, and every other cell is grayscaled.
        for (int i = 0; i < res.Pick_results.Count; ++i) {
            if (i == selectedHero.number) {
                cells[i].SetNormal();
            } else {
                cells[i].SetGray();
            }
        }
    }

    void OnSelectHero() {
        MsgHeroSelectRequest req = new MsgHeroSelectRequest();
        req.Hero_id = selected.Id;
        // The pick type sent is fixed to PREMIUM_PLATINUM, whatever the response contained.
        req.Type_pick = "PREMIUM_PLATINUM";
        com.evlalix.network.Net.Instance.SelectPickHero(req, (MsgHeroSelectResponse res) => {
            Close();
        });
    }

    public override TopMenu.UI_MODE GetUiMode() {
        return TopMenu.UI_MODE.STAY;
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }

}
