/*
 * A ranking popup with tabs for all rankers, the player's own ranking, rewards and league info.
 * The league id passed to Open arrives as the seed in GetContents and is kept in myLeague. From
 * there it goes to the league info view and, on the reward tab, to VFCLordRewardView.Init. tabNo
 * remembers which of the first three tabs was last chosen, so SetContents reopens it. Each of
 * those three tab handlers shows its view, disables its own button and enables the others. The
 * tier buttons are visible only on the all tab.
 */
using UnityEngine;
using System;
using valvanor.scene;
using com.evlalix.network;

public class VFCRankPopup : PopupBase
{
    public VFCLordRankView lord_view;
    public VFCLordRewardView reward_view;
    public ObjSwitch tab_btn;
    public UIButton btnAll;
    public UIButton btnMe;
    public UIButton btnReward;
    public UIButton btnLeagueInfo;
    public UILabel labelSeasonName;
    public VFCLeagueInfoView infoView;
    public TimerBar timer;

    public UIButton jokerBtn;
    public UIButton diamondBtn;
    public UIButton goldBtn;
    public UIButton silverBtn;
    public UIButton bronzeBtn;
    public GameObject selectedBtn;
    public UILabel selectedBtnLabel;

    /// <summary>
    /// 0 means all, 1 means me and any other value means reward. The value persists on the instance
    /// between SetContents calls.
    /// </summary>
    private int tabNo = 0;

    protected string myLeague;

    protected override void Init(UIWindow window)
    {
        btnAll.SetCallback(OnAll);
        btnMe.SetCallback(OnMe);
        btnReward.SetCallback(OnReward);
        btnLeagueInfo.SetCallback(OnLeagueInfo);

        // The starting state matches the all tab: its button is disabled and the lord view is
        // visible.
        btnAll.SetButtonActive(false, true);
        btnMe.SetButtonActive(true, true);
        btnReward.SetButtonActive(true, true);

        lord_view.gameObject.SetActive(true);
        reward_view.gameObject.SetActive(false);
    }

    protected override void PreOpen()
    {
    }

    protected override void GetContents(object seed, Action callback)
    {
        // The as cast gives null for a non-string seed. The reward view later parses this value as
        // an integer.
        myLeague = seed as string;

        // The league info view is set up once per instance, using the league from the first open.
        if (!infoView.is_init)
        {
            infoView.Init(myLeague);
        }

        callback();
    }

    protected override void SetContents()
    {
        // The season number and the time until the next season both come from the cached lord.
        labelSeasonName.SetText("SEASON {0}", Net.Instance.GetLord().Season_seq);
        timer.Init(new TimerData(Net.Instance.GetLord().Next_season_starts_in));

        if (tabNo == 0)
        {
            OnAll();
        }
        else if (tabNo == 1)
        {
            OnMe();
        }
        else
        {
            OnReward();
        }
    }

    protected override void PreClose()
    {
    }

    protected override void PostOpen()
    {
    }

    protected override void PostClose()
    {
    }

    #region CLick Callback

    private void OnLeagueInfo()
    {
        btnAll.SetButtonActive(true, true);
        btnMe.SetButtonActive(true, true);
        btnReward.SetButtonActive(true, true);
        btnLeagueInfo.SetButtonActive(false, true);

        // This handler leaves tabNo unchanged and does not toggle lord_view or reward_view itself.
        tab_btn.Set("LEAGUEINFO");
    }

    void OnAll()
    {
        tabNo = 0;

        tab_btn.Set("ALL");

        lord_view.gameObject.SetActive(true);
        lord_view.SetButtonsActive(true);

        reward_view.gameObject.SetActive(false);

        lord_view.Init(RANKER_TYPE.ALL);

        btnAll.SetButtonActive(false, true);
        btnMe.SetButtonActive(true, true);
        btnReward.SetButtonActive(true, true);
        btnLeagueInfo.SetButtonActive(true, true);

        // Only this tab shows the tier buttons and highlight. OnMe and OnReward hide them.
        jokerBtn.SetActiveEx(true);
        diamondBtn.SetActiveEx(true);
        goldBtn.SetActiveEx(true);
        silverBtn.SetActiveEx(true);
        bronzeBtn.SetActiveEx(true);
        selectedBtn.SetActiveEx(true);
        selectedBtnLabel.SetActiveEx(true);
    }

    private void OnMe()
    {
        tabNo = 1;

        tab_btn.Set("ME");

        lord_view.gameObject.SetActive(true);
        lord_view.SetButtonsActive(false);

        reward_view.gameObject.SetActive(false);

        lord_view.Init(RANKER_TYPE.ME);

        btnAll.SetButtonActive(true, true);
        btnMe.SetButtonActive(false, true);
        btnReward.SetButtonActive(true, true);
        btnLeagueInfo.SetButtonActive(true, true);

        jokerBtn.SetActiveEx(false);
        diamondBtn.SetActiveEx(false);
        goldBtn.SetActiveEx(false);
        silverBtn.SetActiveEx(false);
        bronzeBtn.SetActiveEx(false);
        selectedBtn.SetActiveEx(false);
        selectedBtnLabel.SetActiveEx(false);
    }

    void OnReward()
    {
        tabNo = 2;

        tab_btn.Set("REWARD");
        lord_view.gameObject.SetActive(false);

        reward_view.gameObject.SetActive(true);
        // Init runs on every visit, so the reward view returns to the player's own tier each time.
        reward_view.Init(myLeague);

        btnAll.SetButtonActive(true, true);
        btnMe.SetButtonActive(true, true);
        btnReward.SetButtonActive(false, true);
        btnLeagueInfo.SetButtonActive(true, true);

        jokerBtn.SetActiveEx(false);
        diamondBtn.SetActiveEx(false);
        goldBtn.SetActiveEx(false);
        silverBtn.SetActiveEx(false);
        bronzeBtn.SetActiveEx(false);
        selectedBtn.SetActiveEx(false);
        selectedBtnLabel.SetActiveEx(false);
    }
    #endregion

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }

    protected override void SetContentsLazy()
    {
    }

    public static void Open(string myLeague, Action<VFCRankPopup> callback = null)
    {
        PopupManager.Open<VFCRankPopup>(myLeague, callback);
    }
}
