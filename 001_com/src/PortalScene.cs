/*
 * Runs the guild battlefield map scene. Init wires the buttons, merges castle, arena and neutral
 * spots into one list, and asks the server for portal state. The response fills spots, fog clouds,
 * treasures, trade ships and guild labels, then links the player's city spot and spreads links out
 * to reachable neighbours. Listeners added on enable re-run parts of that setup when spots, fog,
 * trade ships, lord or legion state change. The static brokenSpotId and report are read once in
 * the first portal response and then cleared. Trade ships are created per server record, kept in
 * tradeShips, and destroyed on refresh or when their last leg ends.
 */
using input.ex;
using UnityEngine;
using System;
using System.Collections.Generic;
using com.evlalix.network;
using config.ex;
using valvanor.util;

[RequireComponent(typeof(ButtonHandler))]
public class PortalScene : SceneBase
{
    /// <summary>
    /// Button ids that Init maps to handlers. OnMoveRaid also looks up RAID_BUTTON through
    /// GetButton, so renaming one here means changing the prefab's id too.
    /// </summary>
    private const string CITY_BUTTON = "city_btn";
    private const string INFO_BUTTON = "info_btn";
    private const string RAID_BUTTON = "raid_btn";
    private const string RAID_MOVE_BUTTON = "raid_move_btn";
    private const string TRADESHIP_BUTTON = "tradeship_btn";
    private const string INFO_MYTEAM_BUTTON = "info_myteam_btn";
    private const string INFO_ENEMY_BUTTON = "info_enemy_btn";

    /// <summary>
    /// Spot to centre on after the next portal load, read together with report. Both are reset to
    /// null once the city spot is found, so they affect only one load.
    /// </summary>
    public static string brokenSpotId = null;

    public PortalSpot[] castleList;
    public PortalSpot[] neutralList;
    public PortalSpot[] arenaList;
    public PortalCloudGroup[] cloudList;

    public CityRaidView raidView;
    public UIScrollView scroll;
    public UILabel prisonCount;
    public UILabel battleTitle;
    public GameObject cloudObj;
    public GameObject introObj;
    public UILabel battleResult;
    public valvanor.ngui.UIGridLayout buffGrid;
    public PortalShipPath tradeShipPrefab;
    public GameObject tradeBtnEffect;
    public Camera cam;
    public UITexture bg;
    public PinchZoom pinchZoom;
    public PassBackgroundParallax parallax;
    public PortalShipPath battleShip;
    public PortalGuildInfo guildInfo;

    public GameObject objPeace;

    public UILabel labelGuildNameMy;
    public UILabel labelGuildNameEnemy;
    public UILabel labelGuildMedalMy;
    public UILabel labelGuildMedalEnemy;
    public UILabel labelGuildRankMy;
    public UILabel labelGuildRankEnemy;

    /// <summary>
    /// Castle, arena and neutral spots combined in Init; every id lookup in this class searches
    /// this list.
    /// </summary>
    private List<PortalSpot> spots;
    private List<PortalShipPath> tradeShips;
    private TimerControl pursuadeTimer;
    private PortalSpot myCitySpot;

    private SpotInfoView _spotInfoView;
    /// <summary>
    /// Found on first use and cached. When no SpotInfoView exists, the search runs again on every
    /// access and callers get null.
    /// </summary>
    private SpotInfoView spotInfoView
    {
        get
        {
            if (_spotInfoView == null)
                _spotInfoView = FindObjectOfType<SpotInfoView>();
            return _spotInfoView;
        }
    }


    /// <summary>
    /// Path handed to the battle ship by ReturnShip.
    /// </summary>
    public static List<string> returnPath;
    public static MsgBattleReport report;
    /// <summary>
    /// Overwritten from Neutral_spot_lv_up_enable_num on every portal load in SetPortal.
    /// </summary>
    public static int minMemberCount;

    /// <summary>
    /// Destination of a trade ship the player sent. It is reset to null on each portal load and set
    /// again by SendTradeShip; while it is non-null, OnTradeShip opens the in-transit popup.
    /// </summary>
    private MsgPortalSpot tradeSpot;
    private MsgPortalTrade portalTrade;
    private MsgPortalTradeShip tradingShip;
    /// <summary>
    /// Unix seconds when the player's ship was registered (timeShip) and its remaining seconds at
    /// that moment (timeShipStart). OnTradeShip subtracts the time elapsed since then: registered
    /// at 1000 with 300 left and opened at 1060 gives 240.
    /// </summary>
    private static int timeShip;
    private static int timeShipStart;

