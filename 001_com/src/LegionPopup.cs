/*
 * Main legion popup whose tab layout depends on the player's legion type and rank. GetContents
 * loads the player's legion. SetContents then picks the tab switch state, the starting tab and the
 * tab button positions. A "legion.changed" event runs OnLegionChanged, which refreshes unless a
 * LegionWaitingTab is active. OnGuildTab lets a child tab change the layout, as LegionOrganizeTab
 * does after creating a legion.
 */
using valvanor.ngui;
using com.evlalix.network;
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public class LegionPopup : PopupBase {
    public const string INFO_TAB = "info_tab";
    public const string INFO_BTN = "info_btn";
    
	public LegionInfoTab infoTab;
	public valvanor.scene.ObjSwitch tab_switch;
	public UIButton tabBtnSearch;
	public UIButton tabBtnInfo;
	string legionId;
	MsgLegionMylegionResponse myLegion;
	protected override void Init(UIWindow window)
    {
        window.SetCallback(INFO_BTN, OnHelpInfo);
        RegisterEvent("legion.changed", OnLegionChanged);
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

    protected override void PostClose()
    {
    }

    protected override void SetContentsLazy()
    {
    }

    protected override void GetContents(object seed, System.Action callback)
    {
        top_info = new TopMenuInfo(Message.Get("885"), null, null, "socialGuild");
        Net.Instance.GetMyLegion(delegate(MsgLegionMylegionResponse legion)
        {
            myLegion = legion;
			callback.Call();
		});
    }

    protected override void SetContents()
    {
		MsgLord lord = Net.Instance.GetLord ();
        legionId = lord.Legion_id;
		// A LEGION_AUTO legion gets the FREE layout, opening on the search tab. Other legions open
		// on the info tab. Leaders and vice leaders get "GUILD_TOP" with the info and search
		// buttons at 220 and 429, and other members get "GUILD" with them at 11 and 220.
		if (myLegion.Legion_single.Legion.Type_legion != "LEGION_AUTO") {
			if (lord.Is_leader) {
				tab_switch.Set ("GUILD_TOP");
				tabBtnInfo.transform.SetLocalPositionX (220);
				tabBtnSearch.transform.SetLocalPositionX (429);
			} else if (LegionInfoTab.GetViceLeader (lord.Id, myLegion.Legion_single.Legion)) {
				tab_switch.Set ("GUILD_TOP");
				tabBtnInfo.transform.SetLocalPositionX (220);
				tabBtnSearch.transform.SetLocalPositionX (429);
			} else {
				tab_switch.Set ("GUILD");
				tabBtnInfo.transform.SetLocalPositionX (11);
				tabBtnSearch.transform.SetLocalPositionX (220);
			}
			this.tabs.SetActiveTab (INFO_TAB);
		} else {
			this.tab_switch.Set ("FREE");
			this.tabs.SetActiveTab ("search_tab");
			this.tabBtnSearch.transform.SetLocalPositionX (220);
		}
			
		var guild = Net.Instance.GetMyLegion ();
		// The info tab callback is set again on every SetContents. In a LEGION_AUTO legion it only
		// shows a notice and doesn't open the tab.
		if (guild.Type_legion == "LEGION_AUTO") {
			this.infoTab.tabButton.SetCallback (() =>
				{
					NoticePopup.Open (new NoticePopupData(1f, false, Message.Get ("2760")));
				});
		} else {
			this.infoTab.tabButton.SetCallback (this.tabs.OnClickTab, this.infoTab);
		}
    }

    #region static
    public static void Open(System.Action<LegionPopup> callback = null)
    {
        PopupManager.Open<LegionPopup>(null, callback);
    }

    void OnLegionChanged()
    {
		LegionWaitingTab tab = tabs.GetActiveTab() as LegionWaitingTab;
		MsgLord lord = Net.Instance.GetLord();

		if (tab != null)
			return;

        // Jumps back to the info tab only when the lord's legion id differs from the one stored at
        // the last SetContents.
        if (legionId != lord.Legion_id)
        {
            tabs.SetActiveTab(INFO_TAB);
        }
        Refresh();
    }
    #endregion

    void OnHelpInfo()
    {
        HelpInfoPopup.Open(null, "socialGuild");
    }

	public void OnGuildTab(bool is_guild){
		var lord = Net.Instance.GetLord ();
		// Unlike SetContents, this checks only Is_leader and ignores vice leadership.
		if (lord.Is_leader) {
			tab_switch.Set (is_guild ? "GUILD_TOP" : "FREE");
		} else {
			tab_switch.Set (is_guild ? "GUILD" : "FREE");
		}
	}
	protected override void OnFocusImpl (bool focus, object triggerObj)
	{
	}

	public override TopMenu.UI_MODE GetUiMode(){
		return TopMenu.UI_MODE.TAB_POPUP;
	}
}
