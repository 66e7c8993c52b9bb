/*
 * Shows one visitor's investment and ticket panel and fills it from the visitor message plus a
 * fresh inventory fetch. GetContents takes either a bare MsgVisitor or a MsgVisitorPopupData seed,
 * then waits for the inventory before SetContents runs. SetContents derives the ranking rows, the
 * ticket count and which buttons are enabled. Child popups for investing, ranking and the log
 * receive the same visitor and pioneer flag. While a child popup is open the main panel plays its
 * hide animation, and the child's callback plays the show animation again. Visitor change events
 * feed the new visitor back in, and closing sends "visitor_close" with the current visitor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;

[UnityEngine.RequireComponent(typeof(UIWindow))]
public class VisitorPopup : PopupBase
{
    public const string USE_1_TICKET_BUTTON = "one_time_btn";
    public const string USE_N_TICKET_BUTTON = "succession_btn";
    public const string HERO_INFO_BUTTON = "hero_info_btn";
    public const string LOG_BUTTON = "log_btn";
    public const string INVEST_BUTTON = "invest_btn";

    public UILabel title;
    public UILabel ticket;
    public UILabel rank_text;
    public UILabel starBonus;
    public TexLoader texScroll;
    public TexLoader texScroll2;
    public TexLoader texScroll3;
    public UIButton infobtn;
    public Information info;
    public HeroGradeView starGrid;
    public UILabel nextDev;
    public UILabel myDev;
    public UIGridLayout ranking;
    public UIButton btn_investlist;
    public VisitorStatusView visitorStatus;

    /// <summary>
    /// The visitor shown, replaced by each seed or change event.
    /// </summary>
    MsgVisitor visitor;
    /// <summary>
    /// Tickets one use may spend, set in SetContents and used by OnOpenCardList.
    /// </summary>
    int maxTicketCount = 0;
    public Animation main_box_ani;
    public ObjSwitch switchView;

    MsgItemInventoryResponse inven;
    /// <summary>
    /// Picks the view in switchView; a bare MsgVisitor seed leaves the earlier value in place.
    /// </summary>
    bool pioneer;

    protected override void Init(UIWindow window)
    {
        window.AddCallback(INVEST_BUTTON, OnInvest);
        window.AddCallback("info_btn", OnMoreRanking);
        window.AddCallback(USE_1_TICKET_BUTTON, OnOpenCard);
        window.AddCallback(USE_N_TICKET_BUTTON, OnOpenCardList);
        window.AddCallback(HERO_INFO_BUTTON, OnOpenHeroInfo);
        window.AddCallback(LOG_BUTTON, OnInvestLog);
        RegisterEvent("visitor.changed", OnVisitorChanged);

        UIButtonEx.SetCallback(infobtn, OnBtn, false);
    }

    protected override void PreOpen()
    {
        // Fast-forwarding the show clip right after starting it puts the panel in its shown pose
        // at once.
        main_box_ani.Play("panel_show");
        main_box_ani.Fastforward("panel_show");
    }

    protected override void PreClose()
    {
    }

    protected override void PostOpen()
    {
    }
    
    protected override void SetContentsLazy()
    {
    }

    /// <summary>
    /// The seed must be a MsgVisitor or a MsgVisitorPopupData; any other seed leaves data null when
    /// it is read.
    /// </summary>
    protected override void GetContents(object seed, Action callback)
    {
        if (seed is MsgVisitor)
        {
            this.visitor = seed as MsgVisitor;
        }
        else
        {
            MsgVisitorPopupData data = seed as MsgVisitorPopupData;
            this.visitor = data.visitor;
            this.pioneer = data.is_pioneer;
        }
        switchView.Set(pioneer);

        // The callback runs only after the inventory arrives, because SetContents reads inven for
        // the ticket item.
        Net.Instance.GetInventory(delegate (MsgItemInventoryResponse res)
        {
            this.inven = res;
            callback();
        }, null);
    }

    protected override void SetContents()
    {
        title.SetText(Message.Get(visitor.Visitor_id));
        visitorStatus.Set(visitor);
        MsgItem item = inven.GetItem(visitor.Visitor_id);
        texScroll.SetConsumeIcon(visitor.Visitor_id);
        texScroll2.SetConsumeIcon(visitor.Visitor_id);
        texScroll3.SetConsumeIcon(visitor.Visitor_id);
        // For example, a Dev_rank of 2 looks up "VISITOR_RANK_2".
        string rank_message_id = string.Format("VISITOR_RANK_{0}", visitor.Dev_rank);
        starBonus.SetText(string.Format("(+{0})", visitor.Personal_card_grade_bonus));
        rank_text.SetText(Message.Get(rank_message_id));
        info.Init(Message.Get("2847"));
        // The count is the {1} argument, wrapped in yellow markup when the player holds at least
        // one ticket.
        string color = item != null && item.Count > 0 ? "[ffff00]{1}[-]" : "{1}";
        ticket.SetText("{0}: "+color, Message.Get("TICKET_HAVE"), item != null ? item.Count:0);
        myDev.SetPlainNumber(visitor.My_dev);
        // This is the development still needed to reach the next step, not the total.
        nextDev.SetPlainNumber(visitor.Need_dev - visitor.Now_dev);

        List<InvestorListCellData> list = new List<InvestorListCellData>();
        int size = visitor.Investors.Count;
        // Only the top three investors are shown here; OnMoreRanking opens the full list.
        if (size>3)
        {
            size = 3;
        }
        for(int i = 0; i < size; i++)
        {
            bool isMe = false;
            // The player's own row is found by comparing the lord's name with the investor name.
            if(visitor.Investors[i].Name == Net.Instance.GetLord().Name)
            {
                isMe = true;
            }
            list.Add(new InvestorListCellData(i+1, visitor.Investors[i], isMe));
        }
        ranking.SetModel<InvestorListCellData>(this, list);

        starGrid.SetGrade(visitor.Type_card_grade_max);

        MsgLord lord = Net.Instance.GetLord();
        HeroMap heroes = Net.Instance.GetHeroes();
        int ticket_count = item != null ? item.Count : 0;
        // The cap is the smallest of the free hero slots, the tickets held and 10. For example, a
        // cap of 50 heroes with 45 owned and 12 tickets gives min(5, 12) = 5, and then min(5, 10)
        // = 5.
        maxTicketCount = UnityEngine.Mathf.Min(lord.Heroes_count_max - heroes.GetHeroCount(), ticket_count);
        maxTicketCount = UnityEngine.Mathf.Min(maxTicketCount, 10);
        
        // Ticket use needs at least one usable ticket and at least one investment option.
        window.GetButton(USE_1_TICKET_BUTTON).isEnabled = maxTicketCount > 0 && visitor.Inv_options.Count > 0;
        window.GetButton(USE_N_TICKET_BUTTON).isEnabled = maxTicketCount > 0 && visitor.Inv_options.Count > 0;
        // The labels show 0 when no ticket can be used, otherwise 1 and the full cap.
        window.GetButton(USE_1_TICKET_BUTTON).GetComponentInChildren<UILabel>().SetText(Message.Get("2699", maxTicketCount < 1 ? 0 : 1));
        window.GetButton(USE_N_TICKET_BUTTON).GetComponentInChildren<UILabel>().SetText(Message.Get("2700", maxTicketCount < 1 ? 0 : maxTicketCount));

        UIButtonEx.SetButtonActive(btn_investlist, visitor.Investors.Count > 0 , true);

        window.GetButton(INVEST_BUTTON).isEnabled = visitor.Inv_options.Count > 0;

        UIButtonEx.SetCallback(infobtn, OnBtn, false);

    }

    protected override void PostClose()
    {
        // VisitorSelTab.OnVisitorBack handles this event to restore its cell grid.
        EventComponent.SendEvent("visitor_close", visitor);
    }

    private void OnVisitorChanged(object param)
    {
        // A param that is not a MsgVisitor becomes a null seed.
        RefreshSeed(param as MsgVisitor);
    }
    
    /// <summary>
    /// Without investment options, the button opens the navigator for the visitor condition instead
    /// of the invest popup.
    /// </summary>
    void OnInvest()
    {
        if (visitor.Inv_options.Count > 0)
        {
            main_box_ani.PlayIgnoreScale("panel_hide");
            PopupManager.Open<InvestPopup>(new MsgVisitorPopupData(this.visitor, this.pioneer), delegate (InvestPopup p2){
                main_box_ani.PlayIgnoreScale("panel_show");
            });
        }
        else
        {
            EventComponent.SendEvent("navigator.open", NavigatorCondiType.VISITOR);
        }
    }

    void OnMoreRanking()
    {
        main_box_ani.PlayIgnoreScale("panel_hide");
        InvestorListPopup.Open(new MsgVisitorPopupData(this.visitor, this.pioneer), delegate (InvestorListPopup p) {
            main_box_ani.PlayIgnoreScale("panel_show");
        });
    }

    void OnOpenCard()
    {
        Net.Instance.UseVisitorTicket(visitor.Visitor_id, 1, delegate (MsgLegionUseticketResponse res)
        {
            CheckRefresh(inven.GetItem(visitor.Visitor_id));
        }, null);
    }

    void OnOpenCardList()
    {
        // This spends maxTicketCount tickets in one request, as computed in the last SetContents.
        Net.Instance.UseVisitorTicket(visitor.Visitor_id, maxTicketCount, delegate (MsgLegionUseticketResponse res)
        {
            CheckRefresh(inven.GetItem(visitor.Visitor_id));
        }, null);
    }

    void CheckRefresh(MsgItem item)
    {
        // Both branches set refresh, so alerts are invalidated and fetched again after every
        // ticket use.
        bool refresh = false;
        if (item != null && item.Count == 0)
        {
            refresh = true;
        }
        else
        {
            refresh = true; 
        }
        
        if (refresh)
        {
            Net.Instance.InvalidateAlert();
            Net.Instance.RefreshAlert();
        }
    }

    void OnOpenHeroInfo()
    {
        VisitorHeroListPopup.Open(visitor);
    }

    void OnInvestLog()
    {
        main_box_ani.PlayIgnoreScale("panel_hide");
        InvestLogPopup.Open(new MsgVisitorPopupData(this.visitor, this.pioneer), delegate (InvestLogPopup p2) {
            // The animation object is reactivated before the show clip replays.
            main_box_ani.gameObject.SetActive(true);
            main_box_ani.PlayIgnoreScale("panel_show");
        });
    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.HIDE;
    }

    public static void Open(object data, Action<VisitorPopup> callback = null)
    {
        PopupManager.Open<VisitorPopup>(data, callback);
    }

    void OnBtn()
    {
        HelpInfoPopup.Open(null, "tavern");
    }
}

/// <summary>
/// Pairs a visitor with the pioneer flag so that child popups open with the same view state.
/// </summary>
public class MsgVisitorPopupData
{
    public MsgVisitor visitor;
    public bool is_pioneer;
    public MsgVisitorPopupData(MsgVisitor visitor, bool is_pioneer)
    {
        this.visitor = visitor;
        this.is_pioneer = is_pioneer;
    }
}