    private MsgLegion enemyLegion;

    /// <summary>
    /// Every listener added here is removed in OnDisableImpl under the same name and handler. Both
    /// portal.refresh and legion.changed go to OnRefreshPortal.
    /// </summary>
    protected override void OnEnableImpl()
    {
        Net.Instance.RefreshAlert();
        EventComponent.RegisterListener("spot.changed", OnSpotChanged);
        EventComponent.RegisterListener("cloud.changed", OnCloudChanged);
        EventComponent.RegisterListener("trade.added", OnTradeShipAdded);
        EventComponent.RegisterListener("portal.effect", InitPortalInfo);
        EventComponent.RegisterListener("portal.refresh", OnRefreshPortal);
        EventComponent.RegisterListener("lord.changed", OnLordChanged);
        EventComponent.RegisterListener("legion.changed", OnRefreshPortal);
        StartCoroutine(CityScene.CheckIAMScene(0, 3600, "guild_battlefield"));
    }

    protected override void OnDisableImpl()
    {
        EventComponent.DeregisterListener("spot.changed", OnSpotChanged);
        EventComponent.DeregisterListener("cloud.changed", OnCloudChanged);
        EventComponent.DeregisterListener("trade.added", OnTradeShipAdded);
        EventComponent.DeregisterListener("portal.effect", InitPortalInfo);
        EventComponent.DeregisterListener("portal.refresh", OnRefreshPortal);
        EventComponent.DeregisterListener("lord.changed", OnLordChanged);
        EventComponent.DeregisterListener("legion.changed", OnRefreshPortal);
    }

