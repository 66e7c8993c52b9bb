/*
 * Runs the tower as a full scene with gold and food costs, trial tickets and resets. Init hides
 * the display, notes a won tower battle and fetches the tower. The response builds the ten-floor
 * grid, runs CheckClear for the clear popup and tutorial, and then shows the display. A
 * lord.changed listener, held while the scene is enabled, refreshes the cost labels. The reset and
 * ticket buttons replace tower with the server's answer and refresh the labels.
 */
using valvanor.ngui;
using valvanor.scene;
using System.Collections.Generic;
using UnityEngine;
using config.ex;
using com.evlalix.network;

[RequireComponent(typeof(ButtonHandler))]
public class TowerScene : SceneBase
{
	public const string ENTER_TOWER = "enter_btn";
	public const string INFO_BTN = "info_btn";
	public const string RESET_BTN = "reset_btn";
	public const string TICKET_BUY_BUTTON = "tktBuyBtn";
	public GameObject dispview;
	public UILabel amtMorale;
	public UILabel needGold;
	public UILabel needFood;
	public UILabel trialLeft;
	public UIGridLayout gridTower;
	public UIGridLayout towerHeroes;
	public UIGridLayout towerRewards;
	public HeroThumbnail heroes;
	public UILabel labelTitle;
	public ObjSwitch switchBtn;
	public GameObject noReward;
	public UIScrollView scrollTower;
	public ScreenStretch screenSize;
	public Transform curTrans;
	public Information info;
	public TimerBar resetTimer;
	public UIButton enter;
	private TowerClearPopupData clear_floor = null;
	private List<MsgTowerFloor> floorInfo = new List<MsgTowerFloor>();
	private int ndMorale;
	private int ndGold;
	private int ndFood;
	private MsgTower tower;
	/// <summary>
	/// Grid index of the current floor, with 0 as the top cell; MakeTower sets it and CheckClear
	/// and Update read it.
	/// </summary>
	private int cellPos = 0;
	///////////////////////////////////////
	/// scene

	protected override void OnEnableImpl()
	{
		EventComponent.RegisterListener("lord.changed", RefreshMorale);
		StartCoroutine(CityScene.CheckIAMScene(0, 60 * 60,"tower_of_another_realm"));
	}

	protected override void OnDisableImpl()
	{
		EventComponent.DeregisterListener("lord.changed", RefreshMorale);
	}

	protected override void Init(ButtonHandler buttonHandler)
	{
		buttonHandler.SetCallback(ENTER_TOWER, OnEnter);
		buttonHandler.SetCallback(INFO_BTN, OnInfo);
		buttonHandler.SetCallback(TICKET_BUY_BUTTON, OnTktBuyBtn);
		buttonHandler.SetCallback(RESET_BTN, OnReset);
		info.Init (Message.Get ("8128"));
		// The cursor and display stay hidden until the tower response arrives; hiding the cursor
		// also arms Update.
		curTrans.SetActiveEx (false);
		dispview.SetActiveEx (false);

		if(BattleScene.data != null && BattleScene.data.battleTowerDoneRes != null){
			if(BattleScene.data.battleTowerDoneRes.Report.AmIWinner()){
				clear_floor = new TowerClearPopupData(BattleScene.data.attack_tower.Floor_now,BattleScene.data.battleTowerDoneRes.Gain_rewards);
			}
		}

		Net.Instance.GetTowerInfo (
			delegate(MsgTowerIndexResponse res) {
				if (res.Towers.GetCount() > 0){
					tower = res.Towers[0];

					floorInfo.Add(tower.Floor_now);

					SetTower (tower.Floor_now);
				} else {
					TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("2418"), null);
				}

				// tower is null when the response listed no towers, and the display then stays
				// hidden.
				if(tower != null){
					MakeTower();
					CheckClear();
					dispview.SetActiveEx (true);
				}

			});

