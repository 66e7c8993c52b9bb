/*
 * Shown after a spot is taken. It displays the spot's trap and wall levels and description, and
 * offers a retreat. Retreat asks for confirmation and then calls RetreatPortal. On success the
 * held spot is replaced with the server's copy, a notice is shown, "portal.refresh" is broadcast
 * and the popup closes.
 */
using UnityEngine;
using com.evlalix.network;

public class SiegeSuccessPopup : PopupBase
{

	const string OK_BUTTON = "ok_btn";
	const string RETREAT_BUTTON = "retreat_btn";

	public UILabel trapLevel,wallLevel;
	public UILabel neutralDesc,neutralNotice;

	MsgPortalSpot spot;

	protected override void PostOpen()
	{
	}

	protected override void PreClose()
	{
	}

	protected override void OnFocusImpl(bool focus,object triggerObj)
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
		window.AddCallback( OK_BUTTON, Close);
		window.AddCallback( RETREAT_BUTTON , OnRetreatButton );
	}

	protected override void GetContents( object seed , System.Action callback )
	{
		spot = seed as MsgPortalSpot;
		callback.Call();
	}

	protected override void SetContents()
	{
		trapLevel.SetLevel( spot.Trap_level ,100);
		wallLevel.SetLevel( spot.Wall_level ,100);

		neutralDesc.SetText( spot.Desc );

		neutralNotice.SetMessage( "5919" );
	}

	private void OnRetreatButton()
	{
		ConfirmPopup.OpenMessage("CONFIRM", "4997", "1027", delegate(ConfirmPopup popup) {

			// Declining the confirmation keeps the spot and leaves the popup open.
			if(popup.IsOk())
			{
				Net.Instance.RetreatPortal( spot.Id,
						delegate(MsgPortalRetreatResponse res)
						{
							// Swapping in the response's spot keeps the popup's field in step with
							// the server state after the withdrawal.
							spot = res.Spot;
							Notice.ShowRawText(Message.Get("4996"));
							EventComponent.SendEvent("portal.refresh" , null);
							Close();
						},
						PortalScene.PortalErrorCallback);
			}

		});
	}



	public static void Open( MsgPortalSpot spot , System.Action<SiegeSuccessPopup> callback = null)
	{
		PopupManager.Open<SiegeSuccessPopup>(spot, callback);
	}
}
