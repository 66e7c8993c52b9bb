/*
 * Shows the leagues of one tier in a grid, with arrows to step between tiers. GetContents takes
 * the seed LeagueInfoPopupData and picks the VFC or normal league list from the network settings.
 * SetContents keeps the leagues of the selected tier, fills the grid and title, then updates the
 * arrows. The grid's cells call IsVFC, so popupData must be set before the grid is filled.
 */
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public class LeagueInfoPopup : PopupBase {
    public UIButton btnLeft;
    public UIButton btnRight;
    public UILabel leagueTitle;
    public TexLoader leagueIcon;
	public UIGridLayout grid;
    /// <summary>
    /// Fixed tier order used by the arrows; current indexes into it.
    /// </summary>
    private readonly string [] Leagues = { "BRONZE", "SILVER", "GOLD", "DIAMOND", "JOKER"};
    private List<MsgLeague> leagues;
    private LeagueInfoPopupData popupData;
    private int current;

	protected override void Init(UIWindow window) {
        btnLeft.SetCallback(OnLeft, false);
        btnRight.SetCallback(OnRight, false);
	}

    protected override void PreOpen() {}

	protected override void PreClose () {}

	protected override void PostOpen () {}
	
	protected override void SetContentsLazy () {}

	protected override void GetContents (object seed, System.Action callback) {
	    popupData = seed as LeagueInfoPopupData;
	    if (popupData.leagueType.EqualsEx("VFC")) {
	        leagues = Net.Instance.GetSetting().Vfc_leagues; 
	    } else {
	        leagues = Net.Instance.GetSetting().Leagues; 
	    }
		callback();
	}

    protected override void SetContents () {
        List<MsgLeague> data = new List<MsgLeague>();
        leagues.ForEachEx(delegate(MsgLeague league) {
            // Keeps only leagues whose tier matches the selected one.
            if(league.Type_league == popupData.selectedLeague) {
                data.Add(league);
            }
        });
        grid.SetModel(this, data);
        // Title and icon change only when at least one league matched.
        if(data.IsNotEmpty() && data[0] != null) {
            leagueTitle.SetText(Message.Get("4985", Message.Get(data[0].Type_league)));
            leagueIcon.SetLeagueIcon(data[0].Type_league);
        }
        
        current = Leagues.FindIndex(delegate (string val) {
            return val == popupData.selectedLeague;
        });
        CheckBtn();
	}

	protected override void PostClose () {
	}

	protected override void OnFocusImpl (bool focus, object triggerObj) {
	}
    
    public bool IsVFC()
    {
        return popupData.leagueType.EqualsEx("VFC");
    }
	
	public static void Open(string selected, System.Action<LeagueInfoPopup> callback = null) {
	    PopupManager.Open<LeagueInfoPopup>(new LeagueInfoPopupData(selected), callback);
	}
    
    public static void Open(string selected, string leagueType, System.Action<LeagueInfoPopup> callback = null) {
	    PopupManager.Open<LeagueInfoPopup>(new LeagueInfoPopupData(selected, leagueType), callback);
	}
    
    /// <summary>
    /// For example, from GOLD (index 2) it moves to SILVER (index 1) and shows the right arrow
    /// again; CheckBtn, run inside SetContents, hides the left arrow once index 0 is reached.
    /// </summary>
    void OnLeft() {
       if (current-1 >= 0) {
       	    popupData.selectedLeague = Leagues [--current];
       	    btnRight.SetActiveEx(true);
       	    this.SetContents();
       } 
    }
	
    void OnRight() {
        if (current+1 < Leagues.GetCount()) {
        	popupData.selectedLeague = Leagues[++current];
        	btnLeft.SetActiveEx(true);
        	this.SetContents();
        }
    }    
    
    /// <summary>
    /// The left arrow is hidden on the first tier, the right arrow on the last, and both show in
    /// between.
    /// </summary>
    void CheckBtn() {
    	if (current == 0) {
        	btnLeft.SetActiveEx(false);
        	btnRight.SetActiveEx(true);
		} else if (current == Leagues.GetCount()-1) {
			btnRight.SetActiveEx(false);
        	btnLeft.SetActiveEx(true);
		} else {
			btnLeft.SetActiveEx(true);
        	btnRight.SetActiveEx(true);
		}
	}
}
