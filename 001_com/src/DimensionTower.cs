/*
 * Shows the tower as a popup: it notes a won tower battle, fetches the tower state, builds a
 * ten-floor grid around the current floor and marks that floor with a cursor. GetContents stores
 * the tower and caches its current floor, SetContents builds the grid, and SetContentsLazy shows
 * the clear popup or the one-time tutorial. Tapped cells load floor details from the cache or the
 * server. Entering a floor needs a confirmation and enough morale.
 */
using System.Collections.Generic;
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;
using valvanor;
using config.ex;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class DimensionTower : PopupBase
{
	public const string ENTER_TOWER = "enter_btn";
	public const string INFO_BTN = "info_btn";
	public GameObject dispview;
	public UILabel amtMorale;
	public UIGridLayout gridTower;
	public UIGridLayout towerHeroes;
	public UIGridLayout towerRewards;
	public TowerStageCell towerCell;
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
	/// <summary>
	/// Set only when the returned battle result was a win, and cleared in the clear popup's
	/// callback.
	/// </summary>
	private TowerClearPopupData clear_floor = null;
	private List<MsgTowerFloor> floorInfo = new List<MsgTowerFloor>();
	private int ndMorale;
	private MsgTower tower;
	/// <summary>
	/// Grid index of the current floor, with 0 as the top cell; MakeTower sets it and
	/// SetContentsLazy and Update read it.
	/// </summary>
	private int cellPos = 0;

	protected override void Init(UIWindow window)
	{
		window.AddCallback(ENTER_TOWER, OnEnter);
		window.AddCallback (INFO_BTN, OnInfo);
		info.Init (Message.Get ("7018"));
	}

	protected override void PreOpen()
	{
		curTrans.SetActiveEx (false);
	}

	protected override void PreClose()
	{
	}

	protected override void GetContents(object seed, System.Action callback)
	{
		// A finished tower battle leaves its result in BattleScene.data; a win becomes the clear
		// popup's data, made of the attacked floor and the rewards gained.
		if(BattleScene.data != null && BattleScene.data.battleTowerDoneRes != null){
			if(BattleScene.data.battleTowerDoneRes.Report.AmIWinner()){
				clear_floor = new TowerClearPopupData(BattleScene.data.attack_tower.Floor_now,BattleScene.data.battleTowerDoneRes.Gain_rewards);
			}
		}

		Net.Instance.GetTowerInfo (
			delegate(MsgTowerIndexResponse res) {
				// Only the first tower is used. With none, a message is shown and tower stays
				// null, which makes SetContentsLazy close the popup.
				if (res.Towers.GetCount() > 0){
					tower = res.Towers[0];

					floorInfo.Add(tower.Floor_now);

					SetTower (tower.Floor_now);
				} else {
					TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("2418"), null);
				}

				callback.Call();
			},
			null);
	}

	protected override void SetContents ()
	{
		if (tower != null) {
			MakeTower();
		}		
	}
	
	protected override void SetContentsLazy()
	{
		if (tower != null) {
			SetCursor(gridTower.GetCell(cellPos, 0));

			if(clear_floor != null){
				TowerClearPopup.Open(clear_floor,
	             		delegate (TowerClearPopup p){
						// Clearing the top floor resets the tutorial flag, so PlayTrigger shows
						// the tower's dialog again.
						if(int.Parse(clear_floor.floor.Id)  == tower.Floor_max){
							GamePrefs.SetBool(tower.Id, false);
							PlayTrigger();
						}
						clear_floor = null;
						// The battle's lord data is applied and the result is dropped, so
						// reopening does not show the clear popup again.
						Net.Instance.SetLord(BattleScene.data.battleTowerDoneRes.Lord_simple,"TOWER");
						BattleScene.data.battleTowerDoneRes = null;
	            });
			} else{
				if(BattleScene.data != null){
					BattleScene.data.battleTowerDoneRes = null;
				}
				PlayTrigger();
			}
		}else{
			Close();
			return;
		}
	}

	/// <summary>
	/// Opens the tower's tutorial dialog once per tower Id, tracked by a GamePrefs flag; an empty
	/// Talk_id shows nothing.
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

	protected override void PostOpen()
	{

	}

	protected override void PostClose()
	{

	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
	}

	public static void Open(TowerClearPopupData clear_floor = null, System.Action<DimensionTower> callback = null){
		PopupManager.Open<DimensionTower> (clear_floor,callback);
	}

	public void SetTower(MsgTowerFloor floor){
		SetTower (tower);
		SetFloorInfo (floor);
	}

	public void SetFloorInfo(MsgTowerFloor floor){
		labelTitle.SetText (floor.Name);
		ndMorale = floor.Need_morale;

		int current = int.Parse (tower.Floor_now.Id);

		// The switch is on for floors below the current one; for example, current 23 and shown 21
		// gives true.
		switchBtn.Set (current > int.Parse(floor.Id));

		towerHeroes.SetModel<string>(this, floor.Card_ids);
		towerRewards.SetModel<MsgReward>(this, floor.Rewards);

		// Entering is only possible while the current floor is shown, so ndMorale then holds that
		// floor's cost.
		window.GetButton(ENTER_TOWER).SetButtonActive (floor.Id == tower.Floor_now.Id,true);
		SetEntranceFee ();
	}

	public void SetTower(MsgTower floinfo){
		resetTimer.Init (new TimerData (floinfo.Resets_in));
	}

	public void SetEntranceFee()
	{
		amtMorale.SetRequirement (ndMorale, Net.Instance.GetLord ().Morale);
	}
	
	public void OnEnter()
	{

		ConfirmPopup.OpenMessage ("6179", Message.Get ("6174", new object[]{tower.Floor_now.Need_morale}), "OK",
	                          delegate(ConfirmPopup ans) {
					if ( ans.GetClickedButton () == "ok_button" && Net.Instance.CheckResourceEnough(ndMorale, NavigatorCondiType.MORALE))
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
	/// A cached floor is shown at once. Otherwise only that floor is requested, the response is
	/// appended to floorInfo, and its first floor is shown. The cursor moves before any response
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

		// Rounds the current floor up to the top of its block of ten, and the loop then lists
		// floors downward. Example: floor 23 gives 30, so the cells run from 30 down to 21; 23 is
		// added at i = 2, so cellPos = 7. Only that cell carries floor data.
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

	protected override void Update ()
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

	public override TopMenu.UI_MODE GetUiMode()
	{
		return TopMenu.UI_MODE.EXPLORE_MAP;
	}
}
