/*
 * Lets the player edit the squad that defends in VFC, and switch to a read-only view of the
 * current defenders. GetContents fetches the defence info and fills the working hero list, a
 * backup copy, the current-squad list and the slot ids in one order, so index i of each refers to
 * the same slot. SetContents then builds either the editable deployment and selection views or the
 * current view, depending on setDefend. Selection, reset and auto-deploy handlers rewrite
 * defenseView and keep defenseHeroes in step with it. OnOk sends defenseView's hero ids and slot
 * indexes to the server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valvanor;
using valvanor.ngui;
using UnityEngine;
using com.evlalix.network;
using config;
using valvanor.scene;

/**
 * Edit the player's defending hero squad.
 * Dragging another hero into a slot will add it to defending lineup.
 */
[RequireComponent(typeof(UIWindow))]
public class VFCSquadTab : UITab, HeroSelectCallback
{
    public event Action<MsgHero> heroSelectCallback;
    public HeroDeployView defenseView;
    public DeploySelectView selectView;
    public UILabel commanderTitle;
    public UILabel selHeroData;
	public SpineView spine;
    public Information  info;
	public UIGridLayout grid_command;				// 軍団長Index
	public HeroThumbnail commaner_herothumb;		// 選択中軍団長Image

	public UILabel labelCommandName;				// 軍団長Name
	public UILabel labelEnableEffect;				// 軍団長効果説明
	public UILabel labelEnableEffect2;				// 軍団長効果説明
    public UILabel labelEnableInfo;					// 軍団長効果 ON/OFF 状態
    public UILabel labelBtnText;					// 軍団長効果 ON/OFF Button テキスト
    public UILabel labelHeroNumber;					// defenseViewのHero選択数
    public GameObject commandMark;					// 軍団長Mark
    public UIButton btn_atk;
    public UIButton btn_hp;
    public UILabel[] labelTalk;
    
    
	public const string OK_BUTTON = "ok_btn";			// OK
	public const string ATK_BUTTON = "atk_btn";		// ATK sort
	public const string HP_BUTTON = "hp_btn";			// HP sort
	public const string COMMAND_BUTTON = "btn_command"; // 軍団長モードに変更
	public const string BACK_BUTTON = "btn_back"; // 軍団長モードから戻る
	public const string COMMAND_SET_BUTTON = "btn_set"; // 軍団長のオンオフ
	public const string MOVE_SET = "bg_btn_set"; // タブ移動
	public const string MOVE_NOW = "bg_btn_now"; // タブ移動
    
    List<MsgHero> defenseHeroes;
    List<MsgHero> defenseHeroes_BackUp;
    
	public UIGridLayout grid_now;					// 現在の部隊 Index
	List<MsgHero> defenseHeroes_now;
    
    List<int> slot_ids_now;

	public ObjSwitch mode_switch;

	private bool commandSelectMode = false;
	private bool setDefend = true;
    
    private MsgHeroDefendinfoResponse resData;

    HeroSortType sortType = HeroSortType.Atk;
	
	//------------------------------------------------------------------------------------

    private MsgVfcDefenceInfo vfcData;	

    /// <summary>
    /// Button callbacks are keyed by the object names in the constants above, and each
    /// "defense.changed" event redraws the tab through Refresh.
    /// </summary>
    protected override void Init() {
	buttons.AddCallback(OK_BUTTON, OnOk);
	buttons.AddCallback(ATK_BUTTON, OnAtkSort);
	buttons.AddCallback(HP_BUTTON, OnHpSort);
	buttons.AddCallback(COMMAND_BUTTON, OnCommand);
	buttons.AddCallback(BACK_BUTTON, OnBack);
	buttons.AddCallback(COMMAND_SET_BUTTON, OnSet);
	buttons.AddCallback(MOVE_SET, OnMoveSet);
	buttons.AddCallback(MOVE_NOW, OnMoveNow);
        info.Init(Message.Get("1000"));
        UILabelEx.SetText(selHeroData, string.Empty);
	RegisterEvent("defense.changed", Refresh);
    }

