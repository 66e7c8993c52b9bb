/*
 * Popup hosting the legion skill tabs. GetContents loads the player's legion and then its skills
 * one after the other, storing both in one MsgLegionSingleData that the tabs read through
 * GetLegion. It also selects the tab whose index was given to Open. A "legion_skill.changed" event
 * calls Refresh, and SetContents passes the reload on to the open tab.
 */
using valvanor.ngui;
using com.evlalix.network;
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public class LegionSkillPopup : PopupBase {
    
	private MsgLegionSingleData data;
    
    protected override void Init(UIWindow window)
    {
        RegisterEvent("legion_skill.changed", Refresh);
    }
    protected override void PreOpen()
    {
    }

    protected override void PostOpen()
    {
    }

    protected override void PreClose()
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
        top_info = new TopMenuInfo(Message.Get("2222"), null, null, "guildSkill");

		Net.Instance.GetMyLegion (delegate(MsgLegionMylegionResponse leg) 
			{		
				// A new holder is built on each load, so GetLegion keeps returning the previous
				// data until both requests have finished.
				data = new MsgLegionSingleData();
				data.legions = leg.Legion_single;
               Net.Instance.GetLegionSkill(delegate (MsgLegionSkillResponse r)
                 {
                     data.res = r;
                     // The seed is unboxed as the tab index that Open passed in.
                     int tabIndex = (int)seed;
                     tabs.SetActiveTab(tabIndex);
                     callback.Call();
                 });
			});
		
    }

    protected override void SetContents()
    {
		RefreshTabs ();
    }

    /// <summary>
    /// Shows the reloaded guild and skills in the open tab. On the first open no tab is open yet,
    /// and the tab reads them when it opens.
    /// </summary>
    void RefreshTabs()
    {
        UITab tab = tabs.GetActiveTab();
        if (tab != null) {
            tab.Refresh();
        }
    }
    
    public MsgLegionSingleData GetLegion()
    {
        return data;
    }

	#region static
	public static void Open(int tabNo, System.Action<LegionSkillPopup> callback = null)
	{
		PopupManager.Open<LegionSkillPopup>(tabNo, callback);
	}
	#endregion
	protected override void OnFocusImpl (bool focus, object triggerObj)
	{
	}

	public override TopMenu.UI_MODE GetUiMode(){
		return TopMenu.UI_MODE.BACK_BUTTON;
	}
}

/// <summary>
/// Pairs the player's legion with its skill response for the skill tabs.
/// </summary>
public class MsgLegionSingleData{
	public MsgLegionSingle legions;
    public MsgLegionSkillResponse res;

}
