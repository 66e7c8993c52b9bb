/*
 * A DPServerPopup grid cell that shows a row number and an address name. Pressing the button
 * passes its DPAddress to the popup's Select.
 */
using UnityEngine;
using valvanor.ngui;
public class LoginServerCell : UIGridCell {
    public UILabel serverNo;
    public UILabel serverName;
    public UIButton button;
    private DPAddress addr;

    protected override void InitCell(object val) {
        addr = val as DPAddress;
        // row counts from zero, so the first cell is labelled with 1.
        GameEx.SetMessage(serverNo, "2965", new object[]{row + 1});
        serverName.SetText(addr.name);
        button.SetCallback(SelectServer, false);
    }

    private void SelectServer() {
        GetContainer<DPServerPopup>().Select(addr);
    }
}
