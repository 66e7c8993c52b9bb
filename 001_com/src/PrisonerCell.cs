/*
 * Shows one prison slot in the PrisonTab grid. A real prisoner gets an enabled button, thumbnail,
 * grade, box and name, while an entry without a Hero is disabled and blanked. A persuasion timer
 * appears only once the task map confirms a running task for the persuader. The first click
 * selects the prisoner in the tab, and a click on the already selected cell opens the hero detail
 * popup.
 */
using UnityEngine;
using com.evlalix.network;
using valvanor.ngui;
using valvanor.scene;

public class PrisonerCell : UIGridCell {
	public HeroThumbnail thumbnail;
	public UIButton button;
	public TimerBar timer;
	public GameObject box;
	public UILabel labelName;
	public HeroGradeView grade;
	
	private MsgPrisoner prisoner;
	protected override void InitCell (object val)
	{
		prisoner = val as MsgPrisoner;
		// All cells share toggle group 13, so only one cell stays selected at a time.
		toggle.group = 13;
		toggle.value = false;

		if(prisoner.Hero != null){
			button.SetCallback(OnSelectPrisoner,false);
			button.isEnabled = true;
			thumbnail.SetHero(prisoner.Hero);
			grade.SetGradeVillain(prisoner.Hero.Grade, prisoner.Hero.Villain_grade);
			box.SetActive(true);
			labelName.SetText(prisoner.Hero.Name);
			labelName.gameObject.SetActiveEx(true);
		} else {
			button.isEnabled = false;
			thumbnail.Clear();
			grade.Clear();
			box.SetActive(false);
			labelName.gameObject.SetActiveEx(false);
		}
		// persuading
		timer.SetActiveEx(false);
		if(prisoner.Persuading_hero_id.IsNotEmpty()) {
			Net.Instance.GetTasks(delegate(TaskMap taskMap) {
				var task = taskMap.GetHeroTask(prisoner.Persuading_hero_id);
				if(task != null) {
					timer.Init(task.GetTaskTimer());
					timer.gameObject.SetActive(true);
				} else {
					log.Error(this, "Persuader '{0}' exists but task missing. ", prisoner.Persuading_hero_id);
				}
			});
		}
	}
	void OnSelectPrisoner() {
		var prisonTab = GetContainer<PrisonTab>();
		// A click on the already selected cell opens details; otherwise the tab selects this
		// prisoner, and then the toggle is switched on.
		if (toggle.value) {
			prisonTab.main_box_ani.PlayEx("panel_hide", delegate(string anim) {prisonTab.PopupOff();});
			HeroDetailPopup.Open(prisoner.Hero, true, true, delegate(HeroDetailPopup popup) {
				prisonTab.main_box_ani.PlayEx("panel_show", delegate(string anim2) {prisonTab.PopupOn();});
			});
		} else {
			prisonTab.OnSelectPrisoner(this);
			toggle.value = true;
		}
	}
}
