/*
 * Opens a help popup on one tab and one page, chosen from a building id or a view keyword. The
 * static Open wraps both strings in a HelpInfoPopupData seed for PopupManager. GetContents stores
 * that seed in data and signals completion, and SetContents then reads it to pick the tab and call
 * that tab's OnBtn method. Tabs 0 to 2 are driven as InfoMainTab2 and tab 3 as InfoPopupBuilding,
 * so the tab setup must hold those types at those indices. The tip button opens a separate
 * HelpPopup listing every tip from TipTable.
 */
using UnityEngine;

/// <summary>
/// <para>Help Info popup</para>
/// </summary>
[RequireComponent(typeof(UIWindow))]
public class HelpInfoPopup : PopupBase
{
    public UIButton showTipBtn;

    /// <summary>
    /// Seed for the current opening, written in GetContents and read in SetContents. It stays null
    /// if the seed is not a HelpInfoPopupData, and SetContents then throws NullReferenceException
    /// on its first read.
    /// </summary>
    HelpInfoPopupData data;

    protected override void Init(UIWindow window)
    {
        // Routes the window's CLOSE event to Close, and the tip button to onShowTip.
        window.AddCallback(CLOSE, Close);
        showTipBtn.SetCallback(onShowTip);
    }

    protected override void PreOpen()
    {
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

    protected override void GetContents(object seed, System.Action callback)
    {
		// The as cast yields null for any other seed type instead of throwing. The callback runs
		// at once because nothing here loads asynchronously.
		data = seed as HelpInfoPopupData;
        callback.Invoke();
    }

    protected override void SetContents()
    {
        if (data.whichView != null)
        {
            data.whichView.ToLower();
        }

        // Only whether this is non-null matters. InfoPopupBuilding.OnBtn5 to OnBtn10 test their
        // argument only for null before scrolling, and never read its text.
        string scrollingTo = "scroll to btn's position when clicked"; 

        // buildingType takes priority, so when it is set whichView is never consulted. It is
        // compared with each BuildingId's id in turn, and the first match picks the page.
        if (data.buildingType != null)
        {
            // 건물
            tabs.SetActiveTab(3);
            Debug.Log("did it print index out of range?");
            // The cast assumes tab index 3 holds an InfoPopupBuilding; any other component there
            // would throw InvalidCastException. SetActiveTab comes first so that GetActiveTab
            // returns tab 3.
            InfoPopupBuilding tab = (InfoPopupBuilding)tabs.GetActiveTab();
            data.buildingType.ToUpper();

            if (data.buildingType == BuildingId.PALACE.id)
            {
                tab.OnBtn1();
            }
            else if (data.buildingType == BuildingId.TAVERN.id)
            {
                tab.OnBtn2();
            }
            else if (data.buildingType == BuildingId.PRISON.id)
            {
                tab.OnBtn3();
            }
            else if (data.buildingType == BuildingId.KNIGHT_HALL.id)
            {
                tab.OnBtn4();
            }
            else if (data.buildingType == BuildingId.LAB.id)
            {
                tab.OnBtn5(scrollingTo);
            }
            else if (data.buildingType == BuildingId.BARRACKS.id)
            {
                tab.OnBtn6(scrollingTo);
            }
            else if (data.buildingType == BuildingId.WALL.id)
            {
                tab.OnBtn7(scrollingTo);
            }
            else if (data.buildingType == BuildingId.TRAP.id)
            {
                tab.OnBtn8(scrollingTo);
            }
            else if (data.buildingType == BuildingId.WAREHOUSE.id)
            {
                tab.OnBtn9(scrollingTo);
            }
            else if (data.buildingType == BuildingId.FISHING.id || data.buildingType == BuildingId.FARM.id || data.buildingType == BuildingId.RANCH.id || data.buildingType == BuildingId.GOLDMINE.id || data.buildingType == BuildingId.MARKET.id)
            {
                // Five resource buildings share view10. For example, a buildingType equal to
                // BuildingId.FARM.id shows view10, puts the cursor on btn10 and scrolls to btn10.
                tab.OnBtn10(scrollingTo);
            }
            else {
                 // default
                 tab.OnBtn1();
            }
        }
        else if (data.whichView != null)
        {
            // 기타 도움말
            if (data.whichView.Equals("status"))
            {
                // 기타, 상태이상
                tabs.SetActiveTab(0);
                // Tabs 0, 1 and 2 are all cast to InfoMainTab2, so those indices must hold that
                // component. whichView is matched with string.Equals, which is ordinal and
                // case-sensitive, so "Status" does not match here and falls through to the default
                // page.
                InfoMainTab2 tab = (InfoMainTab2)tabs.GetActiveTab();
                tab.OnBtn1();
            }
            else if (data.whichView.Equals("promo"))
            {
                // 기타, 진급
                tabs.SetActiveTab(0);
                InfoMainTab2 tab = (InfoMainTab2)tabs.GetActiveTab();
                tab.OnBtn2();
            }
            else if (data.whichView.Equals("equip"))
            {
                // 기타, 장비
                tabs.SetActiveTab(0);
                InfoMainTab2 tab = (InfoMainTab2)tabs.GetActiveTab();
                tab.OnBtn3();
            }
            else if (data.whichView.Equals("skill"))
            {
                // 기타, 스킬
                tabs.SetActiveTab(0);
                InfoMainTab2 tab = (InfoMainTab2)tabs.GetActiveTab();
                tab.OnBtn4();
            }
            else if (data.whichView.Equals("unit"))
            {
                // 기타, 기사단
                tabs.SetActiveTab(0);
                InfoMainTab2 tab = (InfoMainTab2)tabs.GetActiveTab();
                tab.OnBtn5();
            }
            else if (data.whichView.Equals("rate"))
            {
                // 기타, 등급
                tabs.SetActiveTab(0);
                InfoMainTab2 tab = (InfoMainTab2)tabs.GetActiveTab();
                tab.OnBtn6();
            }
            else if (data.whichView.Equals("quest") || StringEx.EqualsIgnoreCase(data.whichView, Message.Get("920") /* 모험가이드 */))
            {
                // 소셜, 모험가이드
                tabs.SetActiveTab(1);
                // Besides the keyword "quest", this page also opens when whichView matches the
                // text Message.Get returns for key "920", compared through
                // StringEx.EqualsIgnoreCase.
                InfoMainTab2 tab = (InfoMainTab2)tabs.GetActiveTab();
                tab.OnBtn1();
            }
            else if (data.whichView.Equals("colosseum"))
            {
                // 소셜, 투기장
                tabs.SetActiveTab(1);
                InfoMainTab2 tab = (InfoMainTab2)tabs.GetActiveTab();
                tab.OnBtn2();
            }
            else if (data.whichView.Equals("guild"))
            {
                // 소셜, 길드시장
                tabs.SetActiveTab(1);
                InfoMainTab2 tab = (InfoMainTab2)tabs.GetActiveTab();
                tab.OnBtn3();
            }
            else if (data.whichView.Equals("defPref"))
            {
                // 소셜, 수비 프리셋
                tabs.SetActiveTab(1);
                InfoMainTab2 tab = (InfoMainTab2)tabs.GetActiveTab();
                tab.OnBtn4();
            }
            else if (data.whichView.Equals("tower"))
            {
                // 소셜, 마탑
                tabs.SetActiveTab(1);
                InfoMainTab2 tab = (InfoMainTab2)tabs.GetActiveTab();
                tab.OnBtn5();
            }
            else if (data.whichView.Equals("vfc"))
            {
                // 소셜, VFC
                tabs.SetActiveTab(1);
                InfoMainTab2 tab = (InfoMainTab2)tabs.GetActiveTab();
                tab.OnBtn6();
            }
            else if (data.whichView.Equals("reinforcement"))
            {
                // 전투, 원정전
                tabs.SetActiveTab(2);
                InfoMainTab2 tab = (InfoMainTab2)tabs.GetActiveTab();
                tab.OnBtn1();
            }
            else if (data.whichView.Equals("socialGuild"))
            {
                // 전투, 읍 전투
                tabs.SetActiveTab(2);
                InfoMainTab2 tab = (InfoMainTab2)tabs.GetActiveTab();
                tab.OnBtn2();
            }
            else if (data.whichView.Equals("guildSkill"))
            {
                // 전투 스킬
                tabs.SetActiveTab(2);
                InfoMainTab2 tab = (InfoMainTab2)tabs.GetActiveTab();
                tab.OnBtn3();
            }
            else if (data.whichView.Equals("palace_help") || data.whichView.Equals(Message.Get("5420") /* 궁전*/))
            {
                // 건물, 궁전
                tabs.SetActiveTab(3);
                // The palace and prison pages also accept the text Message.Get returns for keys
                // "5420" and "5421". Unlike the quest case, these are compared with case-sensitive
                // Equals.
                InfoPopupBuilding tab = (InfoPopupBuilding)tabs.GetActiveTab();
                tab.OnBtn1();
            }
            else if (data.whichView.Equals("hall") || data.whichView.Equals("tavern"))
            {
                // 건물, 선술집
                tabs.SetActiveTab(3);
                // Several pages accept two keywords: "hall" or "tavern" here, "knight" or "kinght"
                // for view4, and "infirm" or "barracks" for view6.
                InfoPopupBuilding tab = (InfoPopupBuilding)tabs.GetActiveTab();
                tab.OnBtn2();
            }
            else if (data.whichView.Equals("prison_help") || data.whichView.Equals(Message.Get("5421") /* 감옥 */ ))
            {
                // 건물, 감옥
                tabs.SetActiveTab(3);
                InfoPopupBuilding tab = (InfoPopupBuilding)tabs.GetActiveTab();
                tab.OnBtn3();
            }
            else if (data.whichView.Equals("knight") || data.whichView.Equals("kinght"))
            {
                // 건물, 기사의 방
                tabs.SetActiveTab(3);
                InfoPopupBuilding tab = (InfoPopupBuilding)tabs.GetActiveTab();
                tab.OnBtn4();
            }
            else if (data.whichView.Equals("lab_help") || data.whichView.Equals("lab"))
            {
                // 건물, 실험실
                tabs.SetActiveTab(3);
                InfoPopupBuilding tab = (InfoPopupBuilding)tabs.GetActiveTab();
                // Example: Open(null, "lab") reaches this branch. It shows view5 with the cursor
                // on btn5, and because scrollingTo is non-null it scrolls to btn9.
                tab.OnBtn5(scrollingTo);
            }
            else if (data.whichView.Equals("infirm") || data.whichView.Equals("barracks"))
            {
                // 건물, 병영
                tabs.SetActiveTab(3);
                InfoPopupBuilding tab = (InfoPopupBuilding)tabs.GetActiveTab();
                tab.OnBtn6(scrollingTo);
            }
            else if (data.whichView.Equals("guardian"))
            {
                // 건물, 성벽
                tabs.SetActiveTab(3);
                InfoPopupBuilding tab = (InfoPopupBuilding)tabs.GetActiveTab();
                tab.OnBtn7(scrollingTo);
            }
            else if (data.whichView.Equals("trap"))
            {
                // 건물, 함정
                tabs.SetActiveTab(3);
                InfoPopupBuilding tab = (InfoPopupBuilding)tabs.GetActiveTab();
                tab.OnBtn8(scrollingTo);
            }
            else if (data.whichView.Equals("warehouse"))
            {
                // 건물, 창고
                tabs.SetActiveTab(3);
                InfoPopupBuilding tab = (InfoPopupBuilding)tabs.GetActiveTab();
                tab.OnBtn9(scrollingTo);
            }
            else if (data.whichView.Equals("fishing") || data.whichView.Equals("farm") || data.whichView.Equals("ranch") || data.whichView.Equals("goldmine") || data.whichView.Equals("market"))
            {
                // 건물, 자원물
                tabs.SetActiveTab(3);
                InfoPopupBuilding tab = (InfoPopupBuilding)tabs.GetActiveTab();
                tab.OnBtn10(scrollingTo);
            }
            else {
                // default
                tabs.SetActiveTab(2);
                // Any whichView not matched above, such as an empty string, lands on tab 2's first
                // page. This is the same page shown when both strings are null.
                InfoMainTab2 tab = (InfoMainTab2)tabs.GetActiveTab();
                tab.OnBtn1();
            }
        }
        else {
            // default
            tabs.SetActiveTab(2);
            InfoMainTab2 tab = (InfoMainTab2)tabs.GetActiveTab();
            tab.OnBtn1();
        }
    }

    protected override void PostClose()
    {
    }		

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.STAY;
    }


    /// <summary>
    /// buildingType is positional with no default, so callers that only want a view pass null
    /// first, as in Open(null, "trap"). The callback is forwarded to PopupManager.Open unchanged.
    /// </summary>
    static public void Open(string buildingType, string whichView = null, System.Action<HelpInfoPopup> callback=null)
    {
        PopupManager.Open<HelpInfoPopup>(new HelpInfoPopupData(buildingType, whichView), callback);
    }

    public void onShowTip()
    {
        // This popup is not closed first, and the tip list shows every tip rather than one tied to
        // the current page.
        HelpPopup.Open(null, TipTable.Instance.GetAllTip());
    }
}

/// <summary>
/// Carries the two selectors from Open to SetContents. Either or both may be null.
/// </summary>
public class HelpInfoPopupData
{
    public string buildingType;
    public string whichView;

    /// <summary>
    /// The parameter building fills buildingType and text fills whichView, in that order.
    /// </summary>
    public HelpInfoPopupData(string building, string text)
    {
        buildingType = building;
        whichView = text;
    }
}
