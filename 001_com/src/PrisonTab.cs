/*
 * Drives the prison tab. GetContents caches the server's prison list in data, and SetContents
 * fills a grid with one cell per prisoner plus empty slots up to the capacity, then reselects a
 * prisoner. The selection is kept only as a hero id in prisonerId and resolved again through
 * GetPrisoner, so handlers always read the latest cached list. OnSelectPrisoner fills the detail
 * panel and asks the task map whether a persuasion is running. The buttons open the appease,
 * history, release and persuade flows, and persuasion outcomes are sent as analytics events.
 */
using UnityEngine;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;
using valvanor.scene;

[RequireComponent(typeof(ButtonHandler))]
public class PrisonTab : UITab
{
	const string INFO_BUTTON = "info_btn";
	const string KICKOFF_BUTTON="kick_btn";
	const string PERSUADE_BUTTON="persuade_btn";
	const string APPEASE_BUTTON="appease_btn";
	public UILabel title;
	public UIGridLayout prisonGrid;
	public UILabel heroName;
	public UILabel hostile;
	public UILabel goldReq;
	public UILabel intReq;
	public UILabel timeReq;
	public HeroTask heroTask;
	public ObjSwitch prisonerSwitch;
	public HeroSkeletonView skelHero;
	public UIPanel panelPrison;
	public UIProgressBar bar;
	public HeroGradeView grade;
	public Information tooltip;
	public TimerBar until_escape;
	public GameObject obj_until_escape;
	public Information escape_tooltip;
	private MsgPrisonListResponse data;
	private string prisonerId;
	public GameObject close_obj;
	public UIPanel panelMain;
	public Animation main_box_ani;
	protected override void Init ()
	{
		buttons.AddCallback(INFO_BUTTON, OnInfo);
		buttons.AddCallback(KICKOFF_BUTTON, OnKickOff);
		buttons.AddCallback(PERSUADE_BUTTON, OnPersuade);
		buttons.AddCallback(APPEASE_BUTTON, OnAppease);

		// fix sortingorder bug
		var parentPanel = this.GetComponentInParent<UIPanel>();
		// Puts the prison panel two sorting steps above the enclosing panel so it draws over it; a
		// UIPanel must exist among the parents or this dereference throws.
		var targetSortingOrder = parentPanel.sortingOrder + 2;
		panelPrison.sortingOrder = targetSortingOrder;
		
		// Each of these events calls Refresh; prisonerId survives until PostClose, so SetContents
		// can reselect the same prisoner afterwards.
		RegisterEvent("prison.changed", Refresh);
		RegisterEvent("task.changed", Refresh);
		RegisterEvent("lord.changed", Refresh);
	}
	protected override void PreOpen ()
	{
		// Added here and removed in PostClose, so each open and close pair leaves no extra handler
		// behind.
		skelHero.clickCallback += OpenDetailPopup;
		tooltip.Init(Message.Get("2940"));
		escape_tooltip.Init(Message.Get("3260"));
		main_box_ani.PlayEx("panel_show");
		main_box_ani.Skip();
	}
	protected override void PostClose ()
	{
		// Drops the remembered selection before the tab is shown again.
		prisonerId=string.Empty;
		skelHero.clickCallback -= OpenDetailPopup;
		SetNewMark(false);
		// Clears the new-prisoner flag on the cached alert when the tab closes and broadcasts
		// "alert" so listeners can update.
		MsgAuthAlertResponse alert = Net.Instance.GetAlert();
		if(alert != null && alert.Alert.Has_new_prisoner) {
			alert.Alert.Has_new_prisoner = false;
			EventComponent.SendEvent("alert");
		}
	}
	protected override void GetContents (object seed, System.Action callback)
	{
		Net.Instance.GetPrison(delegate(MsgPrisonListResponse res) {
			data = res;
			ActionEx.Call(callback);
		});
	}
	protected override void SetContents ()
	{
		// A copy is taken so the empty entries appended below do not change the cached response
		// list.
		List<MsgPrisoner> prisoners = new List<MsgPrisoner>(data.Prisoners);
		int prisonerCount = data.Prisoners.Count;
		// The title shows count over capacity, with the count in red when the prison is full and
		// in yellow otherwise.
		title.SetText(string.Format("[95c54f]{0}[-]  [{1}]{2}[-] / {3}",
				Message.Get("2684"),
				prisonerCount == data.Prisoner_max ? "ff0000" : "ffff00",
				prisonerCount,
				data.Prisoner_max));
		// hidden prison
		for(int i=prisonerCount;i<data.Prisoner_max;i++)
			prisoners.Add(new MsgPrisoner());
		
		prisonGrid.Clear();
		prisonGrid.SetModel(this, prisoners);
		// Marks the cell whose hero id matches the current selection; entries without a Hero never
		// match.
		prisonGrid.SelectOne<MsgPrisoner>(delegate(MsgPrisoner p) {
			return GetPrisoner() != null && p.Hero != null && p.Hero.Id == GetPrisoner().Hero.Id;
		});
		if(prisonerCount > 0) {
			// Enabled before the selection, which blocks the release of a prisoner under persuasion.
			buttons.GetButton(KICKOFF_BUTTON).isEnabled = true;
			buttons.GetButton(APPEASE_BUTTON).isEnabled = true;
			buttons.GetButton(PERSUADE_BUTTON).isEnabled = true;
			// Selects the cell whose data is the current prisoner, or the first cell visited when
			// there is no current prisoner; selecting sets prisonerId, so later cells are compared
			// against that prisoner.
			prisonGrid.ForEach<PrisonerCell>(delegate(PrisonerCell cell) {
				MsgPrisoner p = cell.GetCellData<MsgPrisoner>();
				if(GetPrisoner() == null || p == GetPrisoner())
					OnSelectPrisoner(cell);
				return true;
			},false);
			obj_until_escape.SetActiveEx(true);
		} else {
			// With no prisoners, the detail panel is reset to zero values and all three action
			// buttons are disabled.
			skelHero.Release();
			prisonerSwitch.Set(PrisonerStatus.InPrison);
			buttons.GetButton (KICKOFF_BUTTON).isEnabled = false;
			buttons.GetButton(APPEASE_BUTTON).isEnabled = false;
			buttons.GetButton(PERSUADE_BUTTON).isEnabled = false;
			hostile.SetText("0 /100");
			goldReq.SetPlainNumber(0);
			intReq.SetText("-");
			timeReq.SetTimeDurationReadable(0);
			obj_until_escape.SetActiveEx(false);
			heroName.SetText(string.Empty);
			grade.Clear();
			bar.SetValue(0);
		}
	}
	/// <summary>
	/// Resolves the selection from the current data on every call instead of holding a prisoner
	/// object.
	/// </summary>
	MsgPrisoner GetPrisoner() {
		return MsgEx.GetPrisoner(data, prisonerId);
	}
	void OnAppease() {
		// Passes the prisoner and the response's artifact data, and refreshes once the popup calls
		// back.
		PrisonAppeasePopup.Open(new PrisonAppeasePopupData(GetPrisoner(), data.Artifact), delegate(PrisonAppeasePopup p) {
			Refresh();
		});
	}
	void OnInfo() {
		// Hides this box and its hero objects while the history popup is open, and shows them
		// again when that popup calls back.
		main_box_ani.PlayEx("panel_hide", delegate {PopupOff();});
		PopupManager.Open<PrisonHistoryPopup>(data.Histories, delegate(PrisonHistoryPopup p) {
			main_box_ani.PlayEx("panel_show", delegate {PopupOn();});
		});
	}
	void OnKickOff(){
		ConfirmPopupData confirm = new ConfirmPopupData(null, Message.Get("RELEASE"),Message.Get("RELEASE_QUESTION"), Message.Get("OK"), null , false);
		PopupManager.Open<ConfirmPopup>(confirm, delegate(ConfirmPopup p) {
			// Only the ok button releases; if the selected prisoner or its hero is gone by then,
			// no request is sent and an error is logged.
			if (p.GetClickedButton() == "ok_button") {
				if(GetPrisoner() != null && GetPrisoner().Hero != null)
					Net.Instance.KickOffPrisoner(GetPrisoner().Hero.Id);
				else
					log.Error(this, "Prisoner '{0}' is missing", prisonerId);
			}
		});
	}
	void OnPersuade() {
		MsgPrisoner prisoner = GetPrisoner();
		if(prisoner == null)
			return;
		PopupManager.Open<PrisonPersuadePopup>(prisoner, delegate(PrisonPersuadePopup p) {
			// The target description is built once before branching, so every event below carries
			// the same name, card id, level, villain grade and unit type number.
			LitJson.JsonData villain_info = new LitJson.JsonData();
			villain_info["name"]  = new LitJson.JsonData(prisoner.Hero.Name); 
			villain_info["id"]    = new LitJson.JsonData(prisoner.Hero.Card_id);
			villain_info["lv"]    = new LitJson.JsonData(prisoner.Hero.Level);
			villain_info["star"]  = new LitJson.JsonData(prisoner.Hero.Villain_grade);
			villain_info["type"]  = new LitJson.JsonData(prisoner.Hero.GetUnitType().GetTypeNumber());
			// Rune payment is instant: on the server reply, persuade_start is sent, then
			// is_success is added and the same dictionary is sent as persuade_result.
			if (p.GetClickedButton() == "rune_btn") {
				if (Net.Instance.CheckResourceEnough(prisoner.Need_rune, NavigatorCondiType.RUNE)) {
					Net.Instance.PersuadeByRune(prisoner.Hero, delegate(MsgPrisonRunepersuadeResponse res) {
						Dictionary<string, string> parameters = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
						parameters.Add("is_instant", "1");
						parameters.Add("target_villain", "["+villain_info.ToJson()+"]");
						Sway.trackEvent("persuade_start", parameters);
						parameters.Add("is_success", "1");
						Sway.trackEvent("persuade_result", parameters);
					});
				} else {
					Dictionary<string, string> parameters = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
					parameters.Add("gold_lack", "0");
					// Reports the rune shortfall; for example, needing 50 with 20 held gives
					// rune_lack 30.
					parameters.Add("rune_lack", (prisoner.Need_rune - Net.Instance.GetLord().Rune).ToString());
					parameters.Add("target_villain", "["+villain_info.ToJson()+"]");
					Sway.trackEvent("persuade_try_fail", parameters);
				}
			} else if (p.GetClickedButton() == "gold_btn") {
				// Gold payment needs a persuader chosen in the hero selection popup; only
				// persuade_start with is_instant 0 is sent here, because the result is reported
				// later by OnPersuadeDone.
				if (Net.Instance.CheckResourceEnough(prisoner.Need_gold, NavigatorCondiType.GOLD)) {
					HeroNewSelectPopup.Open(HERO_SELECT_VIEW_TYPE.PERSUADE, null, new HeroCellFilter(HeroSelectView.DefaultSelectableFilter), 1,
						HeroNewSelectView.GetAllSortItems(HeroSortType.Int), 
						delegate(HeroNewSelectPopup p2) {
						MsgHero hero = p2.selectView.GetSelectedHero(0);
						// Nothing is sent when the selection is cancelled or no hero was picked.
						if(p2.IsOk() && hero != null) {
							Net.Instance.PersuadeByGold(prisoner.Hero, hero, delegate(MsgPrisonPersuadeResponse res) {
								Dictionary<string, string> parameters = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
								parameters.Add("is_instant", "0");
								parameters.Add("target_villain", "["+villain_info.ToJson()+"]");
								Sway.trackEvent("persuade_start", parameters);
							});
						}
					});
				} else {
					Dictionary<string, string> parameters = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
					// For example, needing 1000 gold with 400 held gives gold_lack 600.
					parameters.Add("gold_lack", (prisoner.Need_gold - Net.Instance.GetLord().Gold).ToString());
					parameters.Add("rune_lack", "0");
					parameters.Add("target_villain", "["+villain_info.ToJson()+"]");
					Sway.trackEvent("persuade_try_fail", parameters);
				}
			}
		});
	}
	/// <summary>
	/// Given to heroTask.SetTask in OnSelectPrisoner as its completion handler; it completes the
	/// task by the persuader's hero id and reports success 1 only when the result type equals
	/// SUCCESS.
	/// </summary>
	void OnPersuadeDone(MsgTask task) {
		// The hero is read before the request because the callback builds the analytics payload
		// from it.
		MsgHero Hero = GetPrisoner().Hero;
		Net.Instance.CompletePersuadeTask(GetPrisoner().Persuading_hero_id, delegate(MsgTaskPersuadeResponse res) {
			Dictionary<string, string> parameters = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
			parameters.Add("is_instant", "0");
			parameters.Add("is_success", res.Type_persuade_result.EqualsEx("SUCCESS") ? "1" : "0");
			LitJson.JsonData villain_info = new LitJson.JsonData();
			villain_info["name"]  = new LitJson.JsonData(Hero.Name); 
			villain_info["id"]    = new LitJson.JsonData(Hero.Card_id);
			villain_info["lv"]    = new LitJson.JsonData(Hero.Level);
			villain_info["star"]  = new LitJson.JsonData(Hero.Villain_grade);
			villain_info["type"]  = new LitJson.JsonData(Hero.GetUnitType().GetTypeNumber());
			parameters.Add("target_villain", "["+villain_info.ToJson()+"]");
			Sway.trackEvent("persuade_result", parameters);
		});
	}
	void OpenDetailPopup() {
		// Same hide and restore pattern as OnInfo, around the hero detail popup.
		main_box_ani.PlayEx("panel_hide", delegate {PopupOff();});
		HeroDetailPopup.Open(GetPrisoner().Hero, true, true, delegate(HeroDetailPopup popup) {
			main_box_ani.PlayEx("panel_show", delegate {PopupOn();});
		});
	}