    protected override void PreOpen() {
	commandSelectMode = false;
    }
    /// <summary>
    /// Leaves commander mode on close, so the tab reopens in normal deploy mode.
    /// </summary>
    protected override void PostClose() {
	if(commandSelectMode)
	    OnBack();
	commandSelectMode = false;
    }

    /// <summary>
    /// Main heroes come first, then extra heroes, and the extra slot ids are appended after the
    /// main ones in the same order, so slot_ids_now[i] belongs to defenseHeroes[i]. The backup
    /// keeps the fetched squad for OnMoveNow. The callback runs only once the response has arrived.
    /// </summary>
    protected override void GetContents(object seed, Action callback) {
	Net.Instance.GetVFCIndex(delegate(MsgVfcIndexResponse p) {
		vfcData = p.Defence_info;

		defenseHeroes = new List<MsgHero>();
		defenseHeroes_BackUp = new List<MsgHero>();

		defenseHeroes = new List<MsgHero>(vfcData.Heroes);
		defenseHeroes_now = new List<MsgHero>(vfcData.Heroes);
		defenseHeroes.AddRange(vfcData.Extra_heroes);
		defenseHeroes_now.AddRange(vfcData.Extra_heroes);
		defenseHeroes_BackUp.AddRange(defenseHeroes);

		slot_ids_now = vfcData.Slot_ids;
		slot_ids_now.AddRange(vfcData.Extra_slot_ids);
		callback();
	    });
    }

    protected override void SetContents() {
	commaner_herothumb.Clear();
	
	HeroMap heroMap = Net.Instance.GetHeroes();
	var all = heroMap.GetHeroes();
	// True on the edit tab: the selection list and deploy slots take input. False on the
	// current-squad tab: slots get null callbacks and only display.
	if(setDefend){
	    selectView.SetHeroListCustom(all, null, OnSelectedHero);
	    selectView.SetResetBtnCallBack(OnReset);
	    selectView.SetAutoBtnCallBack(OnAutoDeploy);
	    selectView.SelectHeroes(defenseHeroes);
		
			// Finds the first hero whose slot id is 0 and shows its details. With slot ids [3, 0,
			// 5], the hero at index 1 is shown and j stops at 1. If no slot is 0, j ends equal to
			// Count and the details are cleared below.
			int j = 0;
	    foreach(MsgHero hero in defenseHeroes){
		var slot_id = slot_ids_now.Get(j);
		if(slot_id == 0){
		    SetInfoView(hero);
		    break;
		}
		j++;
	    }
	    
	    if(j == defenseHeroes.Count) {
		SetInfoView(null);
	    }
	    defenseView.InitCustom(defenseHeroes, slot_ids_now , null,8, OnSelected, OnAtkSort);
	    defenseView.ChangeMode(!commandSelectMode);
	} else {
	    defenseView.InitCustom(defenseHeroes_now, slot_ids_now , null,8, null, null);
		defenseView.ChangeMode(false);
	    // Only heroes with Is_locked set go into the grid_now list.
	    var herothumbs  = new List<HeroThumbnailCellData>();
	    foreach(MsgHero hero in all) {
		if(hero.Is_locked) {
		    herothumbs.Add(new HeroThumbnailCellData(hero));
		}
	    }
	    grid_now.SetModel(this, herothumbs);
		spine.SetBuilding(BuildingId.TRAP);
		// The first five talk labels are hidden, then one is shown for each hero for which
		// CheckDefend returns false. labelTalk is indexed by slot id, so each id in Slot_ids must
		// be a valid index into labelTalk.
		int i;
		for(i = 0; i < 5; i++)
			labelTalk[i].gameObject.SetActive(false);
		i = 0;
		foreach(MsgHero hero in defenseHeroes){
			var slot_id = vfcData.Slot_ids.Get(i);
			if(hero!=null && !CheckDefend(hero, slot_id))
			{
				labelTalk[slot_id].gameObject.SetActive(true);
				UILabelEx.SetText(labelTalk[slot_id] ,"{0} : {1}", hero.Name, hero.GetHeroTaskMessage());
			}
			
			i++;
		}
	}
		
	// The OK button is rechecked after every drag and once now.
	defenseView.SetDragCallback(OnBtnRefresh);
	OnBtnRefresh();
	}
	
