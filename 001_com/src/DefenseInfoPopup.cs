/*
 * Shows a read-only summary of a portal spot's defenses, all taken from the DefenseInfoPopupData
 * seed passed to Open: name, description, conqueror, trap and wall levels, and the deployed
 * heroes. The retreat button asks the server to withdraw from the spot. On success it stores the
 * returned spot, broadcasts "portal.refresh" and closes, so the caller's Open callback can read
 * the result through GetRetreatSpot.
 */
using System.Collections.Generic;
using UnityEngine;
using com.evlalix.network;

[RequireComponent( typeof( UIWindow ) )]
public class DefenseInfoPopup : PopupBase
{
	public HeroDeployView defenseView;
	public UILabel labelTitle;
	public SpineView buildingView;
	public UILabel labelShield;
	public UILabel labelCannon;
	public UILabel labelDesc;

	public UILabel labelName;

	public valvanor.scene.ObjSwitch btn_switch;

	DefenseInfoPopupData data;
	MsgPortalSpot res_spot;

	protected override void Init( UIWindow window)
	{
		Window.AddCallback( "ok_btn", Close);
		Window.AddCallback("retreat_btn", OnRetreat);
	}

	protected override void PreOpen()
	{
		// Cleared whenever the popup opens, so GetRetreatSpot returns null unless a retreat
		// succeeded during this showing.
		res_spot = null;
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

	protected override void GetContents( object seed, System.Action callback)
	{
		data = seed as DefenseInfoPopupData;
		callback.Call();
	}

	protected override void SetContents ()
	{
		btn_switch.Set(false);
		labelTitle.SetText( data.spot.Name);
		labelDesc.SetText( data.spot.Desc);
		labelName.SetText( data.spot.Conqueror);
		// Renders as the localized caption, two spaces, the level and the localized level suffix;
		// for example, a trap level of 3 gives the caption, "  ", "3" and the suffix.
		labelCannon.SetText( "{0}  {1}{2}", Message.Get( "970"), data.spot.Trap_level, Message.Get( "LEVEL"));
		labelShield.SetText( "{0}  {1}{2}", Message.Get( "969"), data.spot.Wall_level, Message.Get( "LEVEL"));

		buildingView.SetBuilding( BuildingId.TRAP);
		// Both lists come straight from the seed unchanged; how heroes are matched to slots is
		// left to InitCustom.
		defenseView.InitCustom(data.heroList,data.slotList);
	}

	private void OnRetreat()
	{
		Net.Instance.RetreatPortal( data.spot.Id,
				delegate(MsgPortalRetreatResponse res)
				{
					MessagePopup.OpenMessage("1027", "4996" , "OK");
					// Kept so the closing callback can still pick up the server's updated spot
					// after the popup has closed.
					res_spot = res.Spot;
					EventComponent.SendEvent("portal.refresh" , null);
					Close();
				},
				PortalScene.PortalErrorCallback);
	}

	public MsgPortalSpot GetRetreatSpot()
	{
		return res_spot;
	}

	protected override void PostClose()
	{

	}

	public static void Open( DefenseInfoPopupData seed, System.Action<DefenseInfoPopup> callback = null)
	{
		PopupManager.Open<DefenseInfoPopup>(seed, callback);
	}

	public override PopupLayer GetLayer()
	{
		return PopupLayer.PRIORITY1;
	}

	protected override void OnFocusImpl(bool focus , object triggerObj)
	{
	}
}

public class DefenseInfoPopupData
{
	public List<MsgHero> heroList;
	public List<int> slotList;

	public MsgPortalSpot spot;

	public DefenseInfoPopupData( MsgPortalSpot spot , List<MsgHero> heroList ,List<int> slotList)
	{
		this.spot = spot;
		this.heroList = heroList;
		this.slotList = slotList;
	}

}
