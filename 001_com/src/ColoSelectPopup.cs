/*
 * Lets the player pick up to 7 heroes for a colosseum entry, showing them as skeletons on ground
 * circles together with their combined might. Entering checks morale, saves the deck, sends the
 * enter request, and on the response closes and opens ColoOptionPopup. Auto-compete state is held
 * in three places that are kept in step: the toggle, the static isAutoCompete flag, and the
 * IS_AUTO_COMPETE and IS_AUTO_COMPETE_ING preferences. With the toggle on and the flag set, a
 * 5-second countdown enters automatically with the current selection. The "colo_auto_stop" event
 * turns the toggle off, and closing the popup clears all three.
 */
using valvanor.ngui;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Assertions;
using LitJson;
using System;
using valvanor.scene;
using valvanor.util;
using com.evlalix.network;

public class ColoSelectPopup : PopupBase
{
    const string CLOSE_BUTTON = "close_btn";
    const string SELECT_BUTTON = "select_btn";
    /// <summary>
    /// Cap on selected heroes; entering with fewer than this asks for confirmation first.
    /// </summary>
    const int SELECT_MAX_COUNT = 7;

    public UIGridLayout needMoraleGrid;
    public HeroMightView mightView;
    public HeroPartyView partyView;
    public HeroSelectView selectView;
    public UILabel selectedCount;
    public UITexture[] groundCircles;
    public UIDragToggleTexture autoCompete;
    public UILabel battleCounting;
    public valvanor.util.IgnoreScaleTimer timer;
    valvanor.util.TimerControl timerCtl;
    /// <summary>
    /// Hero id to the skeleton now placed in partyView; SetPartyView compares it with the
    /// selection.
    /// </summary>
    Dictionary<string, HeroSkeletonView> skelMap = new Dictionary<string, HeroSkeletonView>();

    MsgHero nowSelectedHero;
    MsgColosseum colo;
    /// <summary>
    /// Smaller of 7 and the number of heroes; for example, 4 heroes give 4.
    /// </summary>
    int selectMax;
    /// <summary>
    /// Static, so the value outlives the popup; ColoResultPopup sets it to true.
    /// </summary>
    public static bool isAutoCompete = false;

    protected override void Init(UIWindow window)
    {
        window.SetCallback(SELECT_BUTTON, OnSelectButton);
        selectView.SetSorter(HeroSelectView.GetSortItems(true, new List<HeroSortType>() { HeroSortType.Atk, HeroSortType.Hp, HeroSortType.Might }.ToArray()));
        selectView.SetSorterCallback(OnSortter);
        RegisterEvent("hero.changed", this.OnHeroChanged);
        autoCompete.onChange += this.OnAutoCompete;
        autoCompete.handler += this.autoToggleHandler;
        config.ex.GamePrefs.SetBool(PrefId.IS_AUTO_COMPETE, isAutoCompete);
    }

    protected override void PreOpen()
    {
        EventComponent.SendEvent("blur.changed", false);
        // Registered in PreOpen and removed in PostClose, so the listener lives only while the
        // popup is open.
        EventComponent.RegisterListener("colo_auto_stop", OnColoAutoStop);
    }

    protected override void PostOpen()
    {
    }

    protected override void PreClose()
    {
        this.selectView.Clear();
        this.partyView.Release();
    }

    protected override void PostClose()
    {
        EventComponent.SendEvent("blur.changed", true);
        EventComponent.DeregisterListener("colo_auto_stop", OnColoAutoStop);
    }

    protected override void GetContents(object seed, Action callback)
    {
        colo = seed as MsgColosseum;
        // 전부 가져옴
        selectView.heroes = Net.Instance.GetHeroes().GetHeroes();
        top_info = new TopMenuInfo(Message.Get("5471"), null, "tooltip_colosel", "colosseum");
        callback.Call();
    }

    protected override void SetContents()
    {
        // One grid cell per morale point the entry costs.
        this.needMoraleGrid.SetContents(this, new bool[colo.Need_morale]);
        groundCircles.ForEachEx((UITexture t) =>
        {
            // All circles start dimmed; SetPartyView raises occupied ones to full alpha.
            t.alpha = 0.4f;
        });
        this.skelMap.Clear();
        this.mightView.Clear();

        List<HeroSelectCellData> data = selectView.heroes.ConvertAll(h => new HeroSelectCellData(h, new HeroCellFilter(HeroSelectView.DefaultSelectableFilter)));
        var grid = new UIGridModel(selectView, data, true, 6);
        selectView.SetHeroGrid(grid, new HeroCellFilter(HeroSelectView.DefaultSelectableFilter));

        //하이드레이션에서 부를 경우 세이브된 PrefId.IS_AUTO_COMPETE_ING를 true라고 다시넣어줌 
        //false를 다시 넣어줘서 중복팝업 사라짐
        config.ex.GamePrefs.SetBool(PrefId.IS_AUTO_COMPETE, config.ex.GamePrefs.GetBool(PrefId.IS_AUTO_COMPETE_ING, false));
        // OnAutoCompete is called directly because the toggle is being initialised, so the
        // countdown or the cleanup runs as the popup opens.
        autoCompete.Init(config.ex.GamePrefs.GetBool(PrefId.IS_AUTO_COMPETE));
        OnAutoCompete(autoCompete.value);

        selectMax = SELECT_MAX_COUNT < data.Count ? SELECT_MAX_COUNT : data.Count;
        selectView.selectCallback = this.OnHeroSelected;
        // A saved colosseum deck is restored if there is one; otherwise the first selectMax heroes
        // are picked.
        List<MsgHero> savedHeroes = AttackPopup.GetDeckInfo(AttackPopup.DECK.E_DECK_COLOSSEUM, selectView.GetAllMsgHeroes());
        if (savedHeroes != null)
            selectView.SelectHeroes(savedHeroes);
        else
            selectView.SelectFirstHeroes(selectMax);
        return;
    }

