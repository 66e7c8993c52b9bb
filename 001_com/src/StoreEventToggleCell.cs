/*
 * Grid cell for a banner toggle. Clicking sets its toggle on and passes its data to that data's
 * callback.
 */
using UnityEngine;
using valvanor.ngui;

public class StoreEventToggleCell : UIGridCell
{
    public UIButton btn;
    public StoreEventToggleCellData cell_data;
    protected override void InitCell(object val)
    {
        cell_data = val as StoreEventToggleCellData;
        btn.SetCallback(OnBtn, false);
    }

    public void OnBtn()
    {
        if(toggle != null)
        {
            toggle.Set(true);
        }

        ActionEx.Call(cell_data.callback, cell_data);
    }
}
