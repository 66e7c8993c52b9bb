/*
 * Shows one gem cell: the gem's icon loaded by its id and its amount with digit grouping, e.g.
 * 12345 shows as "x12,345" in an English culture. A click turns the toggle on, then reports the
 * cell to the containing GemTab.
 */
using com.evlalix;
using UnityEngine;

public class GemCell : valvanor.ngui.UIGridCell
{
    public valvanor.ngui.TexLoader cellIcon;

    public UILabel itemCount;
    public MsgGem data;
    public GameObject obj_new;

    protected override void InitCell(object val)
    {
        this.data = val as MsgGem;

        TexLoaderEx.SetGemIcon(cellIcon, data.Id);
        itemCount.SetText("x{0:N0}", data.Amount);
        GetComponent<UIButton>().SetCallback(OnSelected);

        if (obj_new != null)
        {
            obj_new.SetActiveEx(data.Is_new);
        }
    }

    void OnSelected()
    {
        // The toggle is set before notifying so GemTab sees the cell as selected.
        toggle.value = true;
        GetContainer<GemTab>().OnItemSelected(this);
    }

    void OnUseButton()
    {
    }
}
