/*
 * Fills one row of a legion member popup list from a MsgLegionMemberData, like
 * LegionMemberListCell but without the raid and PvP breakdown or the admin button. It adds win,
 * lose and defence counts, each formatted through a Message.Get key. The viewing lord's own name
 * is tinted green, and tapping the row opens that member's profile in FriendInfoPopup.
 */
using valvanor.ngui;
using valvanor.type;
using com.evlalix.network;

public class LegionMemberListPopupCell : UIGridCell
{
	public UIButton button;
	public HeroThumbnail thumbnail;
	public UILabel lordName;
	public UILabel totalMedal;
	public UILabel bounty;
	public UILabel memberIndex;
	public UILabel labelDonate;
	public UILabel labelWin;
	public UILabel labelLose;
	public UILabel labelDefend;
	public UISprite gradeIcon;
	private MsgLegionMemberData member_data;
	private MsgLegionMember member;
	public HeroMightView might_view;

	protected override void InitCell(object val)
	{
		member_data = val as MsgLegionMemberData;
		// Takes a MsgLegionMember directly, or unwraps the one inside a MsgOppLegionMember.
		member = (member_data.member is MsgLegionMember) ? member_data.member as MsgLegionMember : (member_data.member as MsgOppLegionMember).Legion_member;

		thumbnail.SetLeadHero(member.Head_hero);
		lordName.SetText("[{0}]{1}{2} {3}[-]",
			(Net.Instance.GetLord().Id == member.Id ? "00ff00" : "ffffff"),
			Message.Get("LEVEL"),
			member.Level,
			member.Name
		);
		totalMedal.SetPlainNumber(member.Medal_pvp + member.Medal_raid);
		bounty.SetPlainNumber(member.Villains_fame);
		labelDonate.SetPlainNumber(member_data.donate);
		// row is zero-based, so 1 is added for the shown index.
		memberIndex.SetPlainNumber(row + 1);
		might_view.SetMight(member.Might);
		gradeIcon.SetLegionGradeIcon(member.Is_leader, member_data.is_vice_leader, member_data.donate);

		button.SetCallback(OnSelectGuild);

		var my = Net.Instance.GetLord();

		labelWin.SetText(Message.Get("6115",member.Win_count));
		labelLose.SetText(Message.Get("6116",member.Lose_count));
		labelDefend.SetText(Message.Get("6117",member.Defence_count));
	}
	
	private void OnSelectGuild()
	{
		FriendInfoPopup.Open(member, FriendInfoPopup.INVITE_PROFILE.NONE);
	}

	[NoObfuscate]
	void OnClick()
	{
	}
}