    protected override void SetContentsLazy()
    {
        return;
    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }
    public static void Open(MsgColosseum colo, Action<ColoSelectPopup> callback = null)
    {
        PopupManager.Open<ColoSelectPopup>(colo, callback);
    }

    /// <summary>
    /// Turning on starts the countdown only when the static flag is already set, so switching on by
    /// hand without it starts nothing. Turning off clears the flag and both preferences and stops
    /// the timer.
    /// </summary>
    void OnAutoCompete(bool b)
    {
        if (b)
        {
            if (isAutoCompete)
            {
                this.battleCounting.SetActiveEx(true);
                int count = 5;
                GameEx.SetMessage(this.battleCounting, "5569", count);
                timer.SetTimerData(1, () =>
                {
                    // Pre-decrement: the first tick shows 4, and at 0 the entry runs with the
                    // current selection.
                    GameEx.SetMessage(this.battleCounting, "5569", --count);
                    if (count < 1)
                    {
                        timer.StopAllCoroutines();
                        this.OnSelectButtonAuto();
                    }
                }, true);

                timer.Begin();
            }
        }
        else
        {
            this.battleCounting.SetActiveEx(false);
            isAutoCompete = b;
            config.ex.GamePrefs.SetBool(PrefId.IS_AUTO_COMPETE, b);
            config.ex.GamePrefs.SetBool(PrefId.IS_AUTO_COMPETE_ING, b);

            if (!ObjectEx.IsNull(timer))
                timer.StopAllCoroutines();
        }
    }

    bool IsSelected()
    {
        // True only when the last button clicked was the select button.
        return this.GetClickedButton().Equals(SELECT_BUTTON);
    }

    List<string> GetSelectedIds()
    {
        List<MsgHero> selected = this.selectView.GetSelectedMsgHeroes();
        return selected != null ? selected.ConvertAll(h=>h.Id) : null;
    }

    void OnSelectButton()
    {
        List<string> selectedIds = GetSelectedIds();
        // Entry needs both a select-button click and at least one hero.
        if (IsSelected() && selectedIds.IsNotEmpty())
        {
            // For example, with 5 heroes picked, message 5501 is filled with 7 and 5, and entry
            // goes ahead only if OK is chosen.
            if (selectedIds.Count < SELECT_MAX_COUNT)
            {
                string msg = Message.Get("5501", SELECT_MAX_COUNT, selectedIds.Count);
                ConfirmPopup.OpenRaw(Message.Get("CAUTION"), msg, "OK", (ConfirmPopup p) =>
                {
                    if (p.IsOk())
                    {
                        EnterColosseum(selectedIds);
                    }
                });
            }
            else
            {
                EnterColosseum(selectedIds);
            }
        }
    }

    public override void CloseButton()
    {
        // Both preferences are cleared and the stop event is broadcast, so every listener,
        // including this popup's OnColoAutoStop, turns auto-compete off.
        config.ex.GamePrefs.SetBool(PrefId.IS_AUTO_COMPETE, false);
        config.ex.GamePrefs.SetBool(PrefId.IS_AUTO_COMPETE_ING, false);

        EventComponent.SendEvent("colo_auto_stop", null);
        isAutoCompete = false;
        Close();
    }

    protected override void OnBackButton()
    {
        CloseButton();
    }

    /// <summary>
    /// The automatic path skips the click check and the under-7 confirmation.
    /// </summary>
    void OnSelectButtonAuto()
    {
        List<string> selectedIds = GetSelectedIds();
        if (selectedIds.IsNotEmpty())
        {
            EnterColosseum(selectedIds);
        }
    }


