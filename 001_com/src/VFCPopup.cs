/*
 * The main screen of this battle mode. GetContents fetches the battle index and stores it in data.
 * SetContents then fills in the win record, league, score, rank, defence squads, attack count,
 * difficulty dropdown and defence tactics from it. The button handlers also read data, so they
 * depend on a completed fetch. While the popup is open it listens for "vfc.changed", which
 * opponent cells raise after a battle. Choosing a difficulty in the dropdown fills the opponents
 * grid with the matching opponent list.
 */
using System;
using System.Collections.Generic;
using valvanor.ngui;
using com.evlalix.network;

public class VFCPopup : PopupBase
{
    /// <summary>
    /// Button names passed to the window's handler in Init. Each must match the name of a button in
    /// the window.
    /// </summary>
    public const string HISTORY_BTN = "history_btn";
    public const string RANK_BTN = "rank_btn";
    public const string SHOP_BTN = "shop_btn";
    public const string REFRESH_BTN = "refresh_btn";
    public const string CHANGE_SQUAD_BTN = "change_squad_btn";
    public const string CHANGE_TACTIC_BTN = "change_tactic_btn";
    public const string CHANGE_TACTIC_BTN1 = "tactic_slot1";
    public const string CHANGE_TACTIC_BTN2 = "tactic_slot2";
    public const string TICKET_BUY_BTN = "tktBuyBtn";

    public UILabel winCount;
    public UILabel tier;
    public UILabel rating;
    public UILabel rank;
    public UILabel remainCount;
    public TexLoader rating_icon;
    
    public VFCTacticInfo tacticInfo;
    public DropDown difficulty;

    public UIGridLayout myMainSquad;
    public UIGridLayout mySubSquad;

    public UIGridLayout opponents;

    /// <summary>
    /// The latest index response. It is replaced by each GetContents and read by SetContents, the
    /// dropdown callback and the button handlers.
    /// </summary>
    MsgVfcIndexResponse data;

    protected override void Init(UIWindow window)
    {
        window.buttonHandler.SetCallback(CHANGE_SQUAD_BTN, OnChangeSquad);
        window.buttonHandler.SetCallback(REFRESH_BTN, OnRefresh);
        window.buttonHandler.SetCallback(HISTORY_BTN, OnHistory);
        window.buttonHandler.SetCallback(RANK_BTN, OnRank);
        window.buttonHandler.SetCallback(CHANGE_TACTIC_BTN, OnTactic);
        // The main tactic button and both slot buttons all open the same tactic chooser.
        window.buttonHandler.SetCallback(CHANGE_TACTIC_BTN1, OnTactic);
        window.buttonHandler.SetCallback(CHANGE_TACTIC_BTN2, OnTactic);
        // The shop button only shows a notice for two seconds.
        window.buttonHandler.SetCallback(SHOP_BTN, () => Notice.ShowNotice("1939", 2f, true));
        window.buttonHandler.SetCallback(TICKET_BUY_BTN, OnBuyTicket);
    }

    protected override void PreOpen()
    {
        // Paired with the deregistration in PreClose, so a closed popup stops reacting and
        // reopening does not stack listeners.
        EventComponent.RegisterListener("vfc.changed", Refresh);
    }

    protected override void PreClose()
    {
        EventComponent.DeregisterListener("vfc.changed", Refresh);
    }

    protected override void PostOpen()
    {
    }

    protected override void SetContentsLazy()
    {
    }

    protected override void GetContents(object seed, Action callback)
    {
        top_info = new TopMenuInfo("", null, null, null);
        Net.Instance.GetVFCIndex(res =>
        {
            this.data = res;
            // callback is called only after the response has been stored, so SetContents sees the
            // new data.
            callback();
        });
    }

