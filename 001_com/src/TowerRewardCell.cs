/*
 * A grid cell whose InitCell ignores its value and changes nothing.
 */
using valvanor.ngui;
using UnityEngine;

public class TowerRewardCell : UIGridCell
{
	protected override void InitCell (object val)
	{
	}
}
