/*
 * Fills a grid with one button per object in objs, each labelled with the object's name.
 */
using UnityEngine;
using valvanor.ngui;
public class PerfButtonCell : UIGridCell {
  public UIButton button;
  public UILabel label;
  protected override void InitCell(object val) {
    GameObject obj = val as GameObject;
    label.SetText(obj.name);
    button.SetCallback(GetContainer<PerfTestSwitch>().OnButton, this);
  }
}

public class PerfTestSwitch : MonoBehaviour {
  public GameObject[] objs;
  public UIGridLayout grid;

  void Start() {
    grid.SetModel(this, objs);
  }

  public void OnButton(PerfButtonCell cell) {
    foreach(GameObject obj in objs) {
      // Each press compares the object the cell was built from against each entry of objs and
      // flips the active state of every match.
      if(cell.GetCellData() == obj)
        obj.SetActive(!obj.activeSelf);
    }
  }
}
