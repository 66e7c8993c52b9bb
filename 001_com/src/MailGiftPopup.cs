/*
 * Shows gift deposits in a mail tab. MailGiftTab fetches the deposit list and gives the MsgDeposit
 * items straight to the grid. Each MailGiftCell confirms through NoticePopup, receives one gift
 * and then refreshes its containing tab. Receive-all contacts the server only when at least one
 * gift is not a RUNE reward. The Has_new_deposit alert flag drives the tab's new mark.
 */
using UnityEngine;
using System;
using com.evlalix.network;
public class MailGiftCell : valvanor.ngui.UILazyGridCell
{
	public valvanor.ngui.TexLoader icon;
	public UILabel title;
	public UILabel desc;
	public UILabel expire;
	public UIButton receiveButton;
	private MsgDeposit gift;

	protected override void InitData(object val) {
		gift = val as MsgDeposit;
	}

	protected override void InitCell() {
		icon.SetRewardIcon(gift.Reward);
		title.SetText(gift.Title);
		// PRISONER and CUSTOM_MAIL rewards show their name; other rewards add a count only when
		// Value exceeds 1, e.g. Value 3 gives "name x 3".
		string text = null;
		if (gift.Reward.Type_reward == "PRISONER") {
			text = string.Format("{0}: {1}", Message.Get("PRISONER"), gift.Reward.Name);
		} else if (gift.Reward.Type_reward == "CUSTOM_MAIL") {
			text = string.Format("{0}", gift.Reward.Name);
		} else if (gift.Reward.Value > 1) {
			text = string.Format("{0}: {1} x {2}", Message.Get("REWARD"), gift.Reward.Name, gift.Reward.Value);
		} else {
			text = string.Format("{0}: {1}", Message.Get("REWARD"), gift.Reward.Name);
		}
		desc.SetText(text);
		expire.SetText(Message.Get("TOEXPIRE") + " " + LocalTime.GetTimeLeftInHumanText(gift.Expires_in));
		receiveButton.SetCallback(OnReceive);
	}

	private void OnReceive() {
		NoticePopup.Open(new NoticePopupData(1f, false, gift.Title, Message.Get("RESULT_RECEIVE"), gift.Reward, gift.Desc), delegate(NoticePopup p)
		{
			// Only the confirm button sends the receive request; any other clicked button sends
			// nothing.
			if (p.GetClickedButton() == "confirm_btn")
			{
				Net.Instance.ReceiveGift(gift.Depo_id, delegate(MsgDepoboxReceiveResponse res2)
				{
					// Refreshing the containing tab reloads the list so the received gift
					// disappears.
					this.GetContainer<MailGiftTab>().Refresh();
				}, null);
			}
		});
	}
}

public class MailGiftCellData {
	public MsgQuest quest;
}

public class MailGiftTab : UITab {
	public valvanor.ngui.UIGridLayout grid;
	public valvanor.scene.ObjSwitch objSwitch;
	public UIButton receiveAllButton;
	private MsgDepoboxListResponse res;

	protected override void Init() {
		receiveAllButton.SetCallback(OnReceiveAll);
		RegisterEvent("alert", OnAlert);
		RegisterEvent("gift.changed", Refresh);
	}

	/// <summary>
	/// Recomputes the mark on enable; the "alert" event registered in Init keeps it current
	/// afterwards.
	/// </summary>
	void OnEnable() {
		OnAlert();
	}

	protected override void GetContents(object seed, Action callback) {
		Net.Instance.GetGiftList((r)=>{
			res = r;
			callback.Call();
		});
	}

	protected override void SetContents() {
		objSwitch.Set(res.Depos.IsNotEmpty());
		grid.SetModel(this, res.Depos);
		receiveAllButton.SetButtonActive(res.Depos.IsNotEmpty(), true);
	}

	private void MarkAsRead() {
		SetNewMark(false);
		MsgAuthAlertResponse alert = Net.Instance.GetAlert();
		if(alert != null) {
			if(alert.Alert.Has_new_deposit) {
				alert.Alert.Has_new_deposit = false;
				EventComponent.SendEvent("alert");
			}
		}
	}

	protected override void PreOpen() {
	}

	protected override void PostClose() {
		MarkAsRead();
	}

	/// <summary>
	/// Find returns the first non-RUNE deposit, and only whether one exists decides the branch. A
	/// list with only RUNE rewards, or an empty list, shows message 5476 instead.
	/// </summary>
	private void OnReceiveAll() {
		MsgDeposit notRuneGift = null;
		if(res.Depos.IsNotEmpty()) {
			notRuneGift = res.Depos.Find(cell=> {
					return cell.Reward.Type_reward != "RUNE";
			});
		}
		if(notRuneGift != null) {
			Net.Instance.ReceiveAllGift(p=> {
				// After receive-all, the enclosing scroll view, if there is one, is reset to its
				// start.
				UIScrollView scrollView = grid.GetComponentInParent<UIScrollView>();
				if(scrollView != null) {
					scrollView.ResetPosition();
				}
			});
		}
		else {
			TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("5476"), null);
		}
	}

	void OnAlert() {
		SetNewMark(Net.Instance.GetAlert().Alert.Has_new_deposit);
	}
}
