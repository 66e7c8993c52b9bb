/*
 * Grid cell that shows either its on or its off texture from a boolean value. Its value must be a
 * boxed bool, or the cast throws.
 */
using UnityEngine;

public class BattleHeroTurnCell : valvanor.ngui.UIGridCell {
    public UITexture on;
    public UITexture off;
    
    protected override void InitCell(object val) {
        bool isOn = (bool)val;
        on.enabled = isOn;
        off.enabled = !isOn;
    }
    public void SetWidth(int width) {
        on.width = width;
        off.width = width;
    }
}
