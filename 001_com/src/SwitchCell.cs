/*
 * Grid cell that passes its value straight to the switch's Set.
 */
using UnityEngine;
using valvanor.ngui;

public class SwitchCell: UIGridCell
{
    public valvanor.scene.ObjSwitch onOff;

    protected override void InitCell(System.Object val) {
        onOff.Set(val);
    }
}