    protected override void SetContents()
    {
        winCount.SetText(Message.Get("8173", new object[] { data.Ranking_info.Win_count, data.Ranking_info.Lose_count }));
        tier.SetText(ArenaBattlePopup.GetLeague(data.Ranking_info.League).Name);
        rating_icon.SetLeagueIcon(ArenaBattlePopup.GetLeague(data.Ranking_info.League).Type_league);

        rating.SetPlainNumber(data.Ranking_info.Score);

        // The rank is compared as text with "1", "2" and "3" so that the top three each get their
        // own message key. Any other rank, for example 57, uses 8174. Every key receives the rank
        // string as its argument.
        string rankStr = data.Ranking_info.Rank.ToString();
        rank.SetText(rankStr.EqualsEx("1") ? Message.Get("8175", new object[] { rankStr.ToString() }) :
                    rankStr.EqualsEx("2") ? Message.Get("8176", new object[] { rankStr.ToString() }) :
                    rankStr.EqualsEx("3") ? Message.Get("8177", new object[] { rankStr.ToString() }) :
                                            Message.Get("8174", new object[] { rankStr.ToString() }));

        // Mysquads

        myMainSquad.SetModel(this, data.Defence_info.Heroes);
        mySubSquad.SetModel(this, data.Defence_info.Extra_heroes);
        remainCount.SetText(Message.Get("8178", new object[] { data.Remain_attack_count.ToString(), data.Max_attack_count }));

        // Three difficulty titles in a fixed order. These are the same localized texts that the
        // dropdown callback and VFCOpponentCell compare against.
        List<DropDownCellData> srcList = new List<DropDownCellData>();
        srcList.Add(new DropDownCellData(Message.Get("8051")));
        srcList.Add(new DropDownCellData(Message.Get("8052")));
        srcList.Add(new DropDownCellData(Message.Get("8053")));
        // Opponents are cleared on every SetContents and refilled only by the dropdown callback.
        opponents.Clear();

        // The dropdown is set up only once, and later passes call Sort. The callback registered
        // the first time reads the data field when it runs, so it uses the newest response.
        if (difficulty.IsInitialized())
        {
            difficulty.Sort();
        }
        else
        {
            difficulty.Init(null, srcList, res =>
            {
                // A title that matches none of the three texts leaves the opponents grid empty.
                if (res.title.EqualsEx( Message.Get("8051") ))
                {
                    opponents.SetModel(this, data.Easy_opp_infos);
                }
                else if (res.title.EqualsEx(Message.Get("8052")))
                {
                    opponents.SetModel(this, data.Normal_opp_infos);
                }
                else if (res.title.EqualsEx(Message.Get("8053")))
                {
                    opponents.SetModel(this, data.Hard_opp_infos);
                }
            });
        }

        tacticInfo.Init(data.Defence_info.Defence_spells);
    }

    void OnChangeSquad()
    {
        // Passes the current defence info to the squad popup and ignores what comes back.
        VFCSquadPopup.Open(data.Defence_info, p =>
        {
        });
    }

    void OnRefresh()
    {
        // Shows the remaining refresh count. Confirming calls the server refresh, and its response
        // only shows a notice.
        ConfirmPopup.OpenMessage("SYSTEM", Message.Get("8168", new object[] { data.Remain_refresh_count }), "1", p =>
        {
            if (p.IsOk())
            {
                Net.Instance.RefreshVFC(res => { Notice.ShowNotice("8169", 1.5f, true); });
            }
        });
    }

    void OnBuyTicket()
    {
        string message = string.Empty;
        // With no purchases left, only a message popup appears.
        if (data.Remain_buy_attack_count == 0)
        {
            TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("8127"), null);            
        }
        else
        {
            // The cost is captured before confirmation, so the deduction below subtracts the same
            // amount the message showed.
            int use_rune = data.Buy_attack_count_need_rune;
            message = Message.Get("2898", new object[] { use_rune, data.Remain_buy_attack_count });

            ConfirmPopup.OpenMessage("1311", message,
                "OK",
                buy =>
                {
                    // The purchase goes ahead only on the "ok_button" click and when
                    // CheckResourceEnough accepts the rune cost.
                    if (buy.GetClickedButton() == "ok_button")
                    {
                        if (Net.Instance.CheckResourceEnough(use_rune, NavigatorCondiType.RUNE))
                        {
                            Net.Instance.BuyVFCTicket(res =>
                            {
                                // The cached lord is cloned, the cost is subtracted and the copy
                                // is stored back. For example, 100 runes and a cost of 30 leave
                                // 70, shown without a new fetch.
                                MsgLord lord = (MsgLord)Net.Instance.GetLord().Clone();
                                lord.Rune -= use_rune;

                                Net.Instance.SetLord(lord);
                                Notice.ShowNotice("3324", 2f, true);
                            });
                        }
                    }
                });
        }    

    }

    void OnTactic()
    {
        VFCTacticPopup.Open("def", p =>
        {
            // Spell ids of the selected tactics become the defence set, and the spell infos in the
            // response redraw tacticInfo.
            List<string> spellIDs = new List<string>(p.GetSelectedTactics().ConvertAll(tactic => tactic.Spell_id));
            Net.Instance.SetVfcTactic(spellIDs, res =>
            {
                tacticInfo.Init(res.Defence_spell_infos);
            });
        });
    }

    void OnHistory()
    {
        MailPopup.OpenVFCReport(null);
    }

    void OnRank()
    {
        // The player's league id becomes the seed for the rank popup.
        VFCRankPopup.Open(data.Ranking_info.League);
    }

    protected override void PostClose()
    {
    }

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.RESOURCE_POPUP;
    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }

    /// <summary>
    /// Opens with no seed, and GetContents does not read its seed.
    /// </summary>
    public static void Open(Action<VFCPopup> callback = null)
    {
        PopupManager.Open<VFCPopup>(null, callback);
    }
}
