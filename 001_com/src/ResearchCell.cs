/*
 * Grid cell for one research that shows its next level or Max, its name, icon and a VIP-dependent
 * frame and pressed colour, plus a progress bar that appears only when a task exists for the
 * research. Clicking the cell marks it selected and passes its research to the containing
 * ResearchTab.
 */
using UnityEngine;
using UnityEngine.UI;
using com.evlalix.network;

public class ResearchCell : valvanor.ngui.UIGridCell {
	public valvanor.ngui.TexLoader icon;
	public UILabel level;
	public UILabel researchName;
	public UIButton button;

	public TimerBar devProgress;
	public valvanor.scene.ObjSwitch frameSwitch;
	private MsgResearch data;

	protected override void InitCell(object val) {
		data = val as MsgResearch;
		// The level shown is the one the research would reach, one above the current Level, unless
		// Is_max is set.
		int lv = data.Level+1;
		level.SetText(string.Format("{0} {1}", Message.Get("LEVEL"), data.Is_max ? "Max" : lv.ToString()));
		researchName.SetText(data.Name);
		devProgress.Init(LocalTime.GetTimer(this.data));
		icon.SetResearchIcon(data);
		// Every cell joins toggle group 12, so selecting one cell deselects the others in that
		// group.
		this.toggle.group = 12;
		this.button.SetCallback(OnSelectCell);

		this.frameSwitch.Set(data.Need_vip_level > 0);
		if (data.Need_vip_level > 0)
        {
            this.button.pressed = new Color(0x26 / 255f, 0x05 / 255f, 0x31 / 255f);
        }
		else
        {
            this.button.pressed = new Color(0x17 / 255f, 0x2A / 255f, 0x11 / 255f);
        }
        // The bar stays hidden until the asynchronous task lookup finds a task for this research,
        // and it is then re-initialised with that task's timer.
        this.devProgress.gameObject.SetActive(false);
		Net.Instance.GetTasks((taskMap) => {
			var t = taskMap.Get(MsgEx.GetTaskType(this.data), this.data._id);
			if (t != null) {
				this.devProgress.gameObject.SetActive(true);
				this.devProgress.Init(LocalTime.GetTaskTimer(t));
			}
		});
	}

	private void OnSelectCell() {
		SetSelected(true);
		this.GetContainer<ResearchTab>().OnSelectCell(this.data);
	}
}
