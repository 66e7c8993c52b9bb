/*
 * Draws a grade as animated stars: SetGradeVillain empties the grid, adds one animated record per
 * star, then repositions and refreshes the grid so the cells lay out at once.
 */
using UnityEngine;
using System.Collections.Generic;
using valvanor.ngui;

public class HeroGradeViewAni : MonoBehaviour {
	public const bool SHOW_ALL = false;
	public UIGridLayout grid;
	public void SetGrade(HeroGrade grade){
		SetGradeVillain(grade.grade, 0);
	}
	
	public void SetGrade(string grade){
		SetGradeVillain(HeroGrade.ParseEx(grade).grade, 0);		
	}
	
	public void SetGradeVillain(int grade, int villain_grade, bool aniplay = true){
		int current = grade;
		int setNo = 0;
		// A villain grade of 5 or less leaves the hero grade unchanged, while one above 5 shows
		// five set-1 stars.
		if(villain_grade > 5) {
			setNo = 1;
			current = 5;
		}

		grid.Clear();
		
		var list = new List<StarAniCellData>();
		for(int i=0;i<current;++i){
			list.Add(new StarAniCellData(true, i, setNo, aniplay));
		}
		grid.SetModel<StarAniCellData>(this, list);
		
		NGUIUtil.RepositionNow(grid.transform);
		grid.RefreshContents();
	}
	
	public void Clear() {
		SetGradeVillain(0,0);
	}
}
