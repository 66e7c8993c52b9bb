/// <summary>
/// Holds a cell's icon selector number, plus the package popup and area id that some icons need.
/// </summary>
public class LeftIconGridCellData {
	public int activeObjNumber;						// event number
	public MsgPackPopup popup;
	public string area_id;
	
	public LeftIconGridCellData(int number, MsgPackPopup popup = null, string area_id = null){
		this.activeObjNumber = number;
		this.popup = popup;     
		this.area_id = area_id; 
	}
	
}
