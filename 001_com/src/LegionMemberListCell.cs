/*
 * Fills one row of a legion member list and wires its buttons. InitCell unwraps the member, then
 * fills the labels, medals, donation and grade icon, and tints the viewing lord's own name green.
 * The admin button shows only when the viewer is the leader and the row's member is not. It opens
 * LegionAdminPopup with the same data object. SetView writes the sort type into that shared data
 * object, so InitCell must run before it.
 */
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;
using valvanor.type;
using com.evlalix.network;

public class LegionMemberListCell : UIGridCell
{
	public UIButton button;
	public UIButton btn_admin;
	public HeroThumbnail thumbnail;
	public UILabel lordName;
	public UILabel raidMedal;
	public UILabel pvpMedal;
	public UILabel totalMedal;
	public UILabel bounty;
	public UILabel memberIndex;
	public UILabel labelDonate;
	public UISprite gradeIcon;
	private MsgLegionMemberData member_data;
	private MsgLegionMember member;
	public HeroMightView might_view;

	public UILabel labelTime;

	public ObjSwitch viewType;

	protected override void InitCell(object val)
	{
		member_data = val as MsgLegionMemberData;
		// Opponent-legion entries arrive as MsgOppLegionMember and are unwrapped to their
		// Legion_member, so the rest of the method reads a MsgLegionMember either way.
		member = (member_data.member is MsgLegionMember) ? member_data.member as MsgLegionMember : (member_data.member as MsgOppLegionMember).Legion_member;

		thumbnail.SetLeadHero(member.Head_hero);
		lordName.SetText("[{0}]{1}{2} {3}[-]",
			(Net.Instance.GetLord().Id == member.Id ? "00ff00" : "ffffff"),
			Message.Get("LEVEL"),
			member.Level,
			member.Name
		);
		raidMedal.SetPlainNumber(member.Medal_raid);
		pvpMedal.SetPlainNumber(member.Medal_pvp);
		// The total is the sum of the PvP and raid medals. For example, 30 PvP and 12 raid show
		// 42.
		totalMedal.SetPlainNumber(member.Medal_pvp + member.Medal_raid);
		bounty.SetPlainNumber(member.Villains_fame);
		labelDonate.SetPlainNumber(member_data.donate);
		// row is zero-based, so the first row shows 1.
		memberIndex.SetPlainNumber(row + 1);
		might_view.SetMight(member.Might);
		gradeIcon.SetLegionGradeIcon(member.Is_leader, member_data.is_vice_leader, member_data.donate);

		button.SetCallback(OnSelectGuild);

		var my = Net.Instance.GetLord();

		if (my.Is_leader)
		{
			if (member.Is_leader)
			{
				btn_admin.gameObject.SetActiveEx(false);
			}
			else
			{
				btn_admin.gameObject.SetActiveEx(true);
				btn_admin.SetCallback(MemberAdmin);
			}
		}
		else
		{
			btn_admin.gameObject.SetActiveEx(false);
		}

		labelTime.SetTimePassedReadable(member.Last_login_ago);

		if (viewType != null && member_data.sort_type != null)
		{
			viewType.Set(member_data.sort_type.ToString());
		}
	}

	public void SetView(GuildMemberSortType sort_type)
	{
		member_data.sort_type = sort_type;
		if (viewType != null && member_data.sort_type != null)
		{
			viewType.Set(member_data.sort_type.ToString());
		}
	}

	private void OnSelectGuild()
	{
		FriendInfoPopup.Open(member, FriendInfoPopup.INVITE_PROFILE.NONE);
	}

	private void MemberAdmin()
	{
		LegionAdminPopup.Open(member_data, delegate(LegionAdminPopup p)
		{
		});
	}

	[NoObfuscate]
	void OnClick()
	{
	}
}
