/*
 * Labels a button with an area's name, and on press opens AreaInfoPopup with the response and area
 * last passed to Set.
 */
using UnityEngine;

public class AreaInfoView : MonoBehaviour
{
	public UILabel labelName;
	public UIButton btn;
	private MsgLandAreaResponse res;
	private MsgAreaSimple area;

	void Start()
	{
		btn.SetCallback(OnInfo);
	}

	public void Set(MsgLandAreaResponse res, MsgAreaSimple area)
	{
		this.res = res;
		this.area = area;
		labelName.SetText(area.Name);
	}

	void OnInfo()
	{
		AreaInfoPopup.Open(new AreaInfoPopupData(res, area));
	}
}
