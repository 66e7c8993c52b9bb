/*
 * Runs the hero training screen: the player picks one hero to train, then other heroes to consume.
 * GetContents loads the task map and hero list. SetContents builds the hero grid and, if a
 * training task is already running, shows that hero and task instead of allowing a new pick.
 * OnTrain chains a task check, training info, a consume picker and the train request.
 * TrainEffectStart then plays effects ending in TrainEnd and CompleteTask. bTraining is held from
 * the consume picker until completion or failure, and it blocks back and the hero picker.
 */
using System;
using System.Collections.Generic;
using com.evlalix.effect;
using com.evlalix.network;
using valvanor.ngui;
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public class TrainSelectPopup : PopupBase {
	/// <summary>
	/// START_BUTTON opens the hero picker and CONFIRM_BUTTON starts training, as bound in Init.
	/// </summary>
	const string CONFIRM_BUTTON = "confirm_btn";
	const string START_BUTTON = "text_btn";

	public HeroTask task;
	public GameObject targetFrame;
	public GameObject unselBaner;
	public GameObject unselText;
	public GameObject windowObj;
	public UIPanel panelInfo;

    public HeroDetailView detailView;
    public HeroSelectView selectView;
    public HeroVictimView victimView;

	/// <summary>
	/// When true, grid selections go to OnVictimHeroSelected instead of OnTrainHeroSelected.
	/// </summary>
	public bool bVictimMode = false;

    public Animation anim;
    public GameObject heroEffect;

    public UIPanel taskPanel;

    public HeroGradeView grade;
    public UILabel panelName;
    public UILabel panelLv;
    public UIProgressBar panelBar;
    public UILabel panelExp;
    public UIPanel panelEft;

    public ParticleLoader particleEnergy;
    public ParticleLoader particleBoom;

    /// <summary>
    /// The hero chosen for training, which OnTrain reads; it is cleared on each open.
    /// </summary>
    MsgHero selectedCell = null;
	string selectedHero_id = null;
	bool bTraining = false;
	/// <summary>
	/// The running TRAIN task, or null when none runs; while it is set, OnHeroSelected ignores grid
	/// taps.
	/// </summary>
	MsgTask trainTask = null;
	TaskMap taskMap;

	protected override void Init (UIWindow window)
	{
        RegisterEvent("hero.changed", OnHeroChanged);
		RegisterEvent("select_cell", OnHeroClickDelete);

		window.SetCallback(START_BUTTON, OnTrainHeroSelect);
		window.SetCallback(CONFIRM_BUTTON, OnTrain);

		selectView.SetSorter(HeroSelectView.GetSortItems(true, 
				HeroSortType.Rarity, HeroSortType.Atk, HeroSortType.Level));

		// The info, task and effect panels are drawn two sorting orders above the parent panel so
		// they stay on top of it.
		UIPanel uiPanel = GetComponentInParent<UIPanel> ();
		taskPanel.sortingOrder = uiPanel.sortingOrder + 2;
		panelInfo.sortingOrder = uiPanel.sortingOrder + 2;
		panelEft.sortingOrder = uiPanel.sortingOrder + 2;

	}

	protected override void PreOpen ()
	{
        victimView.gameObject.SetActiveEx(false);
        detailView.gameObject.SetActiveEx(true);
        // The handler is added on every open and removed in PostClose; without the removal, each
        // reopen would add another handler and open the picker more than once per click.
        detailView.skeleton.clickCallback += OnTrainHeroSelect;

		bVictimMode = false;

		selectedCell = null;
		selectedHero_id = null;

		bTraining = false;
	}

	protected override void PostOpen ()
	{
		selectedHero_id = null;
		ReplayDialog.OpenCityGuideForTheFirstTime(CityId.knight);
	}

	protected override void PreClose ()
	{
		anim.Stop ();
	}

	protected override void PostClose() {
		EventComponent.DeregisterListener("hero.changed", OnHeroChanged);
		EventComponent.DeregisterListener("select_cell", OnHeroClickDelete);

        particleEnergy.Stop();
        particleBoom.Stop();
		victimView.StopEffect();
		victimView.panelMain.alpha = 1f;

        detailView.skeleton.clickCallback -= OnTrainHeroSelect;
    }

	protected override void SetContentsLazy ()
	{
	}

	protected override void GetContents (object seed, Action callback)
	{
		this.top_info = new TopMenuInfo(Message.Get("976"), string.Empty, "tooltip_train", "kinght");
		// Tasks are fetched before heroes are read, so SetContents can find a running training
		// task in taskMap.
		Net.Instance.GetTasks((t) => {
			taskMap = t;
			HeroMap heroMap = Net.Instance.GetHeroes();
			selectView.heroes = heroMap.GetHeroes();
			callback.Call();
		});
	}

	protected override void SetContents(){
		MsgLord lord = Net.Instance.GetLord ();

		GetButton (CONFIRM_BUTTON).gameObject.SetActive (false);

		var cells = selectView.heroes.ConvertAll((MsgHero h) => {
			return new HeroSelectCellData(h, TrainSelectableFilter, HeroSelectView.AllSelectableFilter);
		});
		// Pads the grid with empty cells up to the lord's hero capacity. With 7 heroes and a
		// maximum of 10, three empty cells are added; none are added once the count reaches the
		// maximum.
		int dummies = cells.Count;
		for(int i=dummies; i<lord.Heroes_count_max; i++) {
			cells.Add(new HeroSelectCellData(null, null, null));
		}

		UIGridModel heros = new UIGridModel (selectView, cells, true, 3);
		selectView.SetHeroGrid (heros, TrainSelectableFilter);
		selectView.selectCallback = OnHeroSelected;

		// A running training task takes over the view: its hero and task are shown, the target
		// frame appears and the unselected banner hides.
		trainTask = taskMap.GetOne(TaskType.TRAIN);

		detailView.gameObject.SetActive (trainTask != null);
		task.gameObject.SetActive(false);
		targetFrame.SetActive (trainTask != null);
		unselBaner.SetActive (trainTask == null);
		if(trainTask != null)
			SetHeroTask();

		StartCoroutine(CityScene.CheckIAM(0, 3600, "altar_of_darkness", this));
	}

	/// <summary>
	/// Rebuilds the grid for choosing consume material, filtered by ConsumerFilter, and routes
	/// later selections to victim handling.
	/// </summary>
	void SetVictimMode()
	{
		MsgLord lord = Net.Instance.GetLord ();
		var cells = selectView.heroes.ConvertAll((MsgHero h) => {
			return new HeroSelectCellData(h, ConsumerFilter, null);
		});
		int dummies = cells.Count;
		for(int i=dummies; i<lord.Heroes_count_max; i++) {
			cells.Add(new HeroSelectCellData(null, null, null));
		}

		UIGridModel heros = new UIGridModel (selectView, cells, true, 3);
		selectView.SetHeroGrid (heros, ConsumerFilter);
		selectView.SetSorterCallback (CursorChange);
        selectView.selectCallback = OnHeroSelected;

		targetFrame.SetActiveEx (true);
		GetButton (CONFIRM_BUTTON).gameObject.SetActive (false);
		bVictimMode = true;

	}

	public static void Open(Action<TrainSelectPopup> callback=null){
		PopupManager.Open<TrainSelectPopup>(null, callback);
	}

    /// <summary>
    /// Rebuilding the grid from fresh hero data drops the visible selection, so the target frame
    /// for a previously selected hero is hidden too.
    /// </summary>
    public void OnHeroChanged(){
		HeroMap heroMap = Net.Instance.GetHeroes();
		selectView.heroes = heroMap.GetHeroes();
		SetContents();
		if (selectedHero_id != null)
		{
			targetFrame.SetActiveEx (false);
			selectedHero_id = null;
		}
    }

    public void OnHeroSelected(HeroSelectCell cell){
		if(trainTask != null)
			return;
		if (!bVictimMode) {
			OnTrainHeroSelected (cell);
		}

		else {
			OnVictimHeroSelected (cell);
		}
    }

	public void OnTrainHeroSelected(HeroSelectCell cell){

        var selList = selectView.GetSelectedHeroes();
        var selCount = selList.Count;

        // 현재 선택된(전에 선택했던) 수련대상을 한번 더 선택하면 선택해제
        if (cell.toggle.value)
        {
            detailView.gameObject.SetActive(false);
            unselBaner.SetActive(true);
            cell.toggle.value = false;
        }
        else
        {

            // 이미 선택돼있다면 선택 헤제 후 수련 대상 선택
            if (selCount > 0)
            {
                selList[0].toggle.value = false;
            }

            // 수련 대상 상세보기
            detailView.gameObject.SetActive(true);
            unselBaner.SetActive(false);
            SetDetailInfo(cell.Hero);
            // The confirm button state follows TrainSelectableFilter, so a level 100 hero can be
            // viewed but not trained.
            UIButtonEx.SetButtonActive(this.GetButton(CONFIRM_BUTTON), TrainSelectableFilter(cell.Hero).selectable, true);

            cell.toggle.value = true;
            selectedHero_id = cell.Hero.Id;
            selectedCell = cell.Hero;
        }

        // 아무것도 선택 안되어있으면 시작 버튼 비활성화
        bool selected = (selectView.GetSelectedHeroes().Count > 0);
        GetButton(CONFIRM_BUTTON).gameObject.SetActive(selected);
    }

	public void OnVictimHeroSelected(HeroSelectCell cell){

		var selList = selectView.GetSelectedHeroes();
		// Protected heroes can never be toggled as consume material.
		if (cell.Hero.Is_protected)
			return;

		var selCount = selList.Count;

		// 현재 선택된(전에 선택했던) 재물대상을 한번 더 선택하면 선택해제
		if (cell.toggle.value)
		{
			cell.toggle.value = false;


			// Keeps victimView's list in step with the toggles: each toggle on adds the hero and
			// each toggle off removes it.
			victimView.DelHero(cell.Hero);
		}
		else
		{
			cell.toggle.value = true;
			victimView.AddHero(cell.Hero);

		}
	}

	public void CursorChange(){
    }

    /// <summary>
    /// Shows the hero of the running task and gives the task view a completion handler. Success and
    /// error both end the effect state, refresh the hero seed and clear bTraining, so the screen
    /// returns to selection either way.
    /// </summary>
    void SetHeroTask()
    {
        HeroMap heroMap = Net.Instance.GetHeroes();
        MsgHero hero = heroMap.GetMyHero(trainTask.Hero_id);

        this.detailView.SetInfo(hero, false);
        task.SetTask(trainTask, (MsgTask t) =>
        {
            Net.Instance.CompleteTrainTask(t, (MsgTaskTrainResponse res) =>
            {
                TrainEnd();
                RefreshSeed(heroMap.GetHeroes());
                this.bTraining = false;
            }, (int c, string m, string mc) =>
            {
                TrainEnd();
                RefreshSeed(heroMap.GetHeroes());
                this.bTraining = false;
            });
        });
    }


    /// <summary>
    /// Fills the grade, level, name, experience bar and experience text from the hero, and shows
    /// the confirm button.
    /// </summary>
    void SetDetailInfo(MsgHero hero){
        this.detailView.SetInfo(hero, false);
        GetButton(CONFIRM_BUTTON).gameObject.SetActive(true);

        this.grade.SetGradeVillain(hero.Grade, hero.Villain_grade);
        UILabelEx.SetText(this.panelLv, "Lv. {0}", hero.Level);
        UILabelEx.SetText(this.panelName, "{0}  {1}", hero.Nick, hero.Name);
        UIProgressBarEx.SetValue(this.panelBar, hero.Exp, hero.Exp_max);
        UILabelEx.SetText(this.panelExp, "{0} / {1}", hero.Exp, hero.Exp_max);
    }

    void OnTrainHeroSelect()
    {
        if (this.bTraining)
            return;

		HeroNewSelectPopup.Open (HERO_SELECT_VIEW_TYPE.TRAIN, null, TrainSelectableFilter, 1, HeroSelectView.GetAllSortItems
		                        (HeroSortType.Atk), p=> {
			// Only a confirm close applies the choice; any other button leaves the current
			// selection unchanged.
			if(p.GetClickedButton() != CONFIRM_BUTTON)
				return;
			// Takes the first selected hero; if none was chosen, the detail view is left as it
			// was.
			this.selectedCell = p.selectView.GetSelectedHero(0);
			if (selectedCell != null) {
				this.detailView.gameObject.SetActiveEx(true);
				this.unselBaner.SetActive(false);
				SetDetailInfo(this.selectedCell);
			}
		});
    }

    void OnTrain()
    {
        // Tasks are fetched again rather than read from taskMap, so a training task started since
        // the screen loaded stops this request.
        Net.Instance.GetTasks((TaskMap taskMap) => {
                var task = taskMap.GetOne(TaskType.TRAIN);
                if (task != null) {
                    return;
                }

                // selectedCell is set by OnTrainHeroSelect or OnTrainHeroSelected.
                Net.Instance.GetTrainInfo(this.selectedCell.Id, (MsgHeroTraininfoResponse trainInfo) => {

                        TrainData tData = new TrainData(this.selectedCell, trainInfo);

                        HeroMap myMap = Net.Instance.GetHeroes();
                        // Every owned hero except the training target is offered as consume
                        // material.
                        List<MsgHero> heroList = new List<MsgHero>();
                        foreach (var hero in myMap.GetHeroes()) {
                            if (hero.Id != this.selectedCell.Id) {
                                heroList.Add(hero);
                            }
                        }

                        // Set before the consume picker opens, so the back button and the hero
                        // picker stay blocked while it is shown.
                        this.bTraining = true;
						HeroNewSelectPopup.Open (HERO_SELECT_VIEW_TYPE.TRAIN_CONSUME, tData, heroList, ConsumerFilter, heroList.GetCount(), HeroNewSelectView.GetAllSortItems (HeroSortType.Best), p => {
							var consume = p.selectView.GetSelectedMsgHeroes();
							// Training is abandoned and the flag cleared unless the picker closed
							// through one of the two confirm buttons with at least one hero
							// picked.
							if (!(p.GetClickedButton().Equals ("confirm_btn_s") || p.GetClickedButton().Equals(CONFIRM_BUTTON)) ||  consume.IsEmpty()) {
								this.bTraining = false;
								EventComponent.SendEvent("popup.open_start", null);				
							}
							else {
								// The effect sequence starts only after the server accepts the
								// training; on error, the flag is cleared and no effect plays.
								Net.Instance.TrainHero (selectedCell, consume, (MsgHeroTrainResponse res) =>
								{
									victimView.SetInfo(trainInfo, selectedCell, consume);
									TrainEffectStart();
								}, (int c, string m, string cm) =>
								{
									this.bTraining = false;
									EventComponent.SendEvent("popup.open_start", null);		
								});
								
							}
						});
                    }, null);
            }, null);
    }

	/// <summary>
	/// Plays nested callbacks in order: the victim start effect, then the bar animation with the
	/// energy particle, then the move toward heroEffect, then the burst. TrainEnd and CompleteTask
	/// run only after the burst ends.
	/// </summary>
	public void TrainEffectStart(){
		task.gameObject.SetActive(false);
		EventComponent.SendEvent("popup.open_start", null);
		victimView.TrainStartEffect (

			delegate() {
				anim.Play ("train_bar_del");
				particleEnergy.PlayUI (null);
				victimView.TrainMoveEffect(heroEffect.transform, delegate() {
					particleEnergy.Stop();
					particleBoom.PlayUI(delegate() {
						TrainEnd();
						CompleteTask();
					});
				});
			});
		Singleton<AudioTable>.Instance.Play("TrainSelectPopup.train");

	}

	/// <summary>
	/// Leaves victim mode and hides the victim view, target frame and confirm button; bTraining is
	/// not cleared here.
	/// </summary>
	public void TrainEnd ()
	{
		bVictimMode = false;
		victimView.gameObject.SetActiveEx (false);
		victimView.panelMain.alpha = 1f;
		targetFrame.SetActiveEx (false);
		GetButton (CONFIRM_BUTTON).gameObject.SetActive (false);
	}

	/// <summary>
	/// Fetches the tasks again to find the running train task; the hero list is refreshed on either outcome.
	/// </summary>
	public void CompleteTask() {
		HeroMap heroMap = Net.Instance.GetHeroes();
		Net.Instance.GetTasks((TaskMap tasks) => {
			trainTask = tasks.GetOne(TaskType.TRAIN);
			// Uses the task from the fresh fetch. The success path waits for CheckMission before
			// refreshing and showing the unselected banner and text, while the error path
			// refreshes at once.
			Net.Instance.CompleteTrainTask(trainTask, (MsgTaskTrainResponse res) => {
				CheckMission(delegate() {
					RefreshSeed(heroMap.GetHeroes());
					this.bTraining = false;
					EventComponent.SendEvent("popup.open_start", null);
					unselText.SetActiveEx (true);
					unselBaner.SetActiveEx (true);
					
				});
			}, (int c, string m, string mc) => {
				RefreshSeed(heroMap.GetHeroes());
				this.bTraining = false;
				EventComponent.SendEvent("popup.open_start", null);
			});
		}, null);
	}

	public void CheckMission(Action action) {
		MsgMissionQuestSimple dailyQuest = Net.Instance.GetMissionQuestSimple();

		// Alerts are refreshed only while the daily quest is STARTED, and action then waits for
		// the alert response; otherwise, including when there is no quest, action runs
		// immediately.
		if (dailyQuest != null && dailyQuest.Type_status == "STARTED") {	
			Net.Instance.InvalidateAlert();
			Net.Instance.RefreshAlert( delegate(MsgAuthAlertResponse res) {
				action();
			}, null);
		}
		else
			action.Call();

	}

	public void OnHeroClickDelete(System.Object data){
		// Finds the grid cell with the same hero Id and routes it through OnHeroSelected, as a tap
		// on that cell would be.
		var cell = data as HeroSelectCell;
		selectView.heroGrid.ForEach (delegate(HeroSelectCell obj) {
			if(cell.Hero.Id == obj.Hero.Id){
				OnHeroSelected(obj);
				return false;
			}
			return true;
		});
	}

	/// <summary>
	/// Keeps the default filter result but marks heroes at exactly level 100 unselectable with a
	/// message; a level 99 hero passes unchanged.
	/// </summary>
	public static HeroCellStatus TrainSelectableFilter(MsgHero hero){
		var status = HeroSelectView.DefaultSelectableFilter (hero);
		if (status.selectable) {
			if (hero.Level == 100) {
				status.selectable = false;
				status.message = Message.Get("1826");
			}
		}
		return status;
	}

	/// <summary>
	/// Checks, in order, whether the hero is protected, is the lord's head hero, or needs a higher
	/// lord level than the lord has. Only the first match sets status and message; for example, a
	/// level 20 lord and a hero with Prey_min_level 30 give LEVEL_LACK. Heroes that match none keep
	/// the default result.
	/// </summary>
	public static HeroCellStatus ConsumerFilter(MsgHero hero){
		MsgLord lord = Net.Instance.GetLord ();
		var status = HeroSelectView.DefaultSelectableFilter (hero);
		if (hero.Is_protected) {
			status.selectable = !hero.Is_protected;
			status.message = Message.Get("1940");
		}
		else if(hero.Id == Net.Instance.GetLord().Head_hero_id)
		{
			status.status = HeroStatus.LEADER;
			status.message = Message.Get ("5702");
			status.selectable = false;
		}
		else if (lord.Level < hero.Prey_min_level) {
			status.status = HeroStatus.LEVEL_LACK;
			status.message = Message.Get ("1487");
			status.selectable = false;
		}
		return status;
	}

	protected override void OnFocusImpl (bool focus, object triggerObj)
	{
	}

	protected override void OnBackButton () {
		// Back is ignored while training is in progress.
		if (!bTraining)
			base.OnBackButton ();
	}

	public override TopMenu.UI_MODE GetUiMode ()
	{
		return bTraining ? TopMenu.UI_MODE.DEV : TopMenu.UI_MODE.DEV1;
	}
}
