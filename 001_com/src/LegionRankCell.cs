/*
 * Shows one legion ranking row. Ranks 1 to 3 get a sprite and a background from the two parallel
 * arrays, and other ranks get a plain number. The emblem, the name with member count, the leader
 * and the medal count follow.
 */
using valvanor.ngui;

public class LegionRankCell : UIGridCell
{
	public UISprite rankSprite;
	public UILabel rankLabel;
	public UISprite rankBg;
	public LegionEmblem emblem;
	public UILabel legionName;
	public UILabel headLordName;
	public UILabel medalCount;

	private static readonly string[] RANK_NUM = new string[] { "icon_rank_1", "icon_rank_2", "icon_rank_3" };
	private static readonly string[] RANK_BG = new string[] { "icon_rank_gold", "icon_rank_silver", "bronze" };

	protected override void InitCell(object val)
	{
		MsgLegion legion = val as MsgLegion;
		// Ranks are 1-based, so rank 2 picks index 1: icon_rank_2 on icon_rank_silver.
		if (legion.Rank <= RANK_NUM.Length)
		{
			rankLabel.enabled = false;
			rankSprite.enabled = true;
			rankBg.enabled = true;
			rankSprite.spriteName = RANK_NUM[legion.Rank - 1];
			rankBg.spriteName = RANK_BG[legion.Rank - 1];
		}
		else
		{
			rankLabel.enabled = true;
			rankSprite.enabled = false;
			rankBg.enabled = false;
			rankLabel.SetPlainNumber(legion.Rank);
		}

		emblem.SetEmblem(legion);
		legionName.SetText("{0}({1}{2})", legion.Name, legion.Member_count, Message.Get("PERSON"));
		headLordName.SetText(legion.Leader_name);
		medalCount.SetPlainNumber(legion.Medal_count);
	}
}
