/*
 * Shows the player's pending portal trade reward and lets them claim it. GetContents fetches the
 * portal index; when it holds a trade, it switches the view on and fills the grid with that single
 * trade before letting the popup continue. Each TradeListInfoCell shows the time left until the
 * next legion matching. It claims its own trade through TradeRecievePortal and disables its button
 * once the server accepts.
 */
using System.Collections.Generic;
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

public class TradeListInfoCell : UILazyGridCell
{
	public UIButton button;
	public UILabel title;
	public UILabel subTitle;
	public TexLoader rewardTex;
	public UILabel labelTime;

	MsgPortalTrade trade;

	/// <summary>
	/// As a lazy cell, the data is stored here and the view is built later in InitCell.
	/// </summary>
	protected override void InitData(object val)
	{
		trade = val as MsgPortalTrade;
	}

	protected override void InitCell()
	{
		labelTime.SetTimeLeftReadable(Net.Instance.GetLord().Next_legion_matching_starts_in);
		labelTime.SetText("{0}  {1}", Message.Get("1299") ,labelTime.text); 

		// The button is enabled each time the view is built and is disabled only by a successful
		// receive.
		button.SetButtonActive(true);
		button.SetCallback(OnRecieve,false);
	}

	private void OnRecieve()
	{
		List<string> ids = new List<string>();
		ids.Add(trade.Id);
		
		Net.Instance.TradeRecievePortal(trade.Id, delegate(MsgPortalTradereceiveResponse res) {

			button.SetButtonActive(false);
		} , PortalScene.PortalErrorCallback);
	}
}

[RequireComponent(typeof(UIWindow))]
public class TradeInfoPopup : PopupBase
{
	public UILabel labelTitle;
	public valvanor.scene.ObjSwitch view_switch;
	public UIGridLayout grid;

	protected override void Init( UIWindow window )
	{
		Window.AddCallback("get_all_btn" , OnAllRecieve);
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

	protected override void GetContents( object seed , System.Action callback )
	{
		Net.Instance.GetPortal(delegate(MsgPortalIndexResponse res) {

			// With no trade, the switch is left unchanged and the grid is not filled.
			if(res.Trade != null)
			{
				view_switch.Set(true);

				List<MsgPortalTrade> list = new List<MsgPortalTrade>();
				list.Add(res.Trade);

				grid.SetModel(this , list);
			}
			callback.Call();
		} , null);
	}

	protected override void SetContents()
	{
	}

	protected override void PostClose()
	{
	}

	private void OnAllRecieve()
	{
		List<string> trade_ids = new List<string>();

		grid.ForEach<TradeListInfoCell>(c=>{

			// A disabled button marks a trade that was already received, so only enabled cells
			// contribute ids.
			if(c.button.isEnabled)
			{
				MsgPortalTrade trade = c.GetCellData() as MsgPortalTrade;
				trade_ids.Add(trade.Id);
			}
			
		},false);

	}

	public static void Open(System.Action<TradeInfoPopup> callback = null)
	{
		PopupManager.Open<TradeInfoPopup>( null, callback );
	}

	protected override void OnFocusImpl( bool focus , object triggerObj )
	{
	}

	public override TopMenu.UI_MODE GetUiMode()
	{
		return TopMenu.UI_MODE.STAY;
	}
}
