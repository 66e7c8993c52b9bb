/*
 * Turns a legion's rank into a grade from 0 to 5 and applies it to four background texture
 * setters. Rank 1 gives 0, 2–10 give 1, 11–100 give 2, 101–1000 give 3 and 1001–10000 give 4. Rank
 * 57 gives 2. Zero, negative ranks and ranks above 10000 fall to 5.
 */
using UnityEngine;

public class LegionGradeFrame : MonoBehaviour {
	public UISprite titleBarL;
	public UISprite titleBarR;
	public valvanor.ngui.TexSetter bg1;
	public valvanor.ngui.TexSetter bg2;
	public valvanor.ngui.TexSetter bg3;
	public valvanor.ngui.TexSetter bg4;

	public void SetLegion(MsgLegion legion) {
		int grade = 5;
		if(legion.Rank == 1) {
			grade = 0;
		} else if((legion.Rank >= 2) && (legion.Rank <= 10)) {
			grade = 1;
		} else if ((legion.Rank >= 11) && (legion.Rank <= 100)) {
			grade = 2;
		} else if ((legion.Rank >= 101) && (legion.Rank <= 1000)) {
			grade = 3;
		} else if ((legion.Rank >= 1001) && (legion.Rank <= 10000)) {
			grade = 4;
		} else { 
			grade = 5;
		}

		bg1.SetTexture(grade);
		bg2.SetTexture(grade);
		bg3.SetTexture(grade);
		bg4.SetTexture(grade);

	}
}
