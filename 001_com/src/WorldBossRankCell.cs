/*
 * Grid cell for one ranker. It shows the rank, lord name, legion id, ranking value and lead hero
 * thumbnail; all of these except the value come from the ranker's legion member.
 */
using UnityEngine;
using valvanor.ngui;

public class WorldBossRankCell : UIGridCell {
	public UILabel rank;
	public HeroThumbnail thumbnail;
	public UILabel lordName;
	public UILabel legionName;
	public UILabel value;

	private MsgWorldBossRanker ranker;

	protected override void InitCell(object val) {
		ranker = val as MsgWorldBossRanker;
		rank.SetText(ranker.Legion_member.Rank.ToString());
		lordName.SetText(ranker.Legion_member.Name);
		legionName.SetText(ranker.Legion_member.Legion_id);
		value.SetPlainNumber(ranker.Value);

        thumbnail.SetLeadHero(ranker.Legion_member.Head_hero);
	}
}
