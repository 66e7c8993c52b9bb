/*
 * Fills one ranking row from a MsgColosseumRanker: lead hero, level and name, win count and rank,
 * with an arrow on the current lord's own row.
 */
using UnityEngine;
using com.evlalix.network;

public class ColoRankerCell : valvanor.ngui.UIGridCell
{
	public HeroThumbnail thumb;
	public UILabel lordInfo;
	public UILabel winCnt;
	public UILabel ranking;

	public valvanor.scene.ObjSwitch rankSwitch;
	public GameObject arrowObj;


	protected override void InitCell (object val)
	{
		var dat = val as MsgColosseumRanker;

		thumb.SetLeadHero(dat.Member.Head_hero);

		winCnt.SetText(dat.Win_count.ToString());

		lordInfo.SetText(string.Format("Lv.{0} {1}", dat.Member.Level, dat.Member.Name));
		arrowObj.SetActiveEx(Net.Instance.GetLord().Id.Equals(dat.Member.Id));

		// Ranks 1 to 3 use their own switch states; any other rank shows its number in the ranking
		// label under the "else" state.
		if (dat.Member.Rank == 1)
		{
			rankSwitch.Set("1");
		}
		else if (dat.Member.Rank == 2)
		{
			rankSwitch.Set("2");
		}
		else if (dat.Member.Rank == 3)
		{
			rankSwitch.Set("3");
		}
		else
		{
			ranking.SetText(dat.Member.Rank.ToString());
			rankSwitch.Set("else");
		}		
	}

}
