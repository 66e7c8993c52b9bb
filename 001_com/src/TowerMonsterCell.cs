/*
 * Shows a hero thumbnail for a string id; the value false marks a closed slot, and then nothing is
 * shown.
 */
using UnityEngine;
using valvanor.ngui;

public class TowerMonsterCell : UIGridCell
{
	public HeroThumbnail thumbnail;

	protected override void InitCell (object val)
	{
		if (val.Equals (false)) {
			// not open
		} else {
			string heroId = (string)val;
			string heroGrade = HeroGrade.ParseEx(heroId);
			thumbnail.SetThumbnail (heroId, heroGrade);
		}

	}

}
