/*
 * Switches between three views of guild ranking: the full ranking, the ranking around the player's
 * own legion, and season rewards. tabNo remembers the last view so SetContents reopens it. Each
 * handler sets tabNo, toggles which view GameObject is active, and initializes that view. It also
 * disables the button of the selected view and enables the other two.
 */
using UnityEngine;
using System;

public class GuildRankTab : UITab {

    public GuildRankView rank_view;
    public GuildRewardView reward_view;

    public UIButton btnAll;
    public UIButton btnMe;
    public UIButton btnReward;
    /// <summary>
    /// 0 means all ranks, 1 the own legion and 2 rewards; SetContents sends any other value to the
    /// rewards view.
    /// </summary>
    private int tabNo;

    protected override void Init() {
        btnAll.SetCallback( OnAll );
        btnMe.SetCallback( OnMe );
        btnReward.SetCallback( OnReward );

        // The initial button state matches the all-ranks view, whose button is disabled as the
        // current choice.
        btnAll.SetButtonActive(false, true);
        btnMe.SetButtonActive(true, true);
        btnReward.SetButtonActive(true, true);

        rank_view.gameObject.SetActive(true);
        reward_view.gameObject.SetActive(false);
    }

    protected override void PreOpen() {
    }

    protected override void GetContents(object seed, Action callback) {
        // Nothing is fetched here; each view loads its own data when initialized.
        callback();
    }

    protected override void SetContents() {
        if( tabNo == 0 )
            OnAll();
        else if( tabNo == 1 )
            OnMe();
        else
            OnReward();
    }

    private void OnAll() {
        tabNo = 0;
        rank_view.gameObject.SetActive(true);
        // The paging buttons are active only in the all-ranks view; OnMe passes false.
        rank_view.SetButtonsActive(true);
        reward_view.gameObject.SetActive(false);
        rank_view.Init(RANKER_TYPE.ALL);

        btnAll.SetButtonActive(false, true);
        btnMe.SetButtonActive(true, true);
        btnReward.SetButtonActive(true, true);
    }

    private void OnMe() {
        tabNo = 1;
        rank_view.gameObject.SetActive(true);
        rank_view.SetButtonsActive(false);
        reward_view.gameObject.SetActive(false);
        rank_view.Init(RANKER_TYPE.ME);

        btnAll.SetButtonActive(true, true);
        btnMe.SetButtonActive(false, true);
        btnReward.SetButtonActive(true, true);
    }

    private void OnReward() {
        tabNo = 2;
        rank_view.gameObject.SetActive(false);
        reward_view.gameObject.SetActive(true);
        reward_view.Init();

        btnAll.SetButtonActive(true, true);
        btnMe.SetButtonActive(true, true);
        btnReward.SetButtonActive(false, true);
    }

    protected override void PostClose() {
    }
}
