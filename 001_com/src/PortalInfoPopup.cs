/*
 * Shows the portal's spots sorted into enemy, ally and neutral tabs, plus a tab listing the
 * portal's effects, and lets the player pick a spot. SetContents splits the seed's spot list and
 * hands each list, or the MsgPortal, to the matching tab before activating the first tab. A tap on
 * a cell passes from PortalInfoCell through its PortalInfoTab to PortalInfoPopup.SetSelectedSpot,
 * which records the id and closes, so the Open callback can read GetSelectedSpotId.
 */
using System.Collections.Generic;
using UnityEngine;
using valvanor.ngui;

public partial class PortalBuffData
{
	public MsgEffect effect;
	public int value;

	public PortalBuffData( MsgEffect effect , int value)
	{
		this.effect = effect;
		this.value = value;
	}
}

public class PortalBuffInfoTab : UITab
{
	public UIGridLayout grid;
	public UIGridLayout buffGrid;
	public MsgPortal portal;

	protected override void Init()
	{
	}

	protected override void PreOpen()
	{
	}

	protected override void PostClose()
	{
	}

	protected override void GetContents( object seed , System.Action callback )
	{
		// Each portal effect becomes one PortalBuffData row. PortalInfoPopup must assign portal
		// before this tab loads.
		buffGrid.SetModel( this , portal.Effects.ConvertAll<PortalBuffData>( s=>new PortalBuffData(s.Effect,s.Value)));
		callback.Call();
	}

	protected override void SetContents()
	{
		// Only the other grid is emptied here; buffGrid keeps the rows built in GetContents.
		grid.Clear();
	}
}


public class PortalInfoCell : UIGridCell
{
	public PortalSpot spot;

	public UIButton btn;

	MsgPortalSpot data;

	protected override void InitCell( object val )
	{
		data = val as MsgPortalSpot;

		spot.Init( data );
		// In this list the spot view is for display only, so an active harvest button is replaced
		// by the bubble.
		if( spot.harvest.button.isActiveAndEnabled)
		{
			spot.harvest.button.SetActiveEx(false);
			spot.bubble.SetActiveEx(true);
		}

		// A spot showing the thumbnail is switched to the bubble with the ally occupation icon
		// instead.
		if( spot.useThumbSwitch.Is(true))
		{
			spot.useThumbSwitch.Set(false);
			spot.bubbleIcon.spriteName = "icon_portal_occupation_ally";
		}

		btn.SetCallback( OnSpotSelected, false );
	}

	private void OnSpotSelected()
	{
		GetContainer<PortalInfoTab>().SetSelectedSpot( data.Id );
	}


}

public class PortalInfoPopup : PopupBase
{
	List<MsgPortalSpot> spots;
	List<MsgPortalSpot> enemyList;
	List<MsgPortalSpot> allyList;
	List<MsgPortalSpot> neutralList;
	string selectedSpotId;

	public UIButton info_btn;
	MsgPortalSpotData data;

	protected override void PostOpen()
	{
	}

	protected override void PreClose()
	{
	}

	protected override void OnFocusImpl( bool focus , object triggerObj )
	{
	}

	protected override void PreOpen()
	{
	}

	protected override void PostClose()
	{
	}

	protected override void SetContentsLazy()
	{
	}

	protected override void Init( UIWindow window )
	{
		info_btn.SetCallback( OnHelpInfo ,false);
		window.SetCallback("rank_btn", OnRanking);
	}

	protected override void GetContents( object seed , System.Action callback )
	{
		data = seed as MsgPortalSpotData;
		spots = data.spots;
		callback.Call();
	}

	protected override void SetContents()
	{
		// Cities are split by Is_friendly. Neutral spots go to their own list whatever their
		// friendliness, and spots of any other type appear in no tab.
		enemyList = spots.FindAll( s => !s.Is_friendly && s.Type_spot.Equals( PortalSpotType.CITY) );
		allyList = spots.FindAll(s => s.Is_friendly && s.Type_spot.Equals( PortalSpotType.CITY ) );
		neutralList = spots.FindAll(s => s.Type_spot.Equals(PortalSpotType.NEUTRAL) );

		// Reset so that closing without picking a spot leaves GetSelectedSpotId null.
		selectedSpotId = null;
		tabs.tabs.ForEach( t =>
		{	
			PortalInfoTab tab = t.GetComponent<PortalInfoTab>();
			if( tab != null)
			{
				if( tab.tabType.EqualsEx("ENEMY") )
					 tab.spots= enemyList;
				else if( tab.tabType.EqualsEx("ALLY") )
					 tab.spots = allyList;
				else if( tab.tabType.EqualsEx("NEUTRAL") )
					tab.spots = neutralList;
				else
					log.Error("{0}'s tabType isn't set",t.name);
			}
			else
			{
				// Any tab without a PortalInfoTab component is treated as the buff tab and
				// receives the portal.
				PortalBuffInfoTab portalTab = t.GetComponent<PortalBuffInfoTab>();

				portalTab.portal = data.portal;
			}
		});

		tabs.SetActiveTab(0);
	}
	private void OnHelpInfo()
	{
		HelpInfoPopup.Open( null , "guild" );
	}

	internal string GetSelectedSpotId()
	{
		return selectedSpotId;
	}

	internal void SetSelectedSpot(string id)
	{
		selectedSpotId = id;
		Close();
	}

	private void OnRanking()
	{
		RankingPopup.Open(null);
	}

	public static void Open(List<MsgPortalSpot> spots, MsgPortal portal , System.Action<PortalInfoPopup> callback = null)
	{
		PopupManager.Open<PortalInfoPopup>(new MsgPortalSpotData(spots,portal), callback);
	}
}

public class MsgPortalSpotData
{
	public List<MsgPortalSpot> spots;
	public MsgPortal portal;

	public MsgPortalSpotData( List<MsgPortalSpot> spots ,MsgPortal portal)
	{
		this.spots = spots;
		this.portal = portal;
	}
}

public class PortalInfoTab : UITab
{
	public string tabType;
	public UIGridLayout grid;
	public UIScrollView scroll;

	/// <summary>
	/// PortalInfoPopup.SetContents assigns this before the tab builds its grid.
	/// </summary>
	internal List< MsgPortalSpot > spots;

	protected override void Init()
	{
	}

	protected override void PreOpen()
	{
	}

	protected override void PostClose()
	{
	}

	protected override void GetContents( object seed , System.Action callback )
	{
		callback.Call();
	}

	protected override void SetContents()
	{
		grid.SetModel( this, spots );
		scroll.ResetPosition();
	}

	internal void SetSelectedSpot( string spotId)
	{
		GetContainer<PortalInfoPopup>().SetSelectedSpot( spotId );
	}
}