    protected override void Init(ButtonHandler buttonHandler)
    {
        buttonHandler.SetCallback(CITY_BUTTON, OnCity);
        buttonHandler.SetCallback(INFO_BUTTON, OnInfoButton);
        buttonHandler.SetCallback(RAID_BUTTON, OnRaid);
        buttonHandler.SetCallback(RAID_MOVE_BUTTON, OnMoveRaid);
        buttonHandler.SetCallback(TRADESHIP_BUTTON, OnTradeShip);
        buttonHandler.SetCallback(INFO_MYTEAM_BUTTON, OnMyTeamInfo);
        buttonHandler.SetCallback(INFO_ENEMY_BUTTON, OnEnemyInfo);

        // Both lists are created before GetPortal because its callback fills and searches them.
        tradeShips = new List<PortalShipPath>();

        spots = new List<PortalSpot>();

        spots.AddRange(castleList);
        spots.AddRange(arenaList);
        spots.AddRange(neutralList);

        introObj.SetActiveEx(false);

        cloudObj.SetActiveEx(true);
        parallax.Play();

        if (cam != null)
        {
            // Restores the zoom that ExitScene saved, defaulting to 1.
            cam.fieldOfView = GamePrefs.GetFloat(PrefId.PORTAL_ZOOM, 1f);
            // Widens the background by 750 units for each unit of maximum zoom above 1; a max of 2
            // adds 750.
            bg.width+=(int)((pinchZoom.max-1f)*750);
        }

        TopMenu topMenu = FindObjectOfType<TopMenu>();
        // The top menu's back action sends the same Backspace-up input as the device key, so it
        // also gets the moving-ship check in OnButtonImpl.
        topMenu.backCallback = () =>
        {
            OnButton(KeyCode.Backspace, ButtonState.UP);
        };

        var popup = SingletonBehaviour<PopupManager>.Instance.GetInstance(typeof(TransitionPopup).Name) as TransitionPopup;
        if (popup != null)
        {
            // Keeps the transition popup open until the portal response arrives; the callback
            // closes it.
            popup.SetAutoClose(false);
        }

        Net.Instance.GetPortal(res =>
        {
            TransitionPopup.RequestClose();
            MsgLord myLord = Net.Instance.GetLord();
            
            // The enemy is the first legion in the response that is not the player's own. This is
            // null when no such legion exists, and SetGuildInfo then leaves the enemy's labels
            // unfilled.
            enemyLegion = res.Legions.Find(l => l.Id != myLord.Legion_id);

            // The first ever entry queues tutorial WM_A. Only later entries can queue the peace
            // tutorial WM_E, so both never fire on one entry.
            if (!GamePrefs.GetBool(PrefId.ENTER_PORTAL, false))
            {
                TutorialManager.Instance.InsertQuest("WM_A");
                GamePrefs.SetBool(PrefId.ENTER_PORTAL, true);
            }
            else if (myLord.Is_peace_mode && !GamePrefs.GetBool(PrefId.FIRST_PEACE, false))
            {
                TutorialManager.Instance.InsertQuest("WM_E");
                GamePrefs.SetBool(PrefId.FIRST_PEACE, true);
            }

            portalTrade = res.Trade;
            spotInfoView.portalTrade = portalTrade;

            // Cleared so that only ships in this response can mark a trade in transit;
            // SendTradeShip sets it again for the player's own ship.
            tradeSpot = null;
            spotInfoView.tradeSpot = tradeSpot;

            // The intro banner appears only when the player arrives from the city scene.
            if (SceneStack.HasPreviousScene() && SceneStack.PeekPreviousScene().Equals("city"))
            {                
                battleTitle.SetText(enemyLegion != null ? Message.Get("5009", enemyLegion.Name) : Message.Get("5010"));
                introObj.SetActiveEx(true);
            }
            // Runs before SetPortal so that tradeSpot is already set when SetPortal decides
            // whether the trade button effect shows.
            InitTradeShips(res.Trade_ships);
            SetPortal(res);
            SetGuildInfo(Net.Instance.GetMyLegion(), enemyLegion);

            // The player's own CITY spot. If it is missing from the response or the map, linking,
            // centring and broken-spot handling are all skipped, and brokenSpotId stays set for a
            // later load.
            var city = res.Spots.Find(s => Equals(s.Lord_id, myLord.Id) && s.Type_spot.Equals(PortalSpotType.CITY));
            if (city == null) return;
            myCitySpot = spots.Find(s => Equals(s.spotId, city.Id));
            if (myCitySpot == null) return;
            myCitySpot.SetLink(true);
            OpenNearbySpot(myCitySpot);

            // Centres on the battle spot only when that spot exists and a report is present;
            // otherwise it falls back to the city. The siege popup needs a neutral, non-empty spot
            // and a won report.
            if (!brokenSpotId.IsEmpty())
            {
                var brokenSpot = spots.Find(s => Equals(s.spotId, brokenSpotId));
                if (brokenSpot == null || report == null)
                    scroll.ScrollCenter(myCitySpot.transform);
                else
                {
                    scroll.ScrollCenter(brokenSpot.transform);
                    var data = brokenSpot.data;

                    if (data.Type_spot.Equals(PortalSpotType.NEUTRAL.ToString()) && MsgBattleReportEx.AmIWinner(report) && !data.Is_empty_neutral)
                    {
                        SiegeSuccessPopup.Open(data);
                    }
                }
                report = null;
                brokenSpotId = null;
            }
            else
            {
                scroll.ScrollCenter(myCitySpot.transform);
            }

        });
        DortelixLogBridge.SendActionLog("round", "start", string.Empty, "PORTAL", 0);
    }

    /// <summary>
    /// Spots are set first because later steps read spot data. The trade effect shows when the
    /// server reports a pending trade or the player has a ship in transit.
    /// </summary>
    private void SetPortal(MsgPortalIndexResponse res)
    {
        tradeBtnEffect.SetActiveEx(res.Trade != null || tradeSpot != null);
        minMemberCount = res.Neutral_spot_lv_up_enable_num;
        InitSpots(res.Spots);        
        InitCloudGroups(res.Warfogs);
        InitTreasures(res.Treasures);        
        InitPortalInfo(res.Portal);
    }

