/*
 * Turns two global events into UI navigation. A "navigator.open" event carries a
 * NavigatorCondiType. OpenNavigator finds the NavigatorInfoTable row whose condiId matches it and
 * opens NavigatorPopup with that row. A "navigator.guide" event carries an action id, which
 * NavigatorCell sends. OnRequestGuide looks up the NavigatorActionTable row, refuses targets still
 * locked by the tutorial, and then opens a popup or changes scene depending on the row's target.
 * Handlers exist only after SetEvent runs and are removed in Dispose.
 */
using UnityEngine;
using valvanor.log;
using input.ex;
using com.evlalix.network;

public class Navigator : Singleton<Navigator>
{
	/// <summary>
	/// Set while one guide request is being handled; a guide event arriving while it is set is
	/// dropped, not queued.
	/// </summary>
	private bool isProgressed = false;

	public Navigator()
	{

	}

	/// <summary>
	/// The constructor registers nothing, so both events are ignored until this is called.
	/// </summary>
	public void SetEvent()
	{
		EventComponent.RegisterListener("navigator.open", OpenNavigator);
		EventComponent.RegisterListener("navigator.guide", OnRequestGuide);
	}
	
	public override void Dispose()
	{
		base.Dispose();
		EventComponent.DeregisterListener("navigator.open", OpenNavigator);
		EventComponent.DeregisterListener("navigator.guide", OnRequestGuide);
	}

	private void OpenNavigator(object condiType)
	{
		// The payload must be a NavigatorCondiType. Its ToString result is compared exactly with
		// the condiId column.
		var type = condiType as NavigatorCondiType;

		var conditionId	= type.ToString();
		var naviInfo = Singleton<NavigatorInfoTable>.Instance.Rows.Find(t => { return t.condiId == conditionId; });
		if (naviInfo != null) {
			NavigatorPopup.Open(naviInfo);
		} else {
			Assert.Fail(null, "I can't find that conditionId from InfoTable");
		}
	}

