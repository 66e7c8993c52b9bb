/*
 * Lists envoy exchanges in a mail tab. MailEnvoyTab fetches the exchange list and then the
 * follower list. It wraps each exchange, together with the shared follower response, into
 * MailEnvoyCellData for the grid. Each MailEnvoyCell renders and claims one envoy. The tab's new
 * mark follows the alert's Has_new_exchange flag, and closing the tab clears that flag and
 * broadcasts "alert".
 */
using UnityEngine;
using System;
using com.evlalix.network;
public class MailEnvoyCell : valvanor.ngui.UILazyGridCell
{
	public UIButton button;
	public UILabel title;
	public UILabel subTitle;
	public UILabel reward;
	public UILabel desc;
	public valvanor.ngui.TexLoader rwdTex;
	private MsgExchange envoy;
	private MailEnvoyCellData data;

	protected override void InitData(object val) {
		data = val as MailEnvoyCellData;
	}

	protected override void InitCell() {
		envoy = data.envoy;

		title.SetText(envoy.Title);

		GameEx.SetTimeLeftReadable(desc, envoy.Expires_in);

		MsgFriendSetting friendSetting = Net.Instance.GetSetting().Friend_setting;
		int pointGain = envoy.Can_send && data.friends.Exchange_count > 0 ? envoy.Lp_amount : envoy.Lp_amount;
		// Can_send chooses between messages 1058 and 1059; an amount of zero or below shows
		// message 6080 instead.
		if(pointGain > 0) {
			reward.SetText(envoy.Can_send ? Message.Get("1058", pointGain) : Message.Get("1059", pointGain));
		}
		else {
			reward.SetMessage("6080");
		}
		rwdTex.SetRewardIcon(envoy.Reward);
		button.SetButtonActive(true, true);
		button.SetCallback(OnEnvoy);
	}

	/// <summary>
	/// The result popup appears only when points were gained, but the button is disabled after any
	/// successful response.
	/// </summary>
	private void OnEnvoy() {
		Net.Instance.ReceiveEnvoy(envoy.Id, res=> {
			if(res.Lp_gain > 0) {
				string body = Message.Get(envoy.Can_send ? "FRIEND_SEND_POINT_RE" : "FRIEND_RECEIVE_POINT");
				// The body is the chosen message followed by the gain and the POINT_GET label; for
				// example, a gain of 5 appends "5 " and that label.
				body += string.Format("{0} {1}", res.Lp_gain, Message.Get("POINT_GET"));
				TitleMessagePopup.OpenTitleMessagePopup(null, body, null);
			}
			button.SetButtonActive (false, true);
		});
	}
}

public class MailEnvoyCellData {
	public readonly MsgFriendFollowerlistResponse friends;
	public readonly MsgExchange envoy;
	public MailEnvoyCellData(MsgExchange e, MsgFriendFollowerlistResponse friends) {
		this.envoy = e;
		this.friends = friends;
	}
}

public class MailEnvoyTab : UITab {
	public valvanor.ngui.UIGridLayout grid;
	public valvanor.scene.ObjSwitch objSwitch;
	public UIButton receiveAllButton;
	private MsgFriendExchangelistResponse envoy;

	private MsgFriendFollowerlistResponse friends;

	protected override void Init() {
		receiveAllButton.SetCallback(OnReceiveAll);
		RegisterEvent("envoy.changed", Refresh);
	}

	/// <summary>
	/// Syncs the mark at once, then keeps listening; OnDisable removes the listener while the tab
	/// is inactive.
	/// </summary>
	void OnEnable() {
		OnAlert ();
		EventComponent.RegisterListener ("alert", OnAlert);
	}

	void OnDisable() {
		EventComponent.DeregisterListener ("alert", OnAlert);
	}

	protected override void GetContents(object seed, Action callback) {
		// The follower request starts only after the envoys arrive, so callback fires after both
		// responses are stored.
		Net.Instance.GetEnvoys((r)=>{
			envoy = r;
			Net.Instance.GetFollowerList(QUARIZAEx.GetSocialType(), null, (list)=>{
				friends = list;
				callback();
			});
		});
	}

	protected override void SetContents() {
		objSwitch.Set(envoy.Exchanges.IsNotEmpty());
		grid.SetModel(this, envoy.Exchanges.ConvertAll<MailEnvoyCellData>((e)=>{
			return new MailEnvoyCellData(e, friends);
		}));
		receiveAllButton.gameObject.SetActiveEx(envoy.Exchanges.IsNotEmpty());
	}

	/// <summary>
	/// The flag is cleared and "alert" is sent only when it was set, so repeated closes broadcast
	/// nothing.
	/// </summary>
	private void MarkAsRead() {
		SetNewMark(false);
		MsgAuthAlertResponse alert = Net.Instance.GetAlert();
		if(alert != null) {
			if(alert.Alert.Has_new_exchange) {
				alert.Alert.Has_new_exchange = false;
				EventComponent.SendEvent("alert");
			}
		}
	}

	protected override void PreOpen() {
	}

	protected override void PostClose() {
		MarkAsRead();
	}

	void OnAlert() {
		SetNewMark (Net.Instance.GetAlert().Alert.Has_new_exchange);
	}


	/// <summary>
	/// On success the grid is emptied and the empty view shown locally, with no refetch of the
	/// list.
	/// </summary>
	void OnReceiveAll() {
		Net.Instance.ReceiveAllEnvoy((res)=>{
			grid.Clear();
			objSwitch.Set(false);
			TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("3362"), null);
		});
	}
}