    /// <summary>
    /// The player's legion must be non-null. Enemy labels are left as they were when no enemy
    /// legion exists.
    /// </summary>
    private void SetGuildInfo(MsgLegion myLegion, MsgLegion enemyLegion)
    {
        labelGuildNameMy.SetText(myLegion.Name);
        if (enemyLegion != null) labelGuildNameEnemy.SetText(enemyLegion.Name);
        labelGuildMedalMy.SetNumber(myLegion.Medal_count);
        if (enemyLegion != null) labelGuildMedalEnemy.SetNumber(enemyLegion.Medal_count);
        GameEx.SetRank(labelGuildRankMy, myLegion.Rank, myLegion.Rank_delta, "FFFFFF");
        if (enemyLegion != null) GameEx.SetRank(labelGuildRankEnemy, enemyLegion.Rank, enemyLegion.Rank_delta, "FFFFFF");
    }

    /// <summary>
    /// Repeats the response handling in Init, without tutorials, intro, guild labels or centring.
    /// The peace marker refresh at the end is skipped when the city spot is not found.
    /// </summary>
    private void RefreshPortal(MsgPortalIndexResponse res)
    {
        MsgLord myLord = Net.Instance.GetLord();
        portalTrade = res.Trade;
        spotInfoView.portalTrade = portalTrade;

        tradeSpot = null;
        spotInfoView.tradeSpot = tradeSpot;

        InitTradeShips(res.Trade_ships);
        SetPortal(res);
        var city = res.Spots.Find(s => Equals(s.Lord_id, myLord.Id) && s.Type_spot.Equals(PortalSpotType.CITY));

        if (city == null) return;
        myCitySpot = spots.Find(s => Equals(s.spotId, city.Id));
        if (myCitySpot == null) return;
        myCitySpot.SetLink(true);
        OpenNearbySpot(myCitySpot);

        OnLordChanged();
    }

    private void OnLordChanged()
    {
        MsgLord lord = Net.Instance.GetLord();
        objPeace.SetActiveEx(lord.Is_peace_mode);
    }

    /// <summary>
    /// Players in an automatic legion are sent back to the city instead of getting a refreshed map.
    /// This runs for the refresh and legion events and on application pause.
    /// </summary>
    private void OnRefreshPortal()
    {
        MsgLegion legion = Net.Instance.GetMyLegion();
        if (legion.Type_legion == "LEGION_AUTO")
        {
            OnCityGo();
        }
        else
        {
            Net.Instance.GetPortal(res =>
            {
                RefreshPortal(res);
            });
        }
    }

    private void ReturnShip(PortalSpot home)
    {
        if (home != null)
        {
            MoveShip(home, returnPath);
        }
    }

    /// <summary>
    /// Linear search that returns the first spot whose id matches, or null.
    /// </summary>
    private PortalSpot FindSpot(string id, List<PortalSpot> list)
    {
        foreach (PortalSpot p in list)
        {
            if (id.EqualsEx(p.spotId))
                return p;
        }
        return null;
    }

    /// <summary>
    /// Depth-first spread of links from a linked spot. An edge is enabled when either end is
    /// passable. The IsLinked check before recursing stops cycles from looping. For example, if
    /// linked A has an unlinked neighbour B, the A–B edge is enabled, B is linked, and the spread
    /// continues from B. B is re-checked on entry, so an empty neutral B is linked but passes
    /// nothing on.
    /// </summary>
    private void OpenNearbySpot(PortalSpot spot, bool doAnim=false)
    {
        if (spot == null)
        {
            log.Error("Null spot coming");
            return;
        }

        var spotData = spot.data;

        if (spotData == null || !spot.IsLinked())
        {
            log.Info("Spot id {0} is not opened or not linked", spot.spotId);
            return;
        }
        if (spotData.Is_empty_neutral)
        {
            log.Info("Spot id {0} is empty neutral", spot.spotId);
            return;
        }

        spot.edges.ForEachEx(n =>
        {
            var otherSpot = n.GetOtherSpot(spot);
            var otherSpotData = otherSpot != null ? otherSpot.data : null;
            //There is not spot on other side
            if (otherSpot == null || otherSpotData == null)
                return;
            if (!(PortalSpot.IsPassable(otherSpot) || PortalSpot.IsPassable(spot)))
                return;
            n.SetEdgeEnbale(true, doAnim, spot);
            if (!otherSpot.IsLinked())
            {
                otherSpot.SetLink(true);
                OpenNearbySpot(otherSpot, doAnim);
            }
        });
    }