	/// <summary>
	/// Shows the selected count against 5 and the given hero's name and max HP. A null hero clears
	/// the detail label.
	/// </summary>
	protected void SetInfoView(MsgHero o)
	{
		var setting = Net.Instance.GetSetting();
		
			UILabelEx.SetText(labelHeroNumber , "{0}  {1}/5" ,Message.Get("HERO_SEL"), defenseHeroes.Count);
			if(commandSelectMode)
				buttons.GetButton(COMMAND_BUTTON).isEnabled = false;
		
			string atk_hp = string.Empty;
			string name = string.Empty;
		
			if(o != null)
			{
				name = "{0} {1}".F(o.Nick , o.Name);
			
				if(sortType == HeroSortType.Atk)
				{
		  			string atk_hp_color = "{0}".F(o.Atk < o.Atk_max ? "FF0000" : "94D058"); 
		  			atk_hp = "{0} [{1}]{2:N0}[-]".F(Message.Get("ATK"), atk_hp_color , o.Atk);
				}
				else
					atk_hp = "{0} [{1}]{2:N0}[-]".F(Message.Get("HP"), "94D058" , o.Hp_max);
		
				UILabelEx.SetText(selHeroData , "{0}   HP: [{1}]{2:N0}[-]" ,o.Name ,"00ff00",o.Hp_max);
			}
			else
			{
			UILabelEx.SetText(selHeroData, string.Empty);
			}   
	}

	private bool CheckCommander(MsgHero o)
	{
		if(o == null) return false;

		return false;
	}

	/// <summary>
	/// OK is enabled only when exactly 8 heroes are deployed.
	/// </summary>
	private void OnBtnRefresh()
        {
            UIButtonEx.SetButtonActive(buttons.GetButton(OK_BUTTON), defenseView.GetHeroIds().GetCount() == 8, true);
        }

	/// <summary>
	/// Called when a hero is picked in the selection list. It applies the pick to the view, then
	/// re-reads the deployed list so defenseHeroes matches what is on screen.
	/// </summary>
	private void OnSelectedHero(MsgHero o)
	{
	    if(CheckCommander(o))
		ConfirmPopup.OpenMessage("CONFIRM", Message.Get("COMMAND_RELEASE_TEXT"), "OK",
					 p => {
					     if (p.GetClickedButton() == "ok_button") {
						 selectView.SetClickCustomOk(o);
						 defenseHeroes = defenseView.GetHeroes();
						 SetInfoView(o);
					     }
					 });
	    else
	    {
		selectView.SetClickCustomOk(o);
		defenseHeroes = defenseView.GetHeroes();
		SetInfoView(o);
	    }
	    OnBtnRefresh();
	}
	
	/// <summary>
	/// Called when a deploy slot is clicked. Besides applying the click, it highlights the same
	/// hero in the commander grid.
	/// </summary>
	private void OnSelected(HeroDeploySlot slot) {
		if(!commandSelectMode && CheckCommander(slot.GetHero()))
		    ConfirmPopup.OpenMessage("CONFIRM", Message.Get("COMMAND_RELEASE_TEXT"), "OK",
					     p => {
						 if (p.GetClickedButton() == "ok_button") {
						     SetClickHero(slot);
						 }});
		else if(slot != null)
		{
		    SetClickHero(slot);
		    if(slot.GetHero() != null)
				SelectCommanderCell(slot.GetHero().Id);
		}
		OnBtnRefresh();
	}
	
	/// <summary>
	/// Outside commander mode, the click also refreshes defenseHeroes and the detail label. In
	/// commander mode only the slot changes.
	/// </summary>
	private void SetClickHero(HeroDeploySlot slot)
	{
		if(!commandSelectMode)
		{
		    defenseView.SetClickCustomOk(slot);
		    defenseHeroes = defenseView.GetHeroes();
		    SetInfoView(slot.GetHero());
		}
		else
		    defenseView.SetClickCustomOk(slot);
	}

	public void OnOk() {
		// Only hero ids and slot indexes are sent; the other three arguments are empty lists. The
		// popup closes when the response arrives.
		Net.Instance.SetVFCParty(defenseView.GetHeroIds(), defenseView.GetSlotIndex(), new List<string>(), new List<string>(), new List<int>(), res=>{
			GetContainer<VFCSquadPopup>().Close();
			} );
	}

