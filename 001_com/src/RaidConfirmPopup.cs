/*
 * A popup that presents a MsgDevan enemy: a timer, hero views, level and name, and an HP bar with
 * text. Open hands the devan to PopupManager as the seed. GetContents stores it and SetContents
 * fills the views from it, so GetContents must come first. PreClose releases every hero view.
 */
using valvanor.ngui;
using System;
using UnityEngine;

public class RaidConfirmPopup : PopupBase {
    public const string RAID_BUTTON = "raid_btn";
    public const string EXPLORE_BUTTON = "explore_btn";

    public TimerBar enemyTimer;
    public HeroSkeletonView[] enemy_cell;
    public UILabel enemyInfo;
    public UILabel hpPer;
    public UIProgressBar enemyTotalHp;

    MsgDevan devan;

    protected override void Init(UIWindow window) {
        // Both buttons only close the popup; nothing else happens here.
        window.AddCallback(RAID_BUTTON, Close);
        window.AddCallback(EXPLORE_BUTTON, Close);
    }
    
    protected override void GetContents(object seed, Action callback) {
        devan = seed as MsgDevan;
        callback.Call();
    }

    protected override void SetContents() {
        enemyTimer.Init(LocalTime.GetDevanTimer(devan));

        // Cells past the end of the hero list, or at null entries, are hidden; with 3 cells and 2
        // heroes, the third cell is deactivated.
        for (int i = 0; i < enemy_cell.Length; i++) {
            var list = devan.Heroes;
            if (list.Count > i && list[i] != null)
                enemy_cell[i].Load(list[i]);
            else
                enemy_cell[i].gameObject.SetActive(false);
        }

        enemyInfo.SetText("Lv." + devan.Level + " " + devan.Name);
        enemyTotalHp.SetValue(devan.Hp, devan.Hp_max);
        // N0 formats numbers with group separators and no decimals, so 12345 shows as 12,345.
        hpPer.SetText("[F1B830]{0:N0}[-][7F9AF5] / {1:N0}[-]", devan.Hp, devan.Hp_max);

    }

    protected override void SetContentsLazy() {
    }

    protected override void PreOpen() {
    }

    protected override void PostOpen() {
    }

    protected override void PreClose() {
        // Every cell is released, including any that were hidden in SetContents.
        for (int i = 0; i < enemy_cell.Length; i++)
            enemy_cell[i].Release();

    }

    protected override void PostClose() {
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.STAY;
    }

    public static void Open(MsgDevan devan, Action<RaidConfirmPopup> callback = null) {
        PopupManager.Open(devan, callback);
    }
}
