/*
 * Draws one consumable item in a grid from a MsgItem and, when tapped, checks the cell's toggle
 * and reports the cell to its ConsumeItemTab.
 */
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

public class ConsumeItemCell : UIGridCell {
    public TexLoader cellIcon;
    public GameObject obj_new;
    public UILabel labelNum;
    public MsgItem data;
    protected override void InitCell(object val) {
        data = val as MsgItem;
        // set images
        TexLoaderEx.SetConsumeIcon(cellIcon, data);
        // set number
        UILabelEx.SetText(labelNum, "x{0}", data.Count);
        UIButtonEx.SetCallback(GetComponent<UIButton>(), OnSelected, false);
        if(obj_new!=null)
            GameObjectEx.SetActiveEx(obj_new,data.Is_new);
    }

    private void OnSelected() {
        toggle.value = true;
        GetContainer<ConsumeItemTab>().OnItemSelected(this);
    }

    public void RefreshCount(MsgItem data) 
	{
        this.data = data;
        // The new flag is cleared on the passed item itself, so the marker is hidden after any
        // count refresh.
        data.Is_new = false;
        UILabelEx.SetText(labelNum, "x{0}", data.Count);
        GameObjectEx.SetActiveEx(obj_new,data.Is_new);
    }
}
