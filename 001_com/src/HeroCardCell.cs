/*
 * Shows a hero thumbnail for a card id, taking the grade from the id's first three characters.
 */
using UnityEngine;
using valvanor.ngui;

public class HeroCardCell : UIGridCell {

	public HeroThumbnail thumb;
	
	protected override void InitCell (object val)
	{
		string card_id = (string)val;
		string gradeStr = card_id.Substring (0, 3);
		thumb.SetThumbnail (card_id, (string)HeroGrade.ParseEx(gradeStr));
	}
}
