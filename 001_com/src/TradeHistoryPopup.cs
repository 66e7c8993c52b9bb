/*
 * Lists past tribute trades with the other lord's name, head hero, time elapsed and direction.
 * SetContents collects each entry's Opposite_id and fetches those lords in one GetLordInfo call.
 * It pairs the i-th returned member with the i-th history entry and only then fills the grid, so
 * the list appears once the reply arrives.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

public class TradeHistoryCellData
{
	public MsgPortalTradeHistory history;
	public MsgLegionMember member;

	public TradeHistoryCellData( MsgPortalTradeHistory history, MsgLegionMember member )
	{
		this.history = history;
		this.member = member;
	}
}

public class TradeHistoryCell : UIGridCell
{
	public UILabel history;
	public UILabel time;
	public UILabel labelAction;
	public UITexture bg;
	public UITexture icon;
	public HeroThumbnail hero;

	protected override void InitCell( object val )
	{
		TradeHistoryCellData d = val as TradeHistoryCellData;
		MsgPortalTradeHistory h = d.history;
		MsgLegionMember m= d.member;

		history.SetText( m.Name );
		hero.SetLeadHero(m.Head_hero);

		// Current Unix time in whole seconds. Subtracting the entry's Time gives its age; for
		// example, a current time of 1,000,600 and a Time of 1,000,000 show 600 seconds, followed
		// by a localized suffix.
		int timestamp = ( int )( DateTime.UtcNow - new DateTime( 1970, 1, 1 ) ).TotalSeconds;
		time.SetTimeDurationReadable( timestamp - h.Time);
		time.text = time.text +" "+ Message.Get( "1100" );	

		// Sent tributes keep the icon's normal orientation and received ones mirror it
		// horizontally, so the orientation tells the two directions apart.
		if( h.Is_sender ) // 내가 공물을 바쳤다
		{
			labelAction.SetMessage( "8001" );
			icon.flip = UIBasicSprite.Flip.Nothing;
		}
		else			// 적이 공물을 바쳤다
		{
			labelAction.SetMessage( "8002" );
			icon.flip = UIBasicSprite.Flip.Horizontally;
		}
	}
}

[RequireComponent(typeof(UIWindow))]
public class TradeHistoryPopup : PopupBase
{
	const string OK_BUTTON = "ok_btn";

	public UIGridLayout historyGrid;

	List<MsgPortalTradeHistory> history;

	protected override void Init( UIWindow window )
	{
		window.AddCallback(OK_BUTTON, Close);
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
		history = seed as List<MsgPortalTradeHistory>;
		callback.Invoke();
	}

	protected override void SetContents()
	{
		List< TradeHistoryCellData > list = new List<TradeHistoryCellData>();
		List<string> ids = new List<string>();

		foreach(MsgPortalTradeHistory history in history )
		{
			ids.Add(history.Opposite_id);
		}

		Net.Instance.GetLordInfo(ids , (res) =>
		{
			// Members are paired with entries by position, so the reply must list them in the same
			// order as the ids sent.
			for(int i=0;i<res.Count;i++)
			{
				list.Add( new TradeHistoryCellData( history[i] , res[i] ) );
			}

			historyGrid.SetModel(this,list);
		});
	}

	protected override void PostClose()
	{
	}

	protected override void OnFocusImpl( bool focus , object triggerObj )
	{
	}

	public static void Open( List<MsgPortalTradeHistory> res , System.Action< TradeHistoryPopup > callback = null )
	{
		PopupManager.Open< TradeHistoryPopup >( res, callback );
	}
}