    /// <summary>
    /// Applies a pushed spot update. Updates for spots not on the map are ignored.
    /// </summary>
    private void OnSpotChanged(object obj)
    {
        MsgPortalSpot data = obj as MsgPortalSpot;
        if (data == null) return;
        PortalSpot spot = spots.Find(s => s.spotId.EqualsEx(data.Id));

        if (spot == null) return;
        spot.Init(data);

        // Only the neighbours are tested: if any of them is passable, this spot is linked and the
        // spread continues with animation. Otherwise all of its edges are turned off.
        PortalEdge e = spot.edges.Find(n =>
        {
            if (n == null) return false;
            var otherSpot = n.GetOtherSpot(spot);
            return PortalSpot.IsPassable(otherSpot);
        });

        if (e!=null)
        {
            spot.SetLink(true);
            OpenNearbySpot(spot, true);
        }
        else
        {
            // none of neighbors is activated
            spot.edges.ForEachEx(edge =>
            edge.SetEdgeEnbale(false));
        }

    }

    /// <summary>
    /// The payload is cast without a null check, while a null Warfogs list is ignored by
    /// InitCloudGroups.
    /// </summary>
    private void OnCloudChanged(object obj)
    {
        MsgPortalWarfogResponse res = obj as MsgPortalWarfogResponse;
        InitCloudGroups(res.Warfogs);
    }

    /// <summary>
    /// The first and last entries of the ship's path give its start and end spots.
    /// </summary>
    private void OnTradeShipAdded(object obj)
    {
        MsgPortalTradeShip data = obj as MsgPortalTradeShip;
        PortalSpot start = FindSpot(data.Path[0], spots);
        PortalSpot end = FindSpot(data.Path.GetLast(), spots);
        SendTradeShip(start, end, data);
    }

    /// <summary>
    /// All edges are turned off first, and OpenNearbySpot turns the reachable ones back on. Spots
    /// missing from the response are reset with SetEmpty.
    /// </summary>
    private void InitSpots(List<MsgPortalSpot> dataList)
    {
        spots.ForEachEx
            (spot =>
                {
                    spot.edges.ForEachEx(e => e.SetEdgeEnbale(false));
                    MsgPortalSpot data = dataList.Find(s => s.Id.EqualsEx(spot.spotId));
                    if (data != null)
                    {
                        spot.Init(data);
                    }
                    else
                    {
                        spot.SetEmpty();
                    }
                }
            );
    }

    /// <summary>
    /// A null list leaves the clouds as they are. Groups with no matching fog record are cleared.
    /// </summary>
    private void InitCloudGroups(List<MsgPortalWarfog> fogs)
    {
        if (fogs == null) return;
        cloudList.ForEachEx
            (group =>
                {
                  MsgPortalWarfog data = fogs.Find(f => f.Id == group.cloudId);
                  if (data!=null)
                  {
                      group.Init(data);
                  }
                  else
                  {
                      group.ClearCloud();
                  }   
                }
            );
    }

    /// <summary>
    /// Each cloud group gets the treasures whose Warfog_id matches its cloudId, which can be an
    /// empty list.
    /// </summary>
    private void InitTreasures(List<MsgPortalTreasure> treasures)
    {
        if (treasures == null) return;
        cloudList.ForEachEx
            (group =>
            {
                group.SetTreasure(treasures.FindAll(f => f.Warfog_id == group.cloudId)); 
            }
            );

    }

    /// <summary>
    /// A null list keeps the current ships. Any other list, even an empty one, destroys every ship
    /// before rebuilding.
    /// </summary>
    private void InitTradeShips(List<MsgPortalTradeShip> ships)
    {
        if (ships == null) return;
        tradeShips.ForEachEx(s =>
                                 {
                                     s.Stop();
                                     s.SetActiveEx(false);
                                     ObjectEx.DestroyEx(s);
                                 });
        tradeShips.Clear();

        ships.ForEachEx(ship =>
                        {
                            PortalSpot start = FindSpot(ship.Path[0], spots);
                            PortalSpot end = FindSpot(ship.Path.GetLast(), spots);
                            SendTradeShip(start, end, ship);
                        });
    }


