/*
 * Grid cell that turns its switch on or off from StarCellData.val, and shows the star sprite for
 * setNo 0 and the notorious icon for any other value.
 */
using UnityEngine;
using valvanor.ngui;

public class StarCell : UIGridCell
{
    public UISprite sprite;
    public valvanor.scene.ObjSwitch onOff;

    protected override void InitCell(System.Object seed) {
        StarCellData d = seed as StarCellData;
        if (onOff != null) {
            onOff.Set(d.val);
        }
        if (sprite != null) {
            sprite.spriteName = d.setNo == 0 ? "icon_star_on" : "icon_notorious";
        }
    }
}

public class StarCellData
{
    public bool val;
    public int setNo;
}