		DortelixLogBridge.SendActionLog("round", "start", string.Empty, "TOWER");
	}

	protected override void OnButtonImpl(KeyCode button, input.ex.ButtonState state)
	{
	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
		scrollTower.SetActiveEx (focus);
	}

	private void RefreshMorale(){
		SetEntranceFee();
	}


	private void CheckClear(){

		if (tower != null) {
			SetCursor (gridTower.GetCell (cellPos, 0));
			
			// The lord data from any returned battle result is applied, won or lost, before the
			// clear popup opens.
			if((BattleScene.data != null && BattleScene.data.battleTowerDoneRes != null)){
				Net.Instance.SetLord(BattleScene.data.battleTowerDoneRes.Lord_simple,"TOWER");
			}

			if (clear_floor != null) {
				TowerClearPopup.Open (clear_floor,
	             		delegate (TowerClearPopup p){
					// Clearing the top floor resets the tutorial flag, so PlayTrigger shows the
					// dialog again.
					if(int.Parse(clear_floor.floor.Id)  == tower.Floor_max){
						GamePrefs.SetBool(tower.Id, false);
						PlayTrigger();
					}
					clear_floor = null;
					// Dropping the result keeps a later Init from showing the clear popup again.
					BattleScene.data.battleTowerDoneRes = null;
				});
			} else {
				if(BattleScene.data != null){
					BattleScene.data.battleTowerDoneRes = null;
				}
				PlayTrigger ();
			}
		}
	}

	/// <summary>
	/// Opens the tutorial dialog once per tower Id, tracked by a GamePrefs flag; an empty Talk_id
	/// shows nothing.
	/// </summary>
	private void PlayTrigger(){
		if(tower.Talk_id.IsNotEmpty()){
			bool is_open = GamePrefs.GetBool(tower.Id, false);
			
			if(!is_open){
				TutorialDialog.Open(tower.Talk_id);
				GamePrefs.SetBool(tower.Id, true);
			}
		}
	}


	private void OnBtnShop()
	{
		Net.Instance.GetShopInfo (
			delegate(MsgItemShopResponse res) {
				ShopPopup.Open(ShopPopupTabs.RUNE);
			});
	}

	private void OnReset()
	{		
		// When no resets are counted as remaining, the reset is sent without asking. Otherwise a
		// confirmation first shows the remaining count.
		if (tower.Reset_count_remains <= 0) {
			Net.Instance.ResetTower (tower.Id, 
			                         delegate(MsgTowerResetResponse res) {
				tower = res.Towers[0];
				floorInfo.Add(tower.Floor_now);
				SetTower (tower.Floor_now);
				// Re-running Init rebuilds the grid and display from a new tower fetch and applies
				// the button callbacks again.
				Init(GetButtonHandler());
			});
		} else {
			ConfirmPopup.OpenRaw(Message.Get("8126"), Message.Get("8124", new object[]{tower.Reset_count_remains.ToString()}), "OK",
			             
			             delegate(ConfirmPopup ans) {
				if(ans.GetClickedButton() == "ok_button"){
					Net.Instance.ResetTower(tower.Id, 
					                        delegate(MsgTowerResetResponse res) {
						tower = res.Towers[0];
						floorInfo.Add(tower.Floor_now);
						SetTower (tower.Floor_now);
						Init(GetButtonHandler());
						TitleMessagePopup.OpenTitleMessagePopup(Message.Get("SUCCESS"), Message.Get("8125"), null);
					});
				}
			});
		}
	}

	public void OnTktBuyBtn()
	{
		string bodyMsg = string.Empty;
		
		// With no ticket purchases left, a message is shown and nothing is bought; otherwise the
		// confirmation shows the rune price and the purchases left.
		if (tower.Ticket_buy_remains == 0) {
			TitleMessagePopup.OpenTitleMessagePopup (null, Message.Get ("8127"));
			return;
		} else {
			bodyMsg = Message.Get("2898",new object[]{tower.Ticket_buy_rune,tower.Ticket_buy_remains});
		}
		
		ConfirmPopup.OpenMessage("1311", bodyMsg, "OK",
		             delegate (ConfirmPopup buy) {
			if (buy.GetClickedButton() == "ok_button") {
				Net.Instance.BuyTicketInfo(tower.Id,
				                           delegate (MsgTowerBuyticketResponse res) {
					// The purchase response replaces tower, and SetTower(MsgTower) refreshes the
					// ticket count and the reset timer.
					tower = res.Tower;
					
					SetTower(tower);
				});
			}
		});
	}

	//Always a Popup
	public static void Open(TowerClearPopupData clear_floor = null, System.Action<DimensionTower> callback = null){
		PopupManager.Open<DimensionTower> (clear_floor,callback);
	}

	public void SetTower(MsgTowerFloor floor){
		SetTower (tower);
		SetFloorInfo (floor);
	}

	public void SetFloorInfo(MsgTowerFloor floor){
		labelTitle.SetText (floor.Name);
		ndFood = floor.Need_food;
		ndGold = floor.Need_gold;

		int current = int.Parse (tower.Floor_now.Id);

		// The switch is on for floors below the current one, or for every floor when
		// Tower_clear_count is 1; for example, current 23 and shown 21 gives true.
		switchBtn.Set (current > int.Parse(floor.Id) || tower.Tower_clear_count == 1);

		towerHeroes.SetModel<string>(this, floor.Card_ids);
		towerRewards.SetModel<MsgReward>(this, floor.Rewards);

		// Entering is only possible while the current floor is shown, so ndGold and ndFood then
		// hold its costs.
		GetButton(ENTER_TOWER).SetButtonActive (floor.Id == tower.Floor_now.Id,true);
		SetEntranceFee ();
	}

	public void SetTower(MsgTower floinfo){
		trialLeft.SetText (floinfo.Ticket_remains.ToText ());
		resetTimer.Init (new TimerData (floinfo.Resets_in));
	}

	public void SetEntranceFee()
	{
		needGold.SetNumber (ndGold);
		needFood.SetNumber (ndFood);
	}
	
	public void OnEnter()
	{
		ConfirmPopup.OpenMessage ("6179", Message.Get ("6174", new object[]{tower.Floor_now.Need_gold, tower.Floor_now.Need_food}), "OK",
	                          delegate(ConfirmPopup ans) {
					// The attack opens only on OK and when both gold and food cover ndGold and
					// ndFood.
					if ( ans.GetClickedButton () == "ok_button" && Net.Instance.CheckResourceEnough(ndGold, NavigatorCondiType.GOLD)
				&& Net.Instance.CheckResourceEnough(ndFood, NavigatorCondiType.FOOD))
					{
						AttackPopup.OpenTower(tower);
					} 	                          	
	                          	
	            });
	}

	public void OnInfo(){
		HelpInfoPopup.Open (null, "tower");
	}

	private MsgTowerFloor GetFloorInfo(string floor_id){
		MsgTowerFloor floor = null;
		foreach (MsgTowerFloor info in floorInfo) {
			if(info.Id == floor_id){
				floor = info;
				break;
			}
		}

		return floor;
	}
	
	/// <summary>
	/// A cached floor is shown at once. Otherwise only that floor is requested, appended to
	/// floorInfo, and the first returned floor is shown. The cursor moves before any response
	/// arrives.
	/// </summary>
	public void GetTowerFloor(TowerStageCell cell){
		MsgTowerFloor floor = GetFloorInfo (cell.data.floorNumber.ToString ());
		
		if (floor != null) {
			SetFloorInfo (floor);
		} else {
			List<string> floorCount = new List<string>();
			floorCount.Add(cell.data.floorNumber.ToString());
			
			Net.Instance.GetFloorInfo(tower.Id,floorCount,
			                          delegate(MsgTowerFloorindexResponse res) {
				
				floorInfo.AddRange(res.Tower_floors);
				
				SetFloorInfo (res.Tower_floors[0]);                          
			});
		}


		
		SetCursor (cell.transform);
		
	}
	
	public void MakeTower()
	{
		List<MsgTowerFloorData> tow = new List<MsgTowerFloorData> ();
		
		
		int curFloor = int.Parse (tower.Floor_now.Id);
		
		// Rounds up to the top of the current block of ten and lists floors downward. Example:
		// floor 23 gives cells 30 to 21 with cellPos 7, and floor 10 gives cells 10 to 1 with
		// cellPos 0.
		int roop_count = ((curFloor - 1) / 10 * 10) + 10;
		int pro_count = 9;
		
		for(int i = pro_count; i >= 0; i--){
			if(curFloor == roop_count){
				tow.Add(new MsgTowerFloorData(tower.Floor_now,roop_count,curFloor));
				cellPos = 9-i;
			} else{
				tow.Add(new MsgTowerFloorData(null,roop_count,curFloor));
			}
			
			roop_count--;
		}
		
		gridTower.SetModel<MsgTowerFloorData> (this, tow);
	}

	private void SetCursor(Transform trans){

		if (trans != null) {
			curTrans.SetLocalPositionY (trans.localPosition.y);
			Vector2 cell_size = trans.GetComponent<TowerStageCell>().texSize;
			curTrans.GetComponent<UITexture>().width = (int)cell_size.x;
			curTrans.GetComponent<UITexture>().height = (int)cell_size.y;
		}
	}

	void Update()
	{
		// Acts only while the cursor is hidden. Once the current floor's cell sits at a different
		// height from the cursor, the cursor is shown and placed and the scroll view is moved.
		if (gridTower != null && !curTrans.gameObject.activeSelf) {			
			Transform trans = gridTower.GetCell(cellPos, 0);
			if (trans != null) {
				if(curTrans.localPosition.y != trans.localPosition.y){			
					curTrans.SetActiveEx(true);		
					
					SetCursor(trans);
					
					Vector2 screen = screenSize.GetScreenSize();
					// Example: a screen height of 640 gives a margin of 40. Below cellPos 5 a
					// fixed offset is used instead; cellPos 2 gives -288.
					int margin = (720 - (int)screen.y) / 2;
					
					if(cellPos < 5){
						scrollTower.transform.SetLocalPositionY(-(10-cellPos)*36);
					} else {
						scrollTower.transform.SetLocalPositionY(margin);
					}
				} 
			}
		}
	}
}
