/*
 * Popup for a trade ship at a portal spot. GetContents reads the TradeShipPopupData seed, asks the
 * server for the spot's trade rewards and duration, then invokes the callback. SetContents chooses
 * the button action from openType, whether a finished trade exists, whether trading is in progress
 * and whether a ship is given. Button handlers either send a receive or start request or simply
 * confirm, and each sets isSuccess before closing. A coroutine advances the progress gauge and
 * countdown while a ship is underway.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.evlalix.network;
using System.Collections;

[RequireComponent(typeof(UIWindow))]
public class TradeShipPopup : PopupBase
{
	public UILabel labelTarget;
	public UILabel labelLv;
	public valvanor.ngui.UIGridLayout gridRewards;
	public Information info;
	public UILabel labelTimer;
	public UISprite dstSpotSprite;
	public UIButton okBtn;
	public UILabel okLabel;
	public GameObject okTex;
	public UIProgressBar gauge;
	public UILabel title;
	public UILabel errorMsg;

	MsgPortalSpot spot;
	MsgPortalTrade trade;
	bool isTrading;
	MsgPortalTradeShip ship;
	TradeShipPopupData data;

	/// <summary>
	/// Reset whenever contents load. It becomes true only after a confirm or a successful server
	/// reply.
	/// </summary>
	public bool isSuccess = false;

	protected override void Init(UIWindow window) {
	}

	protected override void PreOpen() {
	}

	protected override void PreClose() {
	}

	protected override void PostOpen() {
	}

	protected override void SetContentsLazy() {
	}

	protected override void GetContents(object seed, Action callback) {
		data = seed as TradeShipPopupData;
		spot = data.spot;
		trade = data.trade;
		isTrading = data.isTrading;
		ship = data.ship;

		GameEx.SetMessage(title, "5001");
		
		isSuccess = false;

		Net.Instance.TradeInfoPortal (spot.Id, delegate(MsgPortalTradeinfoResponse res) {
			gridRewards.SetModel(this, res.Rewards);
			GameEx.SetTimeDurationReadable(labelTimer, res.Need_time);
			// The callback runs only on the success path, after the reward grid and timer label
			// are filled.
			callback.Call();
		}, PortalScene.PortalErrorCallback);
	}

	protected override void SetContents() {
		// 버튼 초기화
		okBtn.SetActiveEx(true);
		errorMsg.SetActiveEx(false);

		// openType 1 skips the in-progress and already-traded checks: it either receives the drop
		// or just confirms.
		if(data.openType == 1) // 전쟁상황 상대방 교역품
		{
			if(trade != null) // 드랍 받을 수 있는 상황
			{
				okBtn.SetCallback(OnReceive);
				GameEx.SetMessage(okLabel, "6190"); // 드랍 받기
				okTex.SetActiveEx(false);

				gauge.SetValue(1,1);

				GameEx.SetMessage(labelTimer, "946"); // 가득 참
				GameEx.SetMessage(title, "8000"); // 시각 교역품
			}
			else// 진행 아직 안 함	
			{
				okBtn.SetCallback(OnConfirm);
				GameEx.SetMessage(okLabel, "1"); // 확인
				okTex.SetActiveEx(false);
				GameEx.SetMessage(title, "8000"); // 시각 교역품

				// The gauge starts at the elapsed time, Time_max minus Time_remains. For example,
				// a max of 100 with 40 remaining starts at 60/100.
				StartCoroutine(checkProgressBar(ship.Time_max - ship.Time_remains, ship.Time_max));
			}
		}
		else
		{
			if(trade != null) // 드랍 받을 수 있는 상황
			{
				okBtn.SetCallback(OnReceive);
				GameEx.SetMessage(okLabel, "6190"); // 드랍 받기
				okTex.SetActiveEx(false);

				GameEx.SetMessage(title, "8000"); // 시각 교역품

				gauge.SetValue(1,1);

				GameEx.SetMessage(labelTimer, "946"); // 가득 참
			}
			else if(isTrading) // 진행 중
			{
				if(ship != null) // 확인
				{
					okBtn.SetCallback(OnConfirm);
					GameEx.SetMessage(okLabel, "1"); // 확인
					okTex.SetActiveEx(false);
					GameEx.SetMessage(title, "8000"); // 시각 교역품

					StartCoroutine(checkProgressBar(ship.Time_max - ship.Time_remains, ship.Time_max));
				}
				else // 다른 교역품도 아직 교역이 안 돌고 있는 경우 
				{
					okBtn.SetActiveEx(false);
					errorMsg.SetActiveEx(true);

					GameEx.SetMessage(errorMsg, "7984");
				}
			}
			else // 진행 아직 안 함
			{
				okBtn.SetCallback(OnTrade);
				GameEx.SetMessage(okLabel, "5002"); // 교역 시작
				okTex.SetActiveEx(true);

				// When the spot is already traded, the start button stays wired but is hidden
				// behind the error message.
				if(spot.Is_traded)
				{
					okBtn.SetActiveEx(false);
					errorMsg.SetActiveEx(true);
					GameEx.SetMessage(errorMsg, "7985"); // 아군이 이미 교역 중
				}

				gauge.SetValue(0,1);
			}
		}

		labelTarget.SetText(spot.Name);		
		labelLv.SetNumber(spot.Level);
		
		// The icon index steps up every 10 levels: level 9 gives spot_ally_01, and level 25 gives
		// spot_ally_03.
		int iconNum = spot.Level / 10 + 1;
		dstSpotSprite.spriteName = string.Format ("spot_ally_{0:00}", iconNum);

		info.Init (Message.Get ("5014"));
	}

	protected override void PostClose() {

	}

	void OnReceive() {
		Net.Instance.TradeRecievePortal(trade.Id, delegate(MsgPortalTradereceiveResponse res) {
			isSuccess = true;
			Close();
		}, PortalScene.PortalErrorCallback);
	}

	void OnConfirm() {
		isSuccess = true;
		Close();
	}

	void OnTrade() {
		Net.Instance.TradePortal(spot.Id, delegate(MsgPortalTradeResponse res) {
			isSuccess = true;
			Close();
			TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("5013")); // 교역을 시작하셨습니다.
		}, PortalScene.PortalErrorCallback);
	}

	public static void Open(TradeShipPopupData data, Action<TradeShipPopup> callback = null)
	{
		PopupManager.Open<TradeShipPopup> (data);
	}

	public override PopupLayer GetLayer() {
		return PopupLayer.PRIORITY2;
	}

	/// <summary>
	/// Counts in fifths of a second: the counter goes up after each 0.2 s wait, and only every
	/// fifth tick updates the gauge and the remaining-time label. For currentTime 60 and maxTime
	/// 100, it starts at 300 and last updates at 500, showing 0 remaining. The loop stops early
	/// once the gauge is no longer active and enabled.
	/// </summary>
	IEnumerator checkProgressBar(int currentTime, int maxTime)
	{
		int current = currentTime * 5;
		while(current <= maxTime * 5)
		{
			if(current %5 ==0)
			{
				gauge.SetValue(current/5, maxTime);
				int remain = maxTime - (current/5);
				GameEx.SetTimeDurationReadable(labelTimer, remain);				
			}

			yield return new WaitForSeconds(0.2f);	
			if(!gauge.isActiveAndEnabled) break;

			++current;
		}
	}

	protected override void OnFocusImpl(bool focus, object triggerObj) {
	}
}

/// <summary>
/// Seed for the popup. The ship is optional and defaults to null; SetContents reads it only in the
/// confirm paths.
/// </summary>
public class TradeShipPopupData
{
	public MsgPortalSpot spot;
	public MsgPortalTrade trade;
	public int openType;
	public bool isTrading;
	public MsgPortalTradeShip ship;

	public TradeShipPopupData(MsgPortalSpot spot,MsgPortalTrade trade, int openType, bool isTrading,MsgPortalTradeShip ship = null)
	{
		this.spot = spot;
		this.trade = trade;
		this.isTrading = isTrading;
		this.openType = openType;
		this.ship = ship;
	}

}
