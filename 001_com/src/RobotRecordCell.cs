/*
 * A grid cell for one recording that shows its two-digit, 1-based position and asset name. Its
 * button closes all popups and adds a Robot with that table to a new persistent object.
 */
using UnityEngine;

public class RobotRecordCell : valvanor.ngui.UIGridCell {
	public UILabel id;
	public UILabel label;
	public UIButton button;
	private TextAsset record;
	 
	protected override void InitCell (object val)
	{
		record = val as TextAsset;
		id.SetText("{0:D2}", row + 1);
		label.SetText(record.name);
		button.SetCallback(PlayRecording, false);
	}

	private void PlayRecording() {
		PopupManager.CloseAll();
		var obj = new GameObject();
		DontDestroyOnLoad(obj);
		if (obj != null) {
			Robot r = obj.AddComponent<Robot>();
			r.tableAsset = record;
		}
	}
}