    /// <summary>
    /// A ship that starts at one of the player's spots becomes the tracked trade, feeding the trade
    /// button and SpotInfoView.
    /// </summary>
    public void SendTradeShip(PortalSpot f, PortalSpot t, MsgPortalTradeShip s)
    {
        var ship = tradeShipPrefab.InstantiateEx();
        tradeShips.Add(ship);

        if (f.data != null && f.data.Lord_id == Net.Instance.GetLord().Id && t.data != null)
        {
            tradeSpot = t.data;
            tradingShip = s;
            timeShip = (int)(System.DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
            timeShipStart = tradingShip.Time_remains;
            spotInfoView.tradeSpot = tradeSpot;
            spotInfoView.tradingShip = tradingShip;
            tradeBtnEffect.SetActiveEx(true);
        }

        // This is the fraction of trip time already used. With Time_max 600 and 400 remaining, the
        // result is 0.33, so the ship sails out and then back. With 200 remaining, it is 0.67, so
        // only the return leg is shown. A Time_max of 0 gives NaN or infinity here instead of an
        // exception.
        float arrivalPercent = (float)(s.Time_max - s.Time_remains) / (float)s.Time_max;

        if (arrivalPercent <= 0.5f) {
            ship.Move(t, s.Path, s, () => {
                CheckDeliveredIsMine(t);
                // Reverses the message's own path list in place for the return leg, which then
                // starts with half the maximum time left.
                s.Path.Reverse();
                s.Time_remains = s.Time_max / 2;
                ship.Move(f, s.Path, s, () => {
                    CheckDeliveredIsMine(f);
                    tradeShips.Remove(ship);
                    ObjectEx.DestroyEx(ship);
                });
            });
        } else {
            s.Path.Reverse();
            ship.Move(f, s.Path, s, () => {
                CheckDeliveredIsMine(f);
                tradeShips.Remove(ship);
                ObjectEx.DestroyEx(ship);
            });
        }

    }

    /// <summary>
    /// When the destination spot belongs to the player, trade state is fetched again and the trade
    /// button is highlighted.
    /// </summary>
    private void CheckDeliveredIsMine(PortalSpot dst)
    {
        string dstId = dst.data.Lord_id;
        MsgLord myLord = Net.Instance.GetLord();
        if (dstId.EqualsEx(myLord.Id))
        {
            Net.Instance.GetPortal(res =>
            {
                portalTrade = res.Trade;
            });
            tradeBtnEffect.SetActiveEx(true);
        }
    }

    /// <summary>
    /// Also handles the portal.effect event, so the payload has to be a MsgPortal.
    /// </summary>
    private void InitPortalInfo(object p)
    {
        MsgPortal data = p as MsgPortal;
        battleResult.SetText(Message.Get("4854", data.Win_count, data.Lose_count));
        guildInfo.Set(data.Win_count, data.Lose_count);
    }

    /// <summary>
    /// trans is false only when focus is lost to a full-screen popup. In that case the scene gets
    /// no blur and the raid view is released; any other focus loss blurs it and keeps the raid
    /// view.
    /// </summary>
    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
        bool trans = true;

        PopupBase popup = triggerObj as PopupBase;
        if (popup != null)
        {
            trans &= focus || !popup.IsCoveringFullScreen();
        }
        SetBlur(!focus && trans);
        if (raidView == null) return;
        if (trans)
            raidView.Restore();
        else
            raidView.Release();
    }

    private void ExitScene(object scene, Action callback = null)
    {
        // Saves the zoom so that the next Init can restore it.
        GamePrefs.SetFloat(PrefId.PORTAL_ZOOM, cam.fieldOfView);
        TransitionPopup.ChangeScene(scene, true, callback);
    }

    private void OnPrisonerNew()
    {
        if (pursuadeTimer != null)
        {
            pursuadeTimer.Stop();
        }
    }