	private void OnRequestGuide(object value)
	{
		var naviAction = value as string;
		// Re-entry guard for guide requests raised during the synchronous handling below.
		if (isProgressed) {
			return;
		}
		isProgressed = true;

		// The id is lowercased before lookup, so "SHOP_ITEM" and "shop_item" both look up
		// "shop_item". Table ids therefore need to be lowercase to match.
		var action = Singleton<NavigatorActionTable>.Instance.GetRow(naviAction.ToLower());
		// テーブルデータ誤り
		if (action == null) {
			Assert.Fail(null, "This action doesn't exist on table");
		}
		// チュートリアルのロックチェック
		else if (IsLockedTutorialTarget(action)) {
			// A locked target only shows a notice and navigates nowhere. Message 2897 is also what
			// NavigatorCell shows for its own unlock check.
			var data = new NoticePopupData(2f, true, Message.Get("2897"));
			NoticePopup.Open(data);
		} else {
			// If the topmost input listener is a NavigatorPopup in test mode, open popups are kept
			// so the action list stays usable. Otherwise all popups close before navigating.
			var popup = InputListenerStack.Instance.GetStackTop() as NavigatorPopup;
			if (popup == null || !popup.IsTestMode()) {
				PopupManager.CloseAll();
			}
			
			var lord = Net.Instance.GetLord();
			// GotoPopup
			if (action.target.Contains("Popup")) {
				if(action.target == typeof(InventoryPopup).ToString()) {
					if (CheckUnlock(BottomButton.INVENTORY.name)) {
						var tab = action.option != null ? InventoryTabs.Parse(action.option) : null;
						InventoryPopup.Open(tab);
					}
				}
				else if(action.target == typeof(PrisonPopup).ToString()) {
					PrisonPopup.Open();
				}
				else if(action.target == typeof(DevPopup).ToString()) {
					DevPopup.OpenCheck(BuildingId.ParseIgnoreCase(action.option));
				}
				else if(action.target.Equals(typeof(BuildingExpandPopup).ToString())) {
					BuildingExpandPopup.Open(BuildingId.ParseIgnoreCase(action.option));
				}
				else if(action.target.EqualsEx(typeof(ExpandPopup).ToString()))
				{
					// The option picks the expand kind case-insensitively. Each delegate reads Net
					// state when ExpandPopup invokes it. For example, Equip_count_max 200 and
					// Expand_amount 50 make the bag delegate return 150.
					if(action.option.EqualsIgnoreCase(ExpandType.BAG))
					{
						ExpandPopup.Open(ExpandType.BAG, delegate() 
						{
							var bagExpand = Net.Instance.GetExpandInfo(ExpandType.BAG);
							var l = Net.Instance.GetLord();
							return l.Equip_count_max - bagExpand.Current_expand.Expand_amount;
						});
					}
					else if(action.option.EqualsIgnoreCase(ExpandType.HERO))
					{
						ExpandPopup.Open(ExpandType.HERO, delegate() 
						{
							var heroExpand = Net.Instance.GetExpandInfo(ExpandType.HERO);
							var l = Net.Instance.GetLord();
							return l.Heroes_count_max - heroExpand.Current_expand.Expand_amount;
						});
					}
					else if(action.option.EqualsIgnoreCase(ExpandType.PRISON))
					{
						ExpandPopup.Open(ExpandType.PRISON, delegate() 
						{
							var l = Net.Instance.GetLord();
							return l.Prison_cell_base_count;
						});
					}
					else
					{
						Assert.Fail(null, "ExpandType Exception");
					}
				}
				else if(action.target == typeof(HeroCollectionPopup).ToString()) {
					Net.Instance.GetHeroWiki(delegate(MsgHeroWikilist2Response res) {
						HeroCollectionPopup.Open(res);
					});
				}
				else if(action.target == typeof(HeroSelectPopup).ToString()) {
					HeroSelectPopup.Open(HERO_SELECT_TYPE.INFO, new HeroCellFilter(HeroSelectView.AllSelectableFilter), 0, HeroSelectView.GetAllSortItems(HeroSortType.Atk));
				}
				else if(action.target == typeof(ShopPopup).ToString()) {
					ShopPopup.Open(ShopPopupTabs.Parse(action.option));
				}
				else if(action.target == typeof(BuyResourcePopup).ToString() && action.option.EqualsIgnoreCase(NavigatorCondiType.ATTACK_CHANCE.ToString())) {
					BuyResourcePopup.Open(NavigatorCondiType.ATTACK_CHANCE);
				}
				else if(action.target == typeof(BuyResourcePopup).ToString() && action.option.EqualsIgnoreCase(NavigatorCondiType.MORALE.ToString())) {
					BuyResourcePopup.Open(NavigatorCondiType.MORALE);
				}
				else if(action.target == typeof(BuyResourcePopup).ToString() && action.option.EqualsIgnoreCase(NavigatorCondiType.AP.ToString())) {
					BuyResourcePopup.Open(NavigatorCondiType.AP);
				}
				else if(action.target.Equals(typeof(BuyResourcePopup).ToString()))
				{
					Assert.Fail(null, "Type Exception");
				}
				else if(action.target.Equals(typeof(LegionSkillPopup).ToString()) && lord.Family_name.IsEmpty()) {
					Notice.ShowRawText(Message.Get("5336"));
				}
				else if (action.option != null && action.option.Contains("_tab")) {
					PopupManager.OpenNamed<PopupBase>(action.target, null, null, delegate(PopupBase p) {
						if (p.tabs != null) {
							p.tabs.SetActiveTab(action.option);
						}
					});
				} else {
					var option = action.option.IsNotEmpty()  ? action.option : null;
					PopupManager.OpenNamed<PopupBase>(action.target, option);
				}
			} else {
				// GotoScene
				if (Application.loadedLevelName != action.target) {
					if (action.target == "explore_map") {
						Net.Instance.EnterExploreMap(Net.Instance.GetMapMode(), delegate(MsgLandIndex2Response res) {
							TransitionPopup.ChangeScene(action.target);
						});
					}
					else if (action.target.EqualsEx("portal")) {
						if(CheckUnlock(CityId.portal)) {
							var setting = Net.Instance.GetSetting();
							var legion = Net.Instance.GetMyLegion();
							// LEGION_AUTO legions are not sent to the portal: in the city scene
							// ZoomMove is called on the top CityScene, then notice 5893 is shown.
							// Other legions fetch portal data and switch scene in the callback.
							if (legion.Type_legion.EqualsEx("LEGION_AUTO")) {
								if (Application.loadedLevelName == "city") {
									var scene = InputListenerStack.Instance.GetStackTop() as CityScene;
									if (scene != null) {
										scene.ZoomMove(null);
									}
								}
								NoticePopup.Open(new NoticePopupData(1, true, Message.Get("5893")));
							} else {
								Net.Instance.GetPortal(delegate(MsgPortalIndexResponse res) {
									TransitionPopup.ChangeScene("portal");
								});
							}
						}
					} else {
						TransitionPopup.ChangeScene(action.target);
					}
				}
			}
		}
		// Cleared after the synchronous work. Callbacks started above can still run later, outside
		// the guard.
		isProgressed = false;
	}

