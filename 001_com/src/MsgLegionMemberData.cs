/// <summary>
/// Row data for the legion member cells: a MsgLegionMember or MsgOppLegionMember, plus a
/// vice-leader flag, donation and a sort type that SetView may change.
/// </summary>
public class MsgLegionMemberData
{
	public object member;
	public bool is_vice_leader;
	public int donate; // 기여도
	public GuildMemberSortType sort_type;

	public MsgLegionMemberData(object member, bool is_vice_leader, GuildMemberSortType sort_type, int donate)
	{
		this.member = member;
		this.is_vice_leader = is_vice_leader;
		this.sort_type = sort_type;
		this.donate = donate;
	}
}
