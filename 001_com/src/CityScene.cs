/*
 * Drives the city hub scene. On enable it refreshes server alerts and subscribes to event-bus
 * messages. Init wires each building button to a handler, builds the CityId-to-Building map, and
 * restores pending rewards, tutorial focus, background and banner state. Most building handlers
 * share one path: check the unlock, play a sound, let a pending mission quest take over, then
 * complete a task or harvest, and otherwise zoom the camera onto the building and open its info
 * popup. Focus requests are parked in building_focus and consumed by Update, which scrolls the
 * view and then runs the stored callback. Three coroutines poll Sway.checkIAM every 2.5 seconds
 * and share the static hashValue ring to skip payloads the server has already answered.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using valvanor.unicore;
using valvanor.ngui;
using input.ex;
using com.evlalix.network;

/// <summary>
/// Unity adds a ButtonHandler automatically when this component is attached, and Init registers
/// every city button on it.
/// </summary>
[RequireComponent(typeof(ButtonHandler))]
public class CityScene : SceneBase {
	/// <summary>
	/// SetBackground loads the night atlas when the palace level is at least this value, so level 7
	/// gives night and level 6 gives day.
	/// </summary>
	public const int NIGHT_BG_LEVEL = 7;
	/// <summary>
	/// Init fills this with one entry per CityId, taken from the Building parent of each button.
	/// DoTaskCompleted and HarvestAll use the lookup result without a null test, so every CityId is
	/// expected to resolve to a Building.
	/// </summary>
	private Dictionary<CityId ,Building> buildings = new Dictionary<CityId ,Building>();
	/// <summary>
	/// ShowBuildings sets this and HideBuildings clears it. RefreshBuildings redraws only while it
	/// is true, so task or production events that arrive while the buildings are hidden change
	/// nothing.
	/// </summary>
	private bool buildingsVisible = true;
	private const string OVERVIEW = "overview";
	private const string NOTICE_BTN = "notice_btn";
	/// <summary>
	/// Divisor in the poll loops. With 1, every iteration passes the modulo test.
	/// </summary>
	public const int CHECK_RATIO = 1;
   	/// <summary>
   	/// Init clears this only when MenuPopup.ShowNotice(false) reports success, so a failed attempt
   	/// is tried again on the next Init.
   	/// </summary>
   	public static bool showNotice = false;

   	public static bool showAttendance = true;
    public static List<string> msg_serials_list = new List<string>();
    public UIScrollView cityScroll;

    public GameObject bg;
	public AtlasLoader dayBgLoader;
	public AtlasLoader nightBgLoader;

	public static bool is_first = true;
	public float fieldOfView = 60f;

	public LegionEmblem[] guildFlags;
	public valvanor.scene.ObjSwitch menu_switch;
    public valvanor.ngui.TexLoader test;

    /// <summary>
    /// True while the camera is zoomed toward a building. Update leaves pending focus requests
    /// alone until ZoomOut or ZoomMove(null) resets it.
    /// </summary>
    private bool mid_view = false;
    private CamTween zoom_cam;

    /// <summary>
    /// Ring of the last ten request hashes the server has answered, shared by all three poll
    /// coroutines. index_for_sway is the next slot to overwrite and wraps from 9 to 0.
    /// </summary>
    public static int[] hashValue = new int[10];
    public static int index_for_sway = 0;

    /// <summary>
    /// At most one pending focus request. FocusBuilding stores a request only when this is null,
    /// and Update clears it once scrolling is done.
    /// </summary>
    private BuildingFocus building_focus = null;
    private bool building_focusing = false;
    private Action building_focus_callback = null;

    public UILabel bob_lord;

	protected override void OnEnableImpl() {
		// force alert reload.
		Net.Instance.InvalidateAlert();
		// When the fresh alert arrives, the callback forwards the mission quest summary and then
		// fires the tutorial trigger.
		Net.Instance.RefreshAlert(res=> {
			EventComponent.SendEvent("mission_quest.chagned", res.Mission_quest_simple);		
			EventComponent.SendEvent("tutorial.trigger", null);        			        			     
		});

		// Each listener added here is removed in OnDisableImpl with the same delegate. The two
		// lists must stay in step, or a handler stays subscribed after the scene is disabled.
		EventComponent.RegisterListener("unlock", ShowBuildings);
		EventComponent.RegisterListener("device.shake", HarvestAll);
		EventComponent.RegisterListener("task.changed", RefreshBuildings);
		EventComponent.RegisterListener("production.changed", RefreshBuildings);
		EventComponent.RegisterListener("alert", SetGuildFlags);
		EventComponent.RegisterListener("building_click", ClickBuilding);
		EventComponent.RegisterListener("building_focus", FocusBuilding);
		EventComponent.RegisterListener("city_focus_out", ZoomOut);
		// Sent after every listener is in place, so replies to the scene change can reach this
		// scene.
		EventComponent.SendEvent("scene_changing", "city");
	}

	protected override void OnDisableImpl() {
		EventComponent.DeregisterListener("unlock", ShowBuildings);
		EventComponent.DeregisterListener("device.shake", HarvestAll);
		EventComponent.DeregisterListener("task.changed", RefreshBuildings);
		EventComponent.DeregisterListener("production.changed", RefreshBuildings);
		EventComponent.DeregisterListener("alert", SetGuildFlags);
		EventComponent.DeregisterListener("building_click", ClickBuilding);
		EventComponent.DeregisterListener("building_focus", FocusBuilding);
		EventComponent.DeregisterListener("city_focus_out", ZoomOut);
	}

	protected override void Init(ButtonHandler buttonHandler) {
		buttonHandler.AddCallback(CityId.palace, OnPalace);
		buttonHandler.AddCallback(CityId.council, OnCouncil);
		buttonHandler.AddCallback(CityId.station, OnStation);
		buttonHandler.AddCallback(CityId.portal, OnPortal);
		buttonHandler.AddCallback(CityId.square, OnSquare);
		buttonHandler.AddCallback(CityId.knight, OnKnightHall);
		buttonHandler.AddCallback(CityId.guardian, OnGuardian);
		buttonHandler.AddCallback(CityId.prison, OnPrison);
		buttonHandler.AddCallback(CityId.warehouse, OnWarehouse);
		buttonHandler.AddCallback(CityId.farm, OnFarm);
		buttonHandler.AddCallback(CityId.fishing, OnFishing);
		buttonHandler.AddCallback(CityId.ranch, OnRanch);
		buttonHandler.AddCallback(CityId.market, OnMarket);
		buttonHandler.AddCallback(CityId.goldmine, OnGoldmine);
		buttonHandler.AddCallback(CityId.lab, OnLab);
		buttonHandler.AddCallback(CityId.barrack, OnBarrack);
        buttonHandler.AddCallback(CityId.colosseum, OnColosseum);
		buttonHandler.AddCallback("guild_ranking", OnGuildRanking);
		buttonHandler.AddCallback(NOTICE_BTN, ShowSystemNotice);
		buttonHandler.AddCallback("event_btn", ShowSystemEvent);
		buttonHandler.AddCallback(CityId.tower, OnDimensionTower);
        buttonHandler.AddCallback(CityId.den, OnDen);
        // The camera tween sits under the main camera. ZoomMove(null) sends it to the "base" node
        // and re-shows the menu.
        zoom_cam = Camera.main.GetComponentInChildrenEx<CamTween>();
        ZoomMove(null);

        // Clears focus state left from an earlier visit so Update does not scroll to a stale
        // request.
        building_focus = null;
       	building_focusing = false;
        cityScroll.ResetPosition();

		// Each CityId needs a button whose parent holds a Building. The map must be complete
		// before OnOverview, because ShowBuildings reads it.
		foreach (CityId c in CityId.Values) {
			var building = buttonHandler.GetButtonObject(c).GetComponentInParent<Building>();
			buildings[c] = building;
		}
		OnOverview();

		// default explore area back up
		ExploreMapScene.areaId = ExploreAreaId.OVERVIEW.ToString();
        if (showNotice) {
			if (MenuPopup.ShowNotice(false)) {
		        showNotice = false;
		    }
		}

		// This reward state is left behind by ExploreScene. The popup's close callback clears all
		// three statics, so the reward popup opens only once.
		if(ExploreScene.rescueRwd  != null)
		{
			RescueSuccessPopup.Open(new RescueSuccessData(ExploreScene.rescueRwd, ExploreScene.rescueCardId), (RescueSuccessPopup res)=>
			{
				ExploreScene.rescueCardId = null;
	            ExploreScene.rescueId = null;
	            ExploreScene.rescueRwd = null;
			});
		}

		// Level up Tutorial
		if(Singleton<TutorialManager>.Instance.wasLevelUp)
		{
			var lord = Net.Instance.GetLord();

			// Finds the unlock entry whose Value, parsed as an int, equals the lord's level;
			// int.Parse throws on a non-numeric Value. For example, at level 12 an entry with Key
			// "lab" and Value "12" selects the lab.
			var pair = Net.Instance.GetSetting().Unlock_buttons.Find(p => int.Parse(p.Value) == lord.Villains_level);
			if(pair != null)
			{
				var id = CityId.ParseIgnoreCase(pair.Key);
				var building = buildings.Get(id);
				var parent = GetComponentInParent<SyncPosition>();
				var parallax = FindObjectOfType<BackgroundParallax>();
				// The focus scale is the background scale times the parallax factor. Update
				// divides the building's x position by it.
				var bgScale = parallax.GetBackground(parent.syncTarget).scale * parallax.parallaxScale;
				// Update runs this callback after the scroll finishes. If another focus is already
				// pending, FocusBuilding runs it at once instead, without scrolling.
				FocusBuilding(new BuildingFocus{transform = building.transform, scale = bgScale}, ()=> {
					building.CreatePartcle(id);
					Singleton<TutorialManager>.Instance.wasLevelUp = false;
				});
			} else {
				// With no matching unlock entry, the flag is cleared right away so the level-up
				// focus is not attempted again.
				Singleton<TutorialManager>.Instance.wasLevelUp = false;
			}
		}
			
        SetBackground();
        if(Net.Instance.GetBob() != null)
        {
            bob_lord.SetActiveEx(true);
            bob_lord.SetText(Net.Instance.GetBob().Lord_name);
        }
        else
        {
            bob_lord.SetActiveEx(false);
        }
		// The notice button is active only when the settings list at least one notice banner.
		buttonHandler.GetButton(NOTICE_BTN).SetButtonActive(Net.Instance.GetSetting().Url_setting.Notice_banners.IsNotEmpty());
        // With 0 and 3600, the loop counter runs from 0 to 18000.
        StartCoroutine(CheckIAMCity(0, 3600));
	}

    /// <summary>
    /// The counter steps five per unit of time, from currentTime*5 to maxTime*5 inclusive, with a
    /// 2.5 second wait per step. For (0, 3600) that is 18001 steps, about 12.5 hours. The continue
    /// branches wait on their own and skip the wait at the bottom, so each step still waits exactly
    /// once.
    /// </summary>
    IEnumerator CheckIAMCity(int currentTime, int maxTime)
    {        
        for (int i = currentTime * 5; i <= maxTime * 5; i++)
        {
            if (i % CHECK_RATIO == 0) {

                // In the editor the poll runs without the "iam" unlock.
                if (Net.Instance.IsUnlocked("iam") || Application.isEditor)
                {
					var stackTop = valvanor.util.Singleton<InputListenerStack>.Instance.GetStackTop() as PopupBase;
					if (stackTop != null) { //팝업이 뜨는 경우는 처리에서 제외 시키자. 
						yield return new WaitForSeconds(2.5f);
						continue;
					}
                    var iams = Sway.checkIAM();
                    if (iams.IsNull()) {
                        yield return new WaitForSeconds(2.5f);
                        continue;
                    }
                    // The parsed JSON supplies two parts: json_req_data, which is serialized and
                    // sent to the server, and json_action_list, which opens the package popup.
                    var res = LitJson.JsonMapper.ToObject(iams);
					var item_list_popup = new SwayPackagePopupData(res, true, "lobby");
                    if (item_list_popup.json_req_data.Count != 0)
                    {
                        var do_item_request = LitJson.JsonMapper.ToJson(item_list_popup.json_req_data);
                        // A payload is skipped when the hash of its serialized string is in the
                        // ring. The hash is recorded only in the response callback, so a payload
                        // counts as handled once the server answers.
                        if (!Array.Exists(hashValue, value => (value == do_item_request.GetHashCode())))
                        {
                            var item_res = new MsgItemSwayitemRequest();
                            item_res.Sway_items_json = do_item_request;
                            item_res.Is_popup = false;
                            item_res.Hash_value = do_item_request.GetHashCode();
                            Net.Instance.SwayItem(item_res, response =>
                            {
                                // Writes the current slot and advances, for example slot 9 then
                                // index 0, so the oldest of the ten hashes is replaced.
                                hashValue[index_for_sway] = do_item_request.GetHashCode();
                                index_for_sway = (index_for_sway + 1) % 10;          
                            });
                        }
                    }

                    // Runs whether or not the request above was sent, so a duplicate payload can
                    // still open the popup.
                    if (item_list_popup.json_action_list.Count != 0)
                    {
                        SwayPackagePopup.Open(item_list_popup, null);
                    }
                }
            }

            yield return new WaitForSeconds(2.5f);
        }
    }

	/// <summary>
	/// Same poll as CheckIAMCity, but it does not wait out popups on the input stack, and it ends
	/// when the given popup is hidden. from goes into the log and the popup data.
	/// </summary>
	public static IEnumerator CheckIAM(int currentTime, int maxTime, String from, PopupBase popup)
    {        
		for (int i = currentTime * 5; i <= maxTime * 5; i++)
		{
			if (i % CHECK_RATIO == 0) {
				if (Net.Instance.IsUnlocked("iam") || Application.isEditor)
				{
					Debug.Log("invoke checkiam in" + from);
					var iams = Sway.checkIAM();
					if (!iams.IsNull())
					{
						var res = LitJson.JsonMapper.ToObject(iams);
						var item_list_popup = new SwayPackagePopupData(res, true, from);
						if (item_list_popup.json_req_data.Count != 0)
						{
							var do_item_request = LitJson.JsonMapper.ToJson(item_list_popup.json_req_data);
							if (!Array.Exists(hashValue, value => (value == do_item_request.GetHashCode())))
							{
								var item_res = new MsgItemSwayitemRequest();
								item_res.Sway_items_json = do_item_request;
								item_res.Is_popup = false;
								item_res.Hash_value = do_item_request.GetHashCode();
								Net.Instance.SwayItem(item_res, response =>
								{
									hashValue[index_for_sway] = do_item_request.GetHashCode();
									index_for_sway = (index_for_sway + 1) % 10;          
								});
							}
						}

						if (item_list_popup.json_action_list.Count != 0)
						{
							SwayPackagePopup.Open(item_list_popup, null);
						}
					}
				}
			}

			yield return new WaitForSeconds(2.5f);
			// Checked after the wait, so the coroutine ends within 2.5 seconds of the popup
			// closing. popup must be non-null.
			if(!popup.IsVisible()) {
				yield break;
			}
		}
    }

    /// <summary>
    /// Unlike the other two loops, this one needs the "iam" unlock even in the editor. It pauses
    /// while any popup is on top of the input stack.
    /// </summary>
    public static IEnumerator CheckIAMScene(int currentTime, int maxTime, String from)
    {        
		for (int i = currentTime * 5; i <= maxTime * 5; i++)
		{
			if (i % CHECK_RATIO == 0) {
				if (Net.Instance.IsUnlocked("iam")) {
					var popup = valvanor.util.Singleton<InputListenerStack>.Instance.GetStackTop() as PopupBase;

					if (popup != null) { //팝업이 뜨는 경우는 처리에서 제외 시키자. 
						yield return new WaitForSeconds(2.5f);
						continue;
					}
					Debug.Log("invoke checkiam in " + from);
					var iams = Sway.checkIAM();
					if (!iams.IsNull())
					{
						var res = LitJson.JsonMapper.ToObject(iams);
						var item_list_popup = new SwayPackagePopupData(res, true, from);
						if (item_list_popup.json_req_data.Count != 0)
						{
							var do_item_request = LitJson.JsonMapper.ToJson(item_list_popup.json_req_data);
							if (!Array.Exists(hashValue, value => (value == do_item_request.GetHashCode())))
							{
								Debug.Log("invoke checkiam in " + from);
								var item_res = new MsgItemSwayitemRequest();
								item_res.Sway_items_json = do_item_request;
								item_res.Is_popup = false;
								item_res.Hash_value = do_item_request.GetHashCode();
								Net.Instance.SwayItem(item_res, response =>
								{
									hashValue[index_for_sway] = do_item_request.GetHashCode();
									index_for_sway = (index_for_sway + 1) % 10;          
								});
							}
						}

						if (item_list_popup.json_action_list.Count != 0)
						{
							SwayPackagePopup.Open(item_list_popup, null);
						}
					}
				}
			}

			yield return new WaitForSeconds(2.5f);
		}
    }

	/// <summary>
	/// Handler for "alert". The bob lord label shows only when the alert's head hero card id is
	/// non-empty.
	/// </summary>
	void SetGuildFlags() {
		var rankers = Net.Instance.GetAlert().Legion_rankers;
		if(Net.Instance.GetAlert().Alert.Bob_lord.Head_hero_card_id != string.Empty)
        {
            bob_lord.SetActiveEx(true);
            bob_lord.SetText(Net.Instance.GetAlert().Alert.Bob_lord.Lord_name);
        }
        else
        {
            bob_lord.SetActiveEx(false);
        }

		// Flags are filled in ranking order and the rest are cleared. With 3 flags and 2 rankers,
		// flags 0 and 1 get emblems and flag 2 is cleared.
		for (int i = 0; i < guildFlags.Length; i++) {
			if (i < rankers.GetCount()) {
				guildFlags[i].SetEmblem(rankers[i]);
			} else {
				guildFlags[i].Clear();
			}
		}
	}

	void SetBackground() {
		var palace = Net.Instance.GetBuilding(BuildingId.PALACE);
		var loader = (palace.Level >= NIGHT_BG_LEVEL) ? nightBgLoader : dayBgLoader;
		loader.Load();
	}

	void OnNotice() {
		// Below level 10 a warning message opens instead of the notice menu.
		if (Net.Instance.GetLord().Villains_level < 10) {
			MessagePopup.OpenMessage("WARNING", "2896", "OK", null);
		} else {
			MenuPopup.ShowNotice(true);
		}
	}

	/// <summary>
	/// Re-inits every mapped building and shows only the unlocked ones. Null entries are skipped.
	/// </summary>
	public void ShowBuildings() {		
		buildingsVisible = true;
		foreach (CityId c in CityId.Values) {
			var building = buildings.Get(c);
			if (building != null) {
				building.Init(c);
				if (building.IsUnlocked()) {
					building.SetVisible(true);
				} else {
					building.SetVisible(false);
				}				
			}
		}
	}

	/// <summary>
	/// Sets visibility for every building regardless of its unlock state, and resets and reapplies
	/// each building's switch.
	/// </summary>
	public void ShowAllBuildings(bool visible) {
		foreach (CityId c in CityId.Values) {
			var building = buildings.Get(c);
			if (building != null) {
				building.Init(c);
				building.SetVisible(visible);
				building.obj_switch.ResetSwitch();
				building.obj_switch.Apply();
			}
		}
	}

	bool IsUnlocked(CityId c) {
		var building = buildings.Get(c);
		return building != null && building.IsUnlocked();
	}

	/// <summary>
	/// Releases only the spine animations and does not call SetVisible. It marks the buildings
	/// hidden so RefreshBuildings ignores later events.
	/// </summary>
	void HideBuildings() {
		buildingsVisible = false;
		foreach (var b in buildings.Values) {
			if (b != null && b.buildingSpine != null) {
				b.buildingSpine.Release();
			}
		}
	}
	
	/// <summary>
	/// A null city returns to the overview. Ids not listed here do nothing.
	/// </summary>
	void OnCity(CityId city) {
		if (city == null) {
			OnOverview();
		} else if (city == CityId.palace) {
			OnPalace();
		} else if (city == CityId.council) {
			OnCouncil();
		} else if (city == CityId.knight) {
			OnKnightHall();
		} else if (city == CityId.prison) {
			OnPrison();
		} else if (city == CityId.farm) {
			OnFarm();
		} else if (city == CityId.square) {
			OnSquare();
		} else if (city == CityId.lab) {
			OnLab();
		} else if (city == CityId.barrack) {
			OnBarrack();
		} else if (city == CityId.warehouse) {
			OnWarehouse();
		} else if (city == CityId.guardian) {
			OnGuardian();
		}
	}
		
	/// <summary>
	/// Passing null deselects every outline, since no button name compares equal to null.
	/// </summary>
	void SelectOutline(string sel) {
		foreach (var b in buttonHandler.buttons) {
			UITextureOutline outline = b.GetComponent<UITextureOutline>();
			if (outline != null) {
				outline.Select(b.name == sel);
			}
		}
	}

	private void OnOverview() {
		BottomMenu.SetBackButtonVisible(false);
		ShowBuildings();
		SelectOutline(null);
	}
	
	/// <summary>
	/// Ignores the response and switches to the explore map scene.
	/// </summary>
	private void EnterExploreMap(MsgLandIndex2Response res) {
		TransitionPopup.ChangeScene("explore_map", true);
	}
	
	/// <summary>
	/// A completed task takes priority over harvesting. True means the click was used up, so the
	/// caller does not zoom in.
	/// </summary>
	private bool DoTaskCompleted(CityId city) {
		var building = buildings.Get(city);
		if (building.HasCompletedTask()) {
			building.CompleteTask();
			return true;
		} else if (building.HasProduction()) {
			building.Harvest();		
			return true;
		} 
		return false;
	}
	
	/// <summary>
	/// Handler for "device.shake". It harvests every building that has production ready.
	/// </summary>
	void HarvestAll() {
		foreach(CityId c in CityId.Values) {
			Building b = buildings.Get(c);
			if (b.HasProduction()) {
				b.Harvest();
			}
		}
	}
	
	/// <summary>
	/// Locked buildings show a short notice instead. Unlocked ones go through CheckMissionQuest, so
	/// a matching quest replaces the normal action.
	/// </summary>
	private void OnPalace() {		
		if (IsUnlocked(CityId.palace)) {
			Singleton<AudioTable>.Instance.Play("city.palace");			
			CheckMissionQuest(CityId.palace, delegate() {
				if (!DoTaskCompleted(CityId.palace)) {
					ZoomMove(CityId.palace);					
				}
			});
		} else {
			Notice.ShowNotice("6162", 2f);
		}
	}
	
	private void OnStation() {
		if (IsUnlocked(CityId.station)) {
			Singleton<AudioTable>.Instance.Play("city.station");
			// Asks the server to enter the explore map in the current map mode; the scene change
			// happens in EnterExploreMap.
			Net.Instance.EnterExploreMap(Net.Instance.GetMapMode(), EnterExploreMap);
		} else {
			Notice.ShowNotice("4863", 2f);
		}
	}

    private void OnColosseum() {
        if (IsUnlocked(CityId.colosseum)) {
            // With a battle in progress, the colosseum data is stored on BattleScene and that
            // battle's report is loaded. Otherwise the colosseum scene opens.
            Net.Instance.GetColosseum((MsgColosseum colo) =>
            {
                if (colo.Battle_id.IsNotEmpty())
                {
                    BattleScene.preColosseum = colo;
                    Net.Instance.GetBattleInfo(colo.Battle_id, battleRes =>
                        BattleScene.Load(new BattleReportData(BattleType.Colosseum) {
                            battleId = colo.Battle_id, battleInfoRes = battleRes
                        }, "colosseum", "colosseum")
                    );
                }
                else
                {
                    TransitionPopup.ChangeScene("colosseum", true);
                }
                
            });
        } else {
            Notice.ShowNotice("6163", 2f);
        }
    }

	private void OnPortal() {
		if (IsUnlocked(CityId.portal)) {
			Singleton<AudioTable>.Instance.Play("city.portal");
			// A pending raid reward comes first and refreshes the buildings when done. Next comes
			// task completion or harvest. The portal scene opens only after CheckNewbie lets it
			// through.
			if (Building.IsRaidReward()) {
				Building.RaidReward(delegate() {
					RefreshBuildings();
				});
			} else if (!DoTaskCompleted(CityId.portal)) {
				CheckNewbie(()=> {
					TransitionPopup.ChangeScene("portal", true);
				});
			}			
		} else {
			Notice.ShowNotice("6157", 2f);
		}
	}

	private void OnCouncil() {
		if (IsUnlocked(CityId.council)) {
			Singleton<AudioTable>.Instance.Play("city.council");
			CheckMissionQuest(CityId.council, delegate() {
				if (!DoTaskCompleted(CityId.council)) {
					// Council opens the mission popup instead of zooming in.
					MissionPopup.Open();
				}
			});
		} else {
			Notice.ShowNotice("8162", 2f);
		}
	}

	private void OnLab() {
		if (IsUnlocked(CityId.lab)) {
			Singleton<AudioTable>.Instance.Play("city.lab");
			CheckMissionQuest(CityId.lab, delegate() {
				if (!DoTaskCompleted(CityId.lab)) {
					ZoomMove(CityId.lab);
				}
			});
		} else {
			Notice.ShowNotice("6164", 2f);
		}
	}

	private void OnBarrack() {
		if (IsUnlocked(CityId.barrack)) {
			Singleton<AudioTable>.Instance.Play("city.barrack");
			CheckMissionQuest(CityId.barrack, delegate() {
				if (!DoTaskCompleted(CityId.barrack)) {
					ZoomMove(CityId.barrack);
				}
			});
		} else {
			Notice.ShowNotice("6159", 2f);
		}
	}

	private void OnPrison() {
		if (IsUnlocked(CityId.prison)) {
			Singleton<AudioTable>.Instance.Play("city.prison");
			CheckMissionQuest(CityId.prison, delegate() {
				if (!DoTaskCompleted(CityId.prison)) {
					ZoomMove(CityId.prison);
				}
			});
		} else {
			Notice.ShowNotice("4863", 2f);
		}
	}
	
	private void OnKnightHall() {
		if (IsUnlocked(CityId.knight)) {
			Singleton<AudioTable>.Instance.Play("city.knight");
			CheckMissionQuest(CityId.knight, delegate() {
				if (!DoTaskCompleted(CityId.knight)) {
					ZoomMove(CityId.knight);
				}
			});
		} else {
			Notice.ShowNotice("6158", 2f);
		}
	}

	private void OnGuardian() {
		if (IsUnlocked(CityId.guardian)) {
			Singleton<AudioTable>.Instance.Play("city.guardian");
			CheckMissionQuest(CityId.guardian, delegate() {
				if (!DoTaskCompleted(CityId.guardian)) {
					ZoomMove(CityId.guardian);
				}
			});
		} else {
			Notice.ShowNotice("6155", 2f);
		}
	}

	private void OnFarm() {
		if (IsUnlocked(CityId.farm)) {
			Singleton<AudioTable>.Instance.Play("city.farm");
			CheckMissionQuest(CityId.farm, delegate() {
				if (!DoTaskCompleted(CityId.farm)) {
					ZoomMove(CityId.farm);
				}
			});
		} else {
			Notice.ShowNotice("6161", 2f);
		}
	}
	
	private void OnFishing() {
		if (IsUnlocked(CityId.fishing)) {
			Singleton<AudioTable>.Instance.Play("city.fishing");
			CheckMissionQuest(CityId.fishing, delegate() {
				if (!DoTaskCompleted(CityId.fishing)) {
					ZoomMove(CityId.fishing);
				}
			});
		} else {
			Notice.ShowNotice("6167", 2f);
		}
	}

	private void OnRanch() {
		if (IsUnlocked(CityId.ranch)) {
			Singleton<AudioTable>.Instance.Play("city.ranch");
			CheckMissionQuest(CityId.ranch, delegate() {
				if (!DoTaskCompleted(CityId.ranch)) {
					ZoomMove(CityId.ranch);
				}
			});
		} else {
			Notice.ShowNotice("6165", 2f);
		}
	}

	private void OnMarket() {
		if (IsUnlocked(CityId.market)) {
			Singleton<AudioTable>.Instance.Play("city.market");
			CheckMissionQuest(CityId.market, delegate() {
				if (!DoTaskCompleted(CityId.market)) {
					ZoomMove(CityId.market);
				}
			});
		} else {
			Notice.ShowNotice("6166", 2f);
		}
	}

	private void OnGoldmine() {
		if (IsUnlocked(CityId.goldmine)) {
			Singleton<AudioTable>.Instance.Play("city.goldmine");
			CheckMissionQuest(CityId.goldmine, delegate() {
				if (!DoTaskCompleted(CityId.goldmine)) {
					ZoomMove(CityId.goldmine);
				}
			});
		} else {
			Notice.ShowNotice("6160", 2f);
		}
	}

	private void OnSquare() {
		if (IsUnlocked(CityId.square)) {
			Singleton<AudioTable>.Instance.Play("city.square");
			CheckMissionQuest(CityId.square, delegate() {
				if (!DoTaskCompleted(CityId.square)) {
					ZoomMove(CityId.square);
				}
			});
		} else {
			Notice.ShowNotice("4863", 2f);
		}
	}

	private void OnWarehouse() {
		if (IsUnlocked(CityId.warehouse)) {
			Singleton<AudioTable>.Instance.Play("city.warehouse");
			CheckMissionQuest(CityId.warehouse, delegate() {
				if (!DoTaskCompleted(CityId.warehouse)) {
					ZoomMove(CityId.warehouse);
				}
			});
		} else {
			Notice.ShowNotice("6156", 2f);
		}
	}

	private void OnGuildRanking() {
		 // Ranking, tower-less den and banner handlers below skip the mission quest step; the
		 // guild ranking and den handlers also skip the unlock check.
		 RankingPopup.Open(null);
	}

	private void OnDimensionTower() {
		if (IsUnlocked(CityId.tower)) {
			TransitionPopup.ChangeScene("tower", true);
		} else {
			Notice.ShowNotice("6173", 2f);
		}
	}

    private void OnDen() {
		TransitionPopup.ChangeScene("den", true);
	}

	private void ShowSystemNotice() {
		MenuPopup.ShowNotice(true);
	}

	private void ShowSystemEvent() {
		PlatformBridge.Inst.OpenPromotion(null);
	}

	protected override void OnButtonImpl(KeyCode button, ButtonState state) {
		// Releasing Escape opens the quit popup.
		if (button == KeyCode.Escape && state == ButtonState.UP) {
			QuitPopup.Open();
		}
	}

	/// <summary>
	/// blur stays true unless focus is lost to a popup covering the full screen. Focus gained gives
	/// no blur and restored views. Focus lost to a partial popup or a non-popup gives blur and
	/// restored views. Focus lost to a full-screen popup gives no blur and releases the raid and
	/// guardian views.
	/// </summary>
	protected override void OnFocusImpl(bool focus, object triggerObj) {
		bool blur = true; 
		PopupBase popup;
		if ((popup = triggerObj as PopupBase) != null) {
			blur &= focus || !popup.IsCoveringFullScreen();
		}
		SetBlur(!focus && blur);
		if (blur) {
			var raidView = GameObject.FindObjectOfType<CityRaidView>();
			if (raidView != null) {
				raidView.Restore();
			}
			var guardianView = GameObject.FindObjectOfType<CityGuardianView>();
			if (guardianView != null) {
				guardianView.Restore();
			}
		} else {
			var raidView = GameObject.FindObjectOfType<CityRaidView>();
			if (raidView != null) {
				raidView.Release();
			}
			var guardianView = GameObject.FindObjectOfType<CityGuardianView>();
			if (guardianView != null) {
				guardianView.Release();
			}
		}
	}

	private void RefreshBuildings() {
		// Redraws only while the buildings are marked visible.
		if (buildingsVisible) {
			ShowBuildings();
		}
	}

	private void OnAd() {
	}

	protected override void OnApplicationPause(bool pauseStatus)
	{
		base.OnApplicationPause(pauseStatus);
		// On resume (pauseStatus false), alerts are refreshed. The Net.Instance check covers a
		// pause event arriving before the network layer exists.
		if (!pauseStatus && Net.Instance != null) {
			Net.Instance.RefreshAlert(null);
		}
	}

	/// <summary>
	/// A quest takes over only when the mission quest's building matches this city and its status
	/// is FINISHED or INVADER. In that case the quest plays and callback is never called; otherwise
	/// callback runs.
	/// </summary>
	private void CheckMissionQuest(CityId city, Action callback)
	{
		var building = buildings.Get(city);
		var simple = Net.Instance.GetMissionQuestSimple();
		bool hasQuest = false;
		if (simple != null && simple.Type_building != null)
		{
			var id = BuildingId.ParseEx(simple.Type_building); 

			if (id == building.GetBuildingId())
			{
				if (simple.Type_status == "FINISHED")
				{
					Singleton<MissionQuestPlayer>.Instance.StartMissionQuest(simple, null);
					hasQuest = true;
				}
				else if (simple.Type_status == "INVADER") {
					Singleton<MissionQuestPlayer>.Instance.StartMissionQuest(simple, null);
                    hasQuest = true;
				}
			}
		}
		if (!hasQuest)
		{
			ActionEx.Call(callback);
		}
	}

	public void ZoomMove(CityId city_id) {
		// Adds the info popup's type name to the tutorial conditions on every call, including the
		// reset call made by Init.
		Singleton<TutorialManager>.Inst.customConditions.Add(typeof(CityInfoPopup).Name);

		if(city_id == null) {
			this.mid_view = false;
			menu_switch.Set(true);
			this.zoom_cam.MoveTo("base");
		}
		else {
			// Input is blocked under the city id until the camera reaches the node named after the
			// city. Then the menu is hidden, input is unblocked, and the info popup opens; closing
			// the popup zooms back out.
			this.mid_view = true;
			InputBlocker.Show(city_id);
			zoom_cam.MoveTo(city_id.ToString(), delegate(){
				menu_switch.Set(false);
				InputBlocker.Hide(city_id);
				CityInfoPopup.Open(city_id, delegate(CityInfoPopup popup){
					ZoomOut();
				});
			});
		}
	}

	/// <summary>
	/// mid_view is cleared only when the tween ends, so Update waits for the camera to settle
	/// before it acts on a queued focus.
	/// </summary>
	private void ZoomOut() {
		InputBlocker.Show("zoom_out");
		zoom_cam.MoveTo("base", delegate() {
			InputBlocker.Hide("zoom_out");
			this.mid_view = false;
			menu_switch.Set(true);
		});
	}
	
	private void ClickBuilding(object o) {
		// Non-BuildingId input becomes null and matches nothing. TAVERN maps to the square
		// handler.
		var id = o as BuildingId;
		if (id == BuildingId.PALACE) {
			OnPalace();
		} else if (id == BuildingId.TAVERN) {
			OnSquare();
		} else if (id == BuildingId.KNIGHT_HALL) {
			OnKnightHall();
		} else if (id == BuildingId.PRISON) {
			OnPrison();
		} else if (id == BuildingId.WAREHOUSE) {
			OnWarehouse();
		} else if (id == BuildingId.FARM) {
			OnFarm();
		} else if (id == BuildingId.FISHING) {
			OnFishing();
		} else if (id == BuildingId.RANCH) {
			OnRanch();
		} else if (id == BuildingId.MARKET) {
			OnMarket();
		} else if (id == BuildingId.GOLDMINE) {
			OnGoldmine();
		} else if (id == BuildingId.LAB) {
			OnLab();
		} else if (id == BuildingId.BARRACKS) {
			OnBarrack();
		}		
	}	
	
	private void FocusBuilding(object o) {
		FocusBuilding(o, null);		
	}

	/// <summary>
	/// The first request wins. Later requests made while one is pending run their callback at once
	/// and do not scroll.
	/// </summary>
	private void FocusBuilding(object o, Action callback) {
		BuildingFocus data = o as BuildingFocus;

		if(building_focus == null) {
			building_focus = data;
			building_focus_callback = callback;
		} else {
			ActionEx.Call(callback);
		}
	}

	public static void CheckNewbie(Action callback) {
		MsgSetting setting = Net.Instance.GetSetting();
		MsgLegion legion = Net.Instance.GetMyLegion();
		MsgLord lord = Net.Instance.GetLord();
		
		// Automatically assigned legions see a notice, and callback is not called.
		if (legion.Type_legion == "LEGION_AUTO") {
			NoticePopup.Open(new NoticePopupData(1f, true, Message.Get("5893")));
		} else {
			ActionEx.Call(callback);
		}
	}

	public void Update() {
		if(!mid_view && building_focus != null && !building_focusing) {
			// The focus transform's name must parse as a CityId that has a Building in the map.
			CityId city_id = CityId.ParseIgnoreCase(building_focus.transform.name);
			Building building = buildings.Get(city_id);

			cityScroll.ResetPosition();

			building_focusing = true;
			// Works out to x divided by scale. For example, x 1200 with scale 2 gives 600.
			float building_x = building.transform.localPosition.x * (100 / (building_focus.scale * 100));
			float dest_x = building_x - cityScroll.transform.localPosition.x;
			// The square root gives the absolute distance, and the sign comes from comparing
			// building_x with the scroll x. So scroll_x equals dest_x: with building_x 600 and
			// scroll x 1400, it is -800.
			float abs_dest_x = (float)Math.Sqrt(dest_x*dest_x);
			float scroll_x = building_x < this.cityScroll.transform.localPosition.x ? -abs_dest_x : abs_dest_x;

			// Moves of 500 units or less skip the animation, and the callback runs in the same
			// frame.
			if(Math.Abs(scroll_x) > 500f) {
				log.Info("----scroll move x : {0}", scroll_x);
				// The callback is taken and the field nulled before it is called, so the callback
				// can queue a new focus request.
				cityScroll.MoveRelativeAni(new Vector3(scroll_x, 0, 0), false, ()=>{
		            this.building_focus = null;
		            this.building_focusing = false;
		            var focus_callback = this.building_focus_callback;
		            this.building_focus_callback = null;
		            ActionEx.Call(focus_callback);
				});

				cityScroll.RestrictWithinBounds(true);
			} else {
				log.Info("----no scroll move x : {0}", scroll_x);
				this.building_focus = null;
	            this.building_focusing = false;
	            var focus_callback = this.building_focus_callback;
	            this.building_focus_callback = null;
	            ActionEx.Call(focus_callback);
			}
		}
	}
}
