/*
 * Grid cell for one player applying to join the legion. It shows the head hero, level, name, medal
 * counts and time since last login, and passes accept and decline taps to the enclosing
 * LegionWaitingTab.
 */
using UnityEngine;
using valvanor.ngui;

public class LegionWaitingCell : UIGridCell {
	public HeroThumbnail	thumb;

	public UIButton 	accept;
	public UIButton		decline;

	public UILabel		pvp;
	public UILabel		raid;
	public UILabel		total;

	public UILabel 	name;
	public UILabel 	labelTime;
    public UIButton btnCell;

	internal MsgLegionMember member;

	protected override void InitCell(object val) {
		member = val as MsgLegionMember;

		thumb.SetThumbnail(member.Head_hero.Card_id, member.Head_hero.Grade, 0);

		name.SetText("Lv.{0} {1}", member.Level, member.Name);
		pvp.SetText(member.Medal_pvp.ToString());
		raid.SetText(member.Medal_raid.ToString());
		// The total is the sum of both medal counts, so 12 PvP and 5 raid show 17.
		total.SetText( (member.Medal_pvp + member.Medal_raid).ToString() );

		accept.SetCallback(OnAccept);
		decline.SetCallback(OnDecline);
        btnCell.SetCallback(OnInfo);

        // The readable time is written first and then read back from the label and wrapped in
        // parentheses after a message prefix, so this order is required.
        labelTime.SetTimePassedReadable(member.Last_login_ago);
        labelTime.SetText("({0} {1})", Message.Get("3345"), labelTime.text);
	}

	private void OnAccept() {
		GetContainer<LegionWaitingTab>().OnAccept(this);
	}

	private void OnDecline() {
		GetContainer<LegionWaitingTab>().OnDecline(this);
	}

	private void OnInfo() {
        FriendInfoPopup.Open(member, FriendInfoPopup.INVITE_PROFILE.NONE);
    }
}
