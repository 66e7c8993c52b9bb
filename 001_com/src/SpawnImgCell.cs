/*
 * Grid cell whose value, cast to string, sets fg's spawn icon.
 */
using UnityEngine;
using valvanor.ngui;

public class SpawnImgCell : UIGridCell
{
    public TexLoader fg;
    
    protected override void InitCell(object val) {
        fg.SetSpawnIcon((string)val);
    }
}