	/// <summary>
	/// Returns true when a listed target lacks its unlock; targets not listed are never locked.
	/// Popup targets are compared with Type.Name here, not Type.ToString(). DevPopup checks the
	/// row's own tutoUnlock column instead of a fixed CityId.
	/// </summary>
	private bool IsLockedTutorialTarget(NavigatorAction action)
	{
		if((action.target.Equals(typeof(MissionPopup).Name) && !CheckUnlock(CityId.council))
		   || (action.target.Equals(typeof(PalacePopup).Name) && !CheckUnlock(CityId.palace))
		   || (action.target.Equals(typeof(TrainSelectPopup).Name) && !CheckUnlock(CityId.knight))
		   || (action.target.Equals(typeof(PrisonPopup).Name) && !CheckUnlock(CityId.prison))
		   || (action.target.Equals(typeof(GuardianPopup).Name) && !CheckUnlock(CityId.guardian))
		   || (action.target.Equals(typeof(VisitorHallPopup).Name) && !CheckUnlock(CityId.square))
		   || (action.target.Equals(typeof(HeroSearchPopup).Name) && !CheckUnlock(CityId.square))
		   || (action.target.Equals(typeof(ResearchPopup).Name) && !CheckUnlock(CityId.lab))
		   || (action.target.Equals(typeof(BarrackPopup).Name) && !CheckUnlock(CityId.barrack))
		   || (action.target.Equals(typeof(RaidPopup).Name) && !CheckUnlock(CityId.portal))
		   || (action.target.Equals(typeof(ArenaBattlePopup).Name) && !CheckUnlock(CityId.portal))
		   || (action.target.Equals(typeof(GuildBattlePopup).Name) && !CheckUnlock(CityId.portal))
		   || (action.target.Equals(typeof(DevPopup).Name) && !CheckUnlock(action.tutoUnlock))
		   || (action.target.Equals("portal") && !CheckUnlock(CityId.portal))
		   || (action.target.Equals("explore_map") && !CheckUnlock(CityId.station))
		   || (action.target.Equals("colosseum") && !CheckUnlock(CityId.colosseum))
		   ) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Takes object so that CityId values and tutoUnlock strings both pass straight to
	/// TutorialManager.IsUnlocked.
	/// </summary>
	private bool CheckUnlock(object id)
	{
		return Singleton<TutorialManager>.Instance.IsUnlocked(id);
	}
}