	public void OnSet() {
		// A commander cell whose hero is below the setting's Defend_hero_need_lv shows a notice
		// instead.
		HeroSelectCell cell = grid_command.GetSelectedCell<HeroSelectCell>();
		if(cell != null && cell.Hero.Level < Net.Instance.GetSetting().Defend_hero_need_lv)
		{
			var noticepop = new NoticePopupData(1f , true , Message.Get("3346"));
			NoticePopup.Open(noticepop , null);
			return;
		}
	}

	/// <summary>
	/// sortType also picks which stat SetInfoView uses. The button for the active sort is disabled
	/// so it cannot be pressed again.
	/// </summary>
	public void OnAtkSort() {
		selectView.Sort(new HeroStatComparer(HeroSortType.Atk, true));
		sortType = HeroSortType.Atk;
		btn_atk.isEnabled = false;
		btn_hp.isEnabled = true;
	}

	public void OnHpSort() {
		selectView.Sort(new HeroStatComparer(HeroSortType.Hp, true));
		sortType = HeroSortType.Hp;
		btn_atk.isEnabled = true;
        btn_hp.isEnabled = false;
	}

    /// <summary>
    /// Enters commander mode. The target is the selected deployed hero or, failing that, the first
    /// deployed hero. It may stay null if none are deployed, and then no cell is highlighted.
    /// </summary>
    public void OnCommand() {
		commandSelectMode = true;
		buttons.GetButton(COMMAND_BUTTON).isEnabled = false;
		defenseView.ChangeMode(!commandSelectMode);
		var selected = defenseView.GetSelectedHero();

		if(selected == null)
		{
			var heroes = defenseView.GetHeroes();
			if(heroes.Count > 0)
				selected = heroes.Get(0);
		}
		
		SetCommanderMode(selected, true);
    }
	
	// Toggle Command Mode
	public void SetCommanderMode(MsgHero hero, bool btn_commander_use)
	{
		// 軍団長Mode指定
		defenseView.ChangeMode(!commandSelectMode);

		// The commander grid is rebuilt from the heroes now deployed, so it reflects unsaved
		// edits.
		if(btn_commander_use)
		{
			var defend_hero = defenseView.GetHeroes();
			var cells  = new List<HeroSelectCellData>();

			foreach (var item in defend_hero) {
                		cells.Add(new HeroSelectCellData(item));
			}
	
          		    grid_command.SetModel(this, cells);
			if(hero != null)
			    SelectCommanderCell(hero.Id);
		}
        }
	
	/// <summary>
	/// Leaves commander mode, restores the commander button and clears the hero details.
	/// </summary>
	public void OnBack() {
		commandSelectMode = false;
		defenseView.ChangeMode(!commandSelectMode);
		buttons.GetButton(COMMAND_BUTTON).gameObject.SetActive(true);
		buttons.GetButton(COMMAND_BUTTON).isEnabled = true;
		SetInfoView(null);
	}

	private void OnMoveSet()
	{
	    setDefend = true;
	    SetContents();
	}
	
	/// <summary>
	/// Switching to the current-squad tab discards unsaved edits: defenseHeroes is rebuilt from the
	/// backup taken in GetContents before the view is redrawn.
	/// </summary>
	private void OnMoveNow()
	{
	    setDefend = false;
	    if(commandSelectMode)
		OnBack();
	    commandSelectMode = false;
	    defenseHeroes.Clear();


	    if(defenseHeroes_BackUp != null)
	    {
			defenseHeroes = new List<MsgHero>();

			foreach (var item in defenseHeroes_BackUp) {
				defenseHeroes.Add(item);
			}
	    }
	    
	    SetContents();
	}


	/// <summary>
	/// Walks the commander grid. At the cell whose hero id matches, it checks the toggle, shows
	/// that cell's info and returns false; for every other cell it returns true.
	/// </summary>
	private void SelectCommanderCell(string hero_id) {
		grid_command.ForEach<HeroSelectCell>(cell => {
			if(hero_id == cell.Hero.Id) {
			    cell.toggle.value = true;
			    SetCommanderInfo(cell);
			    return false;
			}
			return true;
		}, false);
	}

