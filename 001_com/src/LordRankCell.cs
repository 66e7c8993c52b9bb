/*
 * Shows one lord ranking row from a MsgLegionMember: rank, name, lead hero, and a medal total of
 * PvP plus raid medals. Its button calls ShowDetail.
 */
using valvanor.ngui;

public partial class LordRankCell : UIGridCell
{
	public UILabel rank;
	public HeroThumbnail thumbnail;
	public UILabel lordName;
	public UILabel medalCount;
	public UIButton button;
	private MsgLegionMember lord;

	protected override void InitCell(object val) {
		lord = val as MsgLegionMember;
		rank.SetText(lord.Rank.ToString());
		lordName.SetText(lord.Name);
		medalCount.SetPlainNumber(lord.Medal_pvp + lord.Medal_raid);
		thumbnail.SetLeadHero(lord.Head_hero);
		button.SetCallback(ShowDetail);
	}
}
