/*
 * Draws a grade as a row of star cells: every overload funnels into SetGrade(int, int), which
 * builds one cell record per star and passes the list to the grid.
 */
using UnityEngine;
using System.Collections.Generic;
using valvanor.ngui;

public class HeroGradeView : MonoBehaviour {
	public const bool SHOW_ALL = false;
	public UIGridLayout grid;
	public void SetGrade(HeroGrade grade){
		SetGrade(grade.grade, 0);
	}
	
	public void SetGrade(string grade){
		SetGrade(HeroGrade.ParseEx(grade).grade, 0);		
	}
	
	public void SetGradeVillain(string grade, int villain_grade){
		SetGrade(HeroGrade.ParseEx(grade).grade, villain_grade);		
	}
	
	public void SetGrade(int grade, int villain_grade = 0){
		int setNo = 0;
		// Villain grade 7 gives five set-1 stars, while villain grade 3 replaces the hero grade
		// and gives three set-0 stars.
		if(villain_grade > 5) {
			setNo = 1;
			grade = 5;
		} else if (villain_grade != 0){
			grade = villain_grade;
		}

		int total = grade;
		var list = new List<StarCellData>();
		for(int i=0;i<total;++i){
			StarCellData data = new StarCellData();
			data.val = i < grade;
			data.setNo = setNo;
			list.Add(data);
		}
		grid.SetModel<StarCellData>(this, list);
	}
	
	public void Clear() {
		SetGrade(0,0);
	}
}
