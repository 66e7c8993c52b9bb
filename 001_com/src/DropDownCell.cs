/*
 * A grid cell that shows the title of its DropDownCellData; pressing its button marks the cell
 * selected and passes that data to the enclosing DropDown.
 */
using valvanor.ngui;
using UnityEngine;

public class DropDownCell : UIGridCell {
  public UILabel label;
  public UIButton button;

  DropDownCellData data;
  protected override void InitCell(object val) {
    data = val as DropDownCellData;
    label.SetText(data.title);
    button.SetCallback(OnSelectItem, false);
  }

  void OnSelectItem() {
    SetSelected(true);
    GetContainer<DropDown>().OnSelectItem(data);
  }
}