    void EnterColosseum(List<string> selectedIds)
    {
        // If there is not enough morale, auto-compete is switched off everywhere and no request is
        // sent.
        if (Net.Instance.CheckResourceEnough(colo.Need_morale, NavigatorCondiType.MORALE))
        {
            // The deck is saved before the enter request is sent.
            AttackPopup.SeveDack(AttackPopup.DECK.E_DECK_COLOSSEUM, selectView.GetSelectedMsgHeroes());

            Net.Instance.EnterColosseum(selectedIds, (MsgColosseumEnterResponse res) =>
            {
                this.Close();
                // The toggle's state is carried into the static flag and both preferences;
                // "colo_auto_start" is sent only when it is on.
                isAutoCompete = autoCompete.value;
                config.ex.GamePrefs.SetBool(PrefId.IS_AUTO_COMPETE, autoCompete.value);
                config.ex.GamePrefs.SetBool(PrefId.IS_AUTO_COMPETE_ING, autoCompete.value);

                if (autoCompete.value)
                    EventComponent.SendEvent("colo_auto_start", null);
                ColoOptionPopup.Open(autoCompete.value);
            });
        }
        else
        {
            isAutoCompete = false;
            autoCompete.value = false;
            config.ex.GamePrefs.SetBool(PrefId.IS_AUTO_COMPETE, false);
            config.ex.GamePrefs.SetBool(PrefId.IS_AUTO_COMPETE_ING, false);

            EventComponent.SendEvent("colo_auto_stop", null);
        }
    }

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.BACK_BUTTON;
    }

    /// <summary>
    /// Replaces each grid cell's hero with the fresh record that has the same id; a cell whose hero
    /// is no longer found keeps its old one.
    /// </summary>
    void OnHeroChanged()
    {
        var heroes = Net.Instance.GetHeroes();
        // 이미 그리드에 들어있는 영웅 갱신
        selectView.heroGrid.GetModel().ForEach((i, j, c) =>
        {
            var data = (HeroSelectCellData)c;
            if (data.hero != null)
            {
                var newHero = heroes.GetHero(data.hero.Id);
                if (newHero != null)
                    data.hero = newHero;
            }
            return true;
        });
        selectView.heroGrid.RefreshContents();
    }

    /// <summary>
    /// Clicking a selected cell unselects it. Clicking an unselected cell when selectMax heroes are
    /// already chosen first unselects the last one in the selection list. The selection is then
    /// read again to update the party view, might, the "n / max" label, and the select button,
    /// which is enabled only when n &gt; 0.
    /// </summary>
    private void OnHeroSelected(HeroSelectCell cell)
    {
        List<HeroSelectCell> selectedHeroes = selectView.GetSelectedHeroes();
        if (cell.toggle.value)
        {
            cell.toggle.value = false;
            nowSelectedHero = null;
        }
        else
        {
            if (selectedHeroes.Count >= selectMax)
            {
                var idx = selectedHeroes.Count - 1;
                selectedHeroes[idx].toggle.value = false;
            }
            cell.toggle.value = true;
            nowSelectedHero = cell.Hero;
        }
        selectedHeroes = selectView.GetSelectedHeroes();
        SetPartyView(selectedHeroes);

        List<MsgHero> heroes = selectedHeroes.ConvertAll(c => c.Hero);
        int cnt = heroes.Count;
        mightView.SetHeroes(heroes);
        selectedCount.SetText("{0} / {1}", cnt, selectMax);
        GetButton(SELECT_BUTTON).SetButtonActive(cnt > 0, true);
    }

    void OnColoAutoStop()
    {
        this.autoCompete.value = false;
    }

    void OnSortter()
    {
    }

    /// <summary>
    /// Compares the shown ids with the selected ones. For example, with {A, B} shown and {B, C}
    /// selected, A's skeleton is released and its circle dimmed, C is placed in an empty slot with
    /// its circle lit, and B is left as it is.
    /// </summary>
    void SetPartyView(List<HeroSelectCell> heroes)
    {
        HashSet<string> selectIds = new HashSet<string>();
        foreach (HeroSelectCell c in heroes)
        {
            if (c.Hero != null)
            {
                selectIds.Add(c.Hero.Id);
            }
        }

        HashSet<string> nowIds = new HashSet<string>(skelMap.Keys);
        HashSet<string> arrowIds = new HashSet<string>(nowIds);
        arrowIds.IntersectWith(selectIds);
        nowIds.RemoveAll(arrowIds);
        selectIds.RemoveAll(arrowIds);
        foreach (string id in nowIds)
        {
            HeroSkeletonView skelView = skelMap[id];
            if (skelView != null)
            {
                int idx = this.partyView.GetSkelIndex(skelView);

                if (idx > -1 && groundCircles.Length > idx)
                {
                    groundCircles[idx].alpha = 0.4f;
                }
                skelView.Release();
                skelMap.Remove(id);
            }
            else
            {
                log.Error("No way");
            }
        }

        foreach (string id in selectIds)
        {
            // Every id left in selectIds came from heroes, so Find returns a match.
            string cardId = heroes.Find(c => c.Hero.Id == id).Hero.Card_id;
            int index = this.partyView.GetEmptyIndex();
            this.partyView.SetHero(cardId, index);
            groundCircles[index].alpha = 1f;
            skelMap[id] = this.partyView.GetSkelView(index);
        }
    }

    /// <summary>
    /// Passes the requested value through unchanged in both branches.
    /// </summary>
    void autoToggleHandler(bool b, Action<bool> t)
    {
        if (b)
        {
            t(true);
        }
        else
        {
            t(b);
        }
    }
}