    private void OnTradeShip()
    {
        tradeBtnEffect.SetActiveEx(false);
        if (tradeSpot != null)
        {
            // Estimates the ship's remaining time from the elapsed wall-clock seconds, not from
            // the server.
            int nowtime = (int)(System.DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
            tradingShip.Time_remains = timeShipStart-(nowtime-timeShip);

            TradeShipPopup.Open(new TradeShipPopupData(tradeSpot, null, 1, true, tradingShip));
        }
        else if (portalTrade!=null && portalTrade.Is_sender)
        {
            // A trade the player sent that has no ship on the map opens the popup for the
            // receiving spot.
            MsgPortalSpot spot = spots.Find(s => Equals(s.spotId, portalTrade.Receiver_spot)).data;
            TradeShipPopup.Open(new TradeShipPopupData(spot, portalTrade, 1, false, null));
        }
        else
        {
            // With no trade in progress, history is shown instead. Only entries with an opposite
            // party are kept, sorted newest first; notice 8003 shows when none are left.
            Net.Instance.GetTradeHistory(res=>
            {
                if (res.Histories.Count > 0)
                {
                    List<MsgPortalTradeHistory> tradeHistories = new List<MsgPortalTradeHistory>();

                    foreach (var history in res.Histories)
                    {
                        if (history.Opposite_id!=null)
                        {
                            tradeHistories.Add(history);
                        }
                    }

                    if (tradeHistories.Count > 0)
                    {
                        tradeHistories.Sort((x, y) => y.Time.CompareTo(x.Time));
                        TradeHistoryPopup.Open(tradeHistories);
                    } else
                    {
                        Notice.ShowNotice("8003");
                    }
                } else
                {
                    Notice.ShowNotice("8003");
                }                
            });
        }
    }

    private void OnRaid()
    {
        // Raiding is blocked while the battle ship is moving, the same check the back key uses.
        if (spotInfoView!=null && spotInfoView.battleShip.isMoving)
        {
            Notice.ShowNotice("6154");
            return;
        }
        if (Building.IsRaidReward())
        {
            Building.RaidReward(() => raidView.Restore());
        }
        else
        {
            RaidPopup.Open(res => raidView.Restore());
        }
    }

    private void OnMoveRaid()
    {
        scroll.ScrollCenter(GetButton(RAID_BUTTON).transform);
    }

    private void OnCity()
    {
        if (myCitySpot != null && myCitySpot.transform != null)
        {
            EventComponent.SendEvent("spot.selected", myCitySpot);
            scroll.ScrollCenter(myCitySpot.bubbleIcon.transform);
        }
    }

    private void OnCityGo()
    {
        PopupManager.CloseAll();
        ExitScene("city");
    }

    protected override void OnButtonImpl(KeyCode button, ButtonState state)
    {
        const string HOME = "city";
        if (button == KeyCode.Backspace && state == ButtonState.UP)
        {
            if (spotInfoView != null && spotInfoView.battleShip.isMoving)
            {
                Notice.ShowNotice("6154");
                return;
            }
            ExitScene(HOME);
        }
    }

    /// <summary>
    /// The portal is refreshed on both pause and resume.
    /// </summary>
    protected override void OnApplicationPause(bool pauseStatus)
    {
        base.OnApplicationPause(pauseStatus);
        OnRefreshPortal();
    }

    static private DateTime pauseTime;

    static internal void PortalErrorCallback(int code, string msg, string msgCode)
    {
        // Server errors whose message-code number, from StringEx.GetSuffixNumber, is between 215
        // and 220 inclusive close all popups. They then raise portal.refresh, which reaches
        // OnRefreshPortal only while this scene is enabled.
        int messageCode = StringEx.GetSuffixNumber(msgCode);

        if (215 <= messageCode && messageCode <= 220)
        {
            PopupManager.CloseAll();
            EventComponent.SendEvent("portal.refresh", null);
        }
    }

    private void OnInfoButton()
    {
        // Refreshes the map first, then centres on the spot picked in the info popup. Nothing
        // moves if the popup was closed with its close button or no spot was picked.
        Net.Instance.GetPortal(res =>
        {
            RefreshPortal(res);
            PortalInfoPopup.Open(res.Spots, res.Portal, p =>
            {
                string spotId = p.GetSelectedSpotId();
                if (p.IsCloseButtonClicked() || spotId.IsEmpty()) return;
                PortalSpot spot = FindSpot(spotId, spots);
                if (spot == null) return;
                scroll.ScrollCenter(spot.transform);
            });
        });
    }

    private void OnMyTeamInfo()
    {
        LegionMemberListPopup.Open();
    }

    private void OnEnemyInfo()
    {
        LegionMemberListPopup.Open(enemyLegion);
    }

    /// <summary>
    /// The battle ship follows the given id path to the spot and runs the callback as its
    /// completion action.
    /// </summary>
    public void MoveShip(PortalSpot spot, List<string> path, Action callback = null)
    {
        battleShip.Move(spot, path, callback);
    }
}
