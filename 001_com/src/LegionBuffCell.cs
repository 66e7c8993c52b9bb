/*
 * Grid cell for one legion buff: InitCell reads Expires_in into a TimerData and either grays the
 * icon and hides the timer when it is over or null, or runs the timer bar until OnUseEnd switches
 * the cell to the same inactive look. is_active then decides which popup a tap opens.
 */
using UnityEngine;
using com.evlalix.network;
using valvanor.ngui;

public class LegionBuffCell : UIGridCell {
	public TexLoader tex;
	public UIButton btn;
    public TimerBar timebar;
    internal MsgLegionBuff buff;

	/** 버프 사용중 여부 */
	private bool is_active;
	
	public void Awake() {
		btn.SetCallback(OnSkillInfo, false);
	}
	
	protected override void InitCell(object val) {
		MsgLegion legion = Net.Instance.GetMyLegion();
        buff = val as MsgLegionBuff;

		tex.SetLegionSkillIcon(buff.Id);
		TimerData time = new TimerData(buff.Expires_in);
		if(time.IsOverOrNull()) {
			timebar.gameObject.SetActiveEx(false);
			tex.Target.ToGrayscale();
			is_active = false;
		} else {
			timebar.gameObject.SetActiveEx(true);
			tex.Target.ToNormalColor();
			timebar.Init(new TimerData(buff.Expires_in));
			timebar.SetCompleteCallback(OnUseEnd);
			is_active = true;
		}
	}
	
	public void OnSkillInfo() {
		if(is_active) {
			LegionBuffPopup.Open(buff);
		} else {
			LegionSkillPopup.Open(0);
		}
	}
	
	private void OnUseEnd() {
		timebar.gameObject.SetActiveEx(false);
		tex.Target.ToGrayscale();
		is_active = false;
	}
}