	public void OnSelectPrisoner(PrisonerCell cell) {
		// Only the hero id is stored; the prisoner is then looked up through GetPrisoner like
		// everywhere else.
		prisonerId = cell.GetCellData<MsgPrisoner>().Hero.Id;
		var prisoner = GetPrisoner();
		heroName.SetText("{0} {1}", prisoner.Hero.Nick, prisoner.Hero.Name);
		grade.SetGradeVillain(prisoner.Hero.Grade, prisoner.Hero.Villain_grade);
		// Hostility is shown out of 100; for example, Royal 40 displays 40/100 and sets the bar to
		// 40.
		hostile.SetText("[FFFF00]{0}[-]/100", prisoner.Royal);
		bar.SetValue(prisoner.Royal);
		// Within one day (86400 seconds) of escape, a countdown runs over a day-long span and
		// refreshes the tab when it ends. For example, 7200 seconds left starts the timer, while
		// 90000 seconds left shows an empty bar and a fixed message.
		int remain_time = LocalTime.LocalTimeToTimeLeft(prisoner.Escapes_in);
		if(remain_time < 86400) {
			until_escape.Init(new TimerData(86400, prisoner.Escapes_in));
			until_escape.SetCompleteCallback(delegate {Refresh();});
		} else {
			until_escape.progressBar.value = 0;
			until_escape.label.SetText(Message.Get("3261", 1));
		}
		//prisoner hero task or not
		Net.Instance.GetTasks(delegate(TaskMap taskMap) {
			var heroTask = taskMap.GetHeroTask(prisoner.Persuading_hero_id);
			if(heroTask != null) {
				prisonerSwitch.Set(PrisonerStatus.Persuade);
				this.heroTask.SetTask(heroTask, OnPersuadeDone);
				buttons.GetButton (KICKOFF_BUTTON).isEnabled = false;  // die when persuading
			} else {
				prisonerSwitch.Set(PrisonerStatus.InPrison);
				// Gold and time requirements are filled only when no persuasion task is running.
				goldReq.SetPlainNumber((long)prisoner.Need_gold);
				timeReq.SetTimeDurationReadable(prisoner.Need_time);
				buttons.GetButton (KICKOFF_BUTTON).isEnabled = true;
			}
		});
		//Set villain skel
		skelHero.Load(prisoner.Hero);
		skelHero.FlipX(true);
		MsgSetting setting = Net.Instance.GetSetting();
		// Finds the intelligence requirement in the settings pairs whose key equals the prisoner's
		// grade.
		MsgPair villainNeedIntelPair = setting.Persuade_need_intel.Find(delegate(MsgPair ni) {
			return (DRHeroGrade)ni.Key == prisoner.Hero.Grade;
		});
		intReq.SetText(Message.Get("5861", Message.Get("INT"), villainNeedIntelPair.Value));
	}
	public static void Open(System.Action<PrisonPopup> callback) {
		PopupManager.Open<PrisonPopup>(0);
	}
	public void PopupOff() {
		if(data.Prisoners.Count > 0) {	// singleton. disable hero objs manually
			// The hero objects are toggled only when prisoners exist, while the close object is
			// toggled either way.
			skelHero.gameObject.SetActive(false);
			heroTask.heroSkelView.gameObject.SetActive(false);
		}
		close_obj.SetActiveEx(false);
	}
	public void PopupOn() {
		if(data.Prisoners.Count > 0) {	// singleton. enable hero objs manually
			skelHero.gameObject.SetActive(true);
			heroTask.heroSkelView.gameObject.SetActive(true);
			float anim_delay = 0f;	// animation delay
			// Restores the skeleton to opaque white with no delay when the box comes back.
			skelHero.SetColor(new Color(1f, 1f, 1f, 1f), anim_delay);
		}
		close_obj.SetActiveEx(true);
	}
}
