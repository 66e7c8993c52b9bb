/*
 * Grid cell for one tactic. It loads its icon from a URL template and shows how many the lord
 * owns. When tapped, it marks itself selected and reports to its TacticsItemView container.
 */
using UnityEngine;


public class TacticItemCell : valvanor.ngui.UIGridCell {
	private const string URL = "${CDN}/Legionz/Res/TacticsIcon/{0}.png";
	public UIButton button;
	public valvanor.ngui.TexLoader icon;
	public UILabel count;
	
	private MsgTactic data;
		
	protected override void InitCell(object val) {
		data = val as MsgTactic;
		
		// The tactic type fills the {0} slot of URL, naming the icon file.
		icon.Load(URL, data.Type_tactic);
		MsgLord lord = com.evlalix.network.Net.Instance.GetLord();
		count.SetPlainNumber(lord.GetTacticCount(data.Type_tactic));
		button.SetCallback(OnItemSelected);
	}
    public MsgTactic GetData() {
        return data;
    }
	public MsgTactic GetTactic()
	{
		return data;
	}
	
	private void OnItemSelected() {
		SetSelected(true);
		GetContainer<TacticsItemView>().OnSelectItem(this);
	}
}
