/*
 * Places a second grid of blank cells just below the rows of a main grid, so that one extra blank
 * row follows the real content.
 */
using UnityEngine;
using System.Collections.Generic;

public class EmptyScrollGrid : MonoBehaviour {

	public valvanor.ngui.UIGridLayout main_grid;
	public valvanor.ngui.UIGridLayout empty_grid;

	public void SetGrid(int gridMax, int col){
        Vector3 pos = empty_grid.transform.localPosition;
		// Integer division counts full rows, and one more row is added. For example, gridMax 7 and
		// col 3 give 7/3+1 = 3 rows, so the blank grid sits three cell heights below the main
		// grid. A col of 0 throws.
		float posY = main_grid.transform.localPosition.y - ((gridMax / col + 1) * main_grid.cellSize.y);
        empty_grid.transform.localPosition = new Vector3(pos.x, posY);

		List<EmptyCell> emptyList = new List<EmptyCell> ();
		for(int i = 0; i < col; i++){
			emptyList.Add(new EmptyCell());
		}

		empty_grid.SetModel (this, emptyList);
	}
}
