/*
 * Grid cell that displays nothing, used as a blank filler slot.
 */
using UnityEngine;
using UnityEngine;

public class EmptyCell : valvanor.ngui.UIGridCell {
	
	protected override void InitCell (object val) {
	}
}
