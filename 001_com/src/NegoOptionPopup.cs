/*
 * Lists the negotiation cost options from a MsgPortalNegoinfoResponse in a scrolling grid and
 * tracks which option the scroll focus rests on. The nego button only closes the popup. The caller
 * then checks which button was clicked and reads GetSelectedOption.
 */
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

public class NegoOptionCell : UIGridCell
{
	public UILabel costValue;

	[HideInInspector]
	public MsgNegoOption option;

	protected override void InitCell(object val)
	{
		option = val as MsgNegoOption;

		costValue.SetText( option.Value.ToString());

	}
}

public class NegoOptionPopup : PopupBase
{
	/// <summary>
	/// NegotiatePopup compares GetClickedButton against this same string to tell a confirmed choice
	/// from other ways of closing.
	/// </summary>
	internal const string NEGO_BUTTON = "nego_btn";

	public UIFocusScroll scrollFocus;
	public UIScrollView scroll;
	public UIGridLayout grid;
	public UILabel gold;
	public UILabel totalNegoGold;

	MsgPortalNegoinfoResponse res;
	MsgNegoOption selectedOption;

	protected override void Init( UIWindow window )
	{
		window.SetCallback( NEGO_BUTTON, Close );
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

	protected override void OnFocusImpl( bool focus , object triggerObj )
	{
	}

	protected override void GetContents( object seed , System.Action callback )
	{
		res = seed as MsgPortalNegoinfoResponse;
		callback.Call();
	}

	protected override void SetContents()
	{
		grid.SetModel( this , res.Options);

		MsgLord lord = Net.Instance.GetLord();
		gold.SetText(lord.Gold.ToString());
		scroll.ResetPosition();

		scrollFocus.InitFocusing( scroll , grid , delegate (Transform t){

			NegoOptionCell cell = t.GetComponent<NegoOptionCell>();
			if( cell!=null)
			{
				selectedOption = cell.option;
			}
		});

		// Snaps the focus marker to the first cell and preselects its option, so a choice exists
		// even if the player never scrolls. This requires Options to have at least one entry.
		Transform t1 = grid.GetCell(0,0);

		scrollFocus.restrictObj.transform.localPosition = t1.localPosition;

		scroll.UpdatePosition();

		selectedOption = t1.GetComponent<NegoOptionCell>().option;
		// NegotiatePopup writes Amount back after each round, so reopening from the same response
		// shows the updated total.
		totalNegoGold.SetText(res.Amount.ToString());

	}

	public MsgNegoOption GetSelectedOption()
	{
		return selectedOption;
	}

	public static void Open( object seed, System.Action<NegoOptionPopup> callback)
	{
		PopupManager.Open<NegoOptionPopup>( seed , callback );
	}
}