	public void SetCommanderInfo(HeroSelectCell cell)
	{
	}
		
    /// <summary>
    /// A commander-grid cell click is passed on as a click on that hero's deploy slot.
    /// </summary>
    public void OnHeroSelected(HeroSelectCell cell) {       
	cell.toggle.value = true;
	SetCommanderInfo(cell);
	HeroDeploySlot slot = defenseView.GetSlotHero(cell.Hero.Id);
	SetClickHero(slot);
    }


    public void OnHeroTooltip(MsgHero hero) {
    }

	/// <summary>
	/// Returns false only when the current squad is non-empty, slot_id is one of slot_ids_now, and
	/// the hero's Id matches none of the current squad's heroes. Every other case returns true.
	/// </summary>
	private bool CheckDefend(MsgHero hero , int slot_id)
	{
		int j = 0;
		bool check = false;
		if(defenseHeroes_now.IsEmpty())
			return true;
	
		foreach(var _id in slot_ids_now )
		{
			if(_id == slot_id)
			{	
				check = true;
				break;	
			}
			j++;
		}
	
		if(!check)
			return true;
	
		j = 0;
		foreach(var itme in defenseHeroes_now)
		{
			var now_id = slot_ids_now.Get(j);
			if(itme.Id == hero.Id)
			{	
				return true;	
			}
			j++;
		}
		return false;
	}

	/// <summary>
	/// Empties the deploy slots and clears the selection marks. The stored lists are left
	/// unchanged.
	/// </summary>
	private void OnReset()
	{	
	    List<MsgHero> defenseHeroes_reset = new List<MsgHero>();
	    List<int> slot_id = new List<int>();
	    MsgHero commander = null;
		
	    defenseView.InitCustom(defenseHeroes_reset, slot_id , null,8, OnSelected, null);
	    HeroMap heroMap = Net.Instance.GetHeroes();
	    var all = heroMap.GetHeroes();
	    selectView.SetHeroListCustom(all, null, OnSelectedHero);
	    selectView.SelectHeroes(defenseHeroes_reset);
	    OnBtnRefresh();
	}


	/// <summary>
	/// Fills empty places with the best heroes by the Best comparer. Each pass adds the first
	/// sorted hero not yet deployed and gives it the lowest slot index from 0 to 7 not yet taken.
	/// </summary>
	public void OnAutoDeploy()
	{
	    var auto_hero = defenseView.GetHeroes();
	    var heroes = selectView.grid.FilterCellData<HeroSelectCellData>(c => true);
	    var auto_sort = heroes.ConvertAll(d => d.hero);
	    auto_sort.Sort(new HeroStatComparer(HeroSortType.Best, true).CompareHero);
	    var deploy_hero = new List<MsgHero>(defenseView.GetHeroes());
	    var deploy_int = new List<int>(defenseView.GetSlotIndex());
	    
	    // The loop runs from the current count up to the smaller of 8 and the number of listed
	    // heroes. With 3 deployed and 10 listed it runs 5 times and reaches 8.
	    int max = auto_sort.Count;
	    if(max > 8)
		max = 8;
	    
	    int startMax = auto_hero.Count;

	    for(int i = startMax; i < max; i++ )
	    {
		foreach(var atone_now in auto_sort)
		{
		    bool check = true;
		    foreach(var dep_iter in deploy_hero)
		    {
			if(atone_now.Id == dep_iter.Id) {
			    check = false;
			    break;
			}
		    }
		    
		    if(check) {
			deploy_hero.Add(atone_now);
			for(int j = 0; j < 8 ; j++)
			{
			    bool index_check = true;
			    foreach(var int_iter in deploy_int) {
				if(int_iter == j)
				{
				    index_check = false;
				    break;
				}
			    }
			    if(index_check)
			    {
				deploy_int.Add(j);
				break;
			    }
			}
			break;
		    }
		}
	    }
	    
	    defenseView.InitCustom(deploy_hero, deploy_int , null,8, OnSelected, OnBtnRefresh);
	    selectView.SelectHeroes(deploy_hero);
	    OnBtnRefresh();
	}
    }
