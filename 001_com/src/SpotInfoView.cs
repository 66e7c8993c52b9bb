/*
 * Shows the tooltip panel for the selected portal spot and runs its action buttons.
 * "spot.selected" and "spot.changed" events set or refresh selectedSpot. Each refresh fills labels
 * and backgrounds in SetSpotInfo, picks the button set in SetButtonSwitch, may insert a
 * first-visit tutorial, and then places the tooltip on the spot. Button handlers read
 * selectedSpot.data and call Net.Instance, and their replies open popups or send events. The
 * attack path runs a chain of checks before AttackPopup. It then moves the battle ship and either
 * sends "spot.changed" with the new spot data or loads a battle report.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SBP = PortalShipPath;
using System;
using com.evlalix.network;
using valvanor.scene;
using valvanor.ngui;
using config.ex;

public class SpotInfoView : MonoBehaviour {
	public UILabel trapLevel;
	public UILabel wallLevel;
	public UILabel neutralDesc;
	public UILabel medalLabel;
	public UILabel goldLabel;
	public UILabel foodLabel;
	public UIButton cityBtn, defBtn, attackBtn, retreatBtn, deployBtn, tradeBtn, practiceBtn, infoBtn, negoBtn;
	public PortalShipPath battleShip;
	public Information tooltip;
	public ObjSwitch btnSwitch, uiSwitch;
  public UIGridLayout moraleGrid;
  public UIProgressBar barRepair;
  public UILabel labelDurability;
	
	/// <summary>
	/// Set on each "spot.selected" event, or to null if the event object is not a PortalSpot. Every
	/// button handler reads its data when clicked.
	/// </summary>
	private PortalSpot selectedSpot;
	private Transform trans;
	/// <summary>
	/// Computed once in Start and not recomputed afterwards. GuideCallback still checks each pref,
	/// so a tutorial is not inserted twice.
	/// </summary>
	private bool useGuide;
  public UIProgressBar harvestBar;
  public UILabel harvestLabel;
  public UILabel harvestRemainTime;

  public GameObject bg1;
  public GameObject bg2;
  public GameObject bg_small1;
  public GameObject bg_small2;
  public UILabel neutralDesc_small;
  public MsgPortalTrade portalTrade;
  public MsgPortalSpot tradeSpot;
  public MsgPortalTradeShip tradingShip;
  public UILabel neutralProductionLabel;
  public UILabel maxLevelLabel;
	
	void Awake() {
		// The Transform is cached in Awake because OnSpotSelected moves it on every selection.
		trans = transform;
	}
		
	void Start () {
		// deployBtn and practiceBtn share OnAttack with attackBtn. Which of them the player sees
		// depends on the button switch chosen in SetButtonSwitch.
		cityBtn.SetCallback(OnCity);
		defBtn.SetCallback(OnDefence);
		attackBtn.SetCallback(OnAttack);
		retreatBtn.SetCallback(OnRetreat);
		deployBtn.SetCallback(OnAttack);
		tradeBtn.SetCallback(OnTrade);
    practiceBtn.SetCallback(OnAttack);
    negoBtn.SetCallback(OnNegotiate);
    infoBtn.SetCallback(OnInfo);
		tooltip.btnClose.SetCallback(tooltip.Close);
		tooltip.Close();
		useGuide = NeedGuideCallback();
		// These two listeners are removed in OnDestroy with the same handler delegates.
		EventComponent.RegisterListener("spot.selected", OnSpotSelected);
		EventComponent.RegisterListener("spot.changed", OnSpotChanged);
	}
	
  void OnDestroy() {
		EventComponent.DeregisterListener("spot.selected", OnSpotSelected);
		EventComponent.DeregisterListener("spot.changed", OnSpotChanged);
	}
	
  /// <summary>
  /// Redraws only when the changed spot has the same Id as the current selection. It swaps in the
  /// new data and reruns OnSpotSelected. OnRetreat also calls this directly with the spot returned
  /// by the server.
  /// </summary>
  void OnSpotChanged(object obj) {
		MsgPortalSpot new_spot = obj as MsgPortalSpot;
		if (selectedSpot != null && new_spot.Id == selectedSpot.spotId) {
			selectedSpot.data = new_spot;
			OnSpotSelected(selectedSpot);
		}
	}
	
  void OnSpotSelected(object obj) {
		selectedSpot = obj as PortalSpot;
		if (selectedSpot != null) {
			MsgPortalSpot data = selectedSpot.data;
			// EMPTY spots return early, so the tooltip keeps whatever visibility and position it
			// already had.
			if (!data.Type_spot.Equals(PortalSpotType.EMPTY)) {
				SetSpotInfo(data);
				SetButtonSwitch(data);
				if(useGuide) {
					GuideCallback(data);
				}
				tooltip.SetVisible(true);
				trans.position = selectedSpot.transform.position;
			}
		} else {
			Debug.LogError("Other object coming to OnSpotSelected");
		}
	}
	
	void SetSpotType(PortalSpotBtnSwitch spotType) {
		btnSwitch.Set(spotType);
		// The spot category is also stored in a static on BattleScene so the battle scene can read
		// it after the scene changes.
		BattleScene.portalSpotType = spotType;
	}
	
	void SetSpotInfo(MsgPortalSpot data) {
    // Starts from the large layout with the small backgrounds, small description and max-level
    // label hidden. The NEUTRAL branches below then switch layouts, while CITY keeps this base
    // state.
    bg1.SetActive(true);
    bg_small1.SetActive(false);
    bg_small2.SetActive(false);
    neutralDesc_small.SetActiveEx(false);
    maxLevelLabel.SetActiveEx(false);
    if (data.Type_spot.Equals(PortalSpotType.NEUTRAL)) {
      uiSwitch.Set(PortalSpotUISwitch.NEUTRAL);
      GameEx.SetLevel(trapLevel, data.Trap_level);
      GameEx.SetLevel(wallLevel, data.Wall_level);
      neutralDesc.SetText(data.Desc);
      neutralDesc_small.SetText(data.Desc);
      MsgLord lord = Net.Instance.GetLord();
      // A null Lord_id counts as not owned.
      bool isMine = data.Lord_id != null && data.Lord_id.Equals(lord.Id);
      if (isMine || data.Is_friendly) {
        if (data.Production_time > 0) {
          // Current Unix time in seconds, so d is the number of seconds since the spot was
          // conquered.
          int now = (int)(DateTime.UtcNow - new DateTime(1970,1,1)).TotalSeconds;
          int d = now - data.Conquested_at;
          neutralDesc.SetActiveEx(true);
          neutralDesc_small.SetActiveEx(false);
          bg1.SetActive(true);
          bg2.SetActive(true);
          bg_small1.SetActive(false);
          bg_small2.SetActive(false);
          if (data.Is_productive) {
            // The three productive cases are checked in order: level 10 or more shows the
            // max-level label, then too few legion members (below PortalScene.minMemberCount)
            // shows a warning over the bar, and otherwise the production label is shown.
            if (data.Level >= 10) {
              neutralProductionLabel.SetMessage("7994");
              maxLevelLabel.SetActiveEx(true);
            }
            else if(Net.Instance.GetMyLegion().Member_count < PortalScene.minMemberCount) {
              harvestBar.SetActiveEx(true);
              harvestLabel.SetActiveEx(true);
              harvestLabel.SetText(Message.Get("8060"));
            }
            else {
              neutralProductionLabel.SetMessage("6218");
            }
          }
          else {
            // When the spot is not productive and the legion is too small, the bar is hidden and
            // only the warning text shows.
            if (Net.Instance.GetMyLegion().Member_count < PortalScene.minMemberCount) {
              harvestBar.SetActiveEx(false);
              harvestLabel.SetActiveEx(true);
              harvestLabel.SetText(Message.Get("8061"));
            }
            else {
              neutralProductionLabel.SetMessage("1355");
            }
          }
          // Progress within the current production cycle. For example, conquered 1000 s ago with
          // Production_time 300 gives 1000 % 300 = 100, so the bar shows 100/300 and 200 s remain.
          // It is set here so the bar is correct before the coroutine's first tick.
          harvestBar.SetValue(d % data.Production_time, data.Production_time);
          // Each refresh of a producing spot stops the earlier timer before starting a new one.
          StopAllCoroutines();
          StartCoroutine(checkHarvestBar(d % data.Production_time, data.Production_time));
        }
        else {
          neutralDesc.SetActiveEx(false);
          neutralDesc_small.SetActiveEx(true);
          // An owned or friendly spot without production puts the small description at Y 120. The
          // non-owned branch below uses 100.
          neutralDesc_small.transform.SetLocalPositionY(120);
          bg1.SetActive(false);
          bg2.SetActive(false);
          bg_small1.SetActive(true);
          bg_small2.SetActive(true);
          maxLevelLabel.SetActiveEx(true);
          harvestLabel.SetActiveEx(false);
          harvestBar.SetActiveEx(false);
        }
      }
      else {
        neutralDesc.SetActiveEx(false);
        neutralDesc_small.SetActiveEx(true);
        neutralDesc_small.transform.SetLocalPositionY(100);
        bg1.SetActive(false);
        bg2.SetActive(false);
        bg_small1.SetActive(true);
        bg_small2.SetActive(true);
        harvestLabel.SetActiveEx(false);
        harvestBar.SetActiveEx(false);
      }
    }
    else if (data.Type_spot.Equals(PortalSpotType.CITY)) {
      uiSwitch.Set(PortalSpotUISwitch.CITY);
      medalLabel.SetText(data.Medal.ToString());
      goldLabel.SetText(data.Gold.ToString());
      foodLabel.SetText(data.Food.ToString());
      barRepair.SetValue(data.Wall_durability, data.Wall_durability_max);
      // barRepair.value is read back as a fraction, multiplied by 100 and truncated by the int
      // cast. For example, 0.756 becomes "75%".
      labelDurability.SetText("{0}%", (int)(barRepair.value * 100));
    }
	}
	
  /// <summary>
  /// i counts fifths of a second, one step per 0.2 s wait, and the display updates only on whole
  /// seconds. For example, currentTime 100 and maxTime 300 run i from 500 to 1500. At i = 505 the
  /// bar reads 101/300 and 199 s remain.
  /// </summary>
  IEnumerator checkHarvestBar(int currentTime, int maxTime) {
    for (int i = currentTime * 5; i <= maxTime * 5; i++) {
      if (i % 5 == 0) {
        harvestBar.SetValue(i / 5, maxTime);
        int remain = maxTime - i / 5;
        harvestRemainTime.SetTimeDurationReadable(remain);
      }
      yield return new WaitForSeconds(0.2f);
      // Checked after every wait, so hiding or disabling the bar ends the countdown within 0.2 s.
      if (!harvestBar.isActiveAndEnabled) {
        yield break;
      }
    }

    // At the end of a cycle the bar resets to zero. While the bar is still active, a fresh
    // countdown from 0 runs for the next production cycle.
    harvestBar.SetValue(0, maxTime);
    if (harvestBar.isActiveAndEnabled) {
      yield return StartCoroutine(checkHarvestBar(0, maxTime));
    }
  }

	void SetButtonSwitch(MsgPortalSpot data) {
		MsgLegion legion = Net.Instance.GetMyLegion();
		MsgLord lord = Net.Instance.GetLord();
		bool isMine = data.Lord_id != null && data.Lord_id.Equals(lord.Id);
		// Checked first: a spot that is not linked and not owned gets the UNLINKED buttons
		// whatever its type.
		if (!selectedSpot.IsLinked() && !isMine) {
			SetSpotType(PortalSpotBtnSwitch.UNLINKED);
		}
		else if (data.Type_spot.Equals(PortalSpotType.CITY)) {
			if (isMine) {
				SetSpotType(PortalSpotBtnSwitch.MINE);
			}
			else if (data.Is_friendly) {
				SetSpotType(PortalSpotBtnSwitch.ALLY);
				tradeBtn.SetButtonActive(true);
			}
			else {
				SetSpotType(PortalSpotBtnSwitch.ATTACK);
        // One morale cell per point the attack needs. For example, Need_morale 3 creates three
        // unset cells.
        moraleGrid.SetModel(this, new bool[data.Need_morale]);
        UILabel attackLabel = attackBtn.GetComponentInChildren<UILabel>();
        attackLabel.SetText(Message.Get("1110"));
        negoBtn.SetActiveEx(true);
        // The attack button stays hidden while the spot is at peace or already defeated, though
        // the ATTACK switch and morale grid still show.
        attackBtn.SetActiveEx(!(data.Is_peace || data.Is_defeated));
			}
		}
		else if (data.Type_spot.Equals(PortalSpotType.NEUTRAL)) {
      if (data.Is_friendly || isMine) {
				SetSpotType(PortalSpotBtnSwitch.INFO);
				// Retreat and deploy are offered only on the player's own spot, depending on
				// whether troops are deployed there. A friendly spot gets neither.
				retreatBtn.SetActiveEx(isMine && data.Is_deployed);
				deployBtn.SetActiveEx(isMine && !data.Is_deployed);
			}
			else if (data.Is_empty_neutral) {
				SetSpotType(PortalSpotBtnSwitch.INFO);
        retreatBtn.SetActiveEx(false);
				deployBtn.SetActiveEx(!data.Is_deployed);
			}
			else {
        SetSpotType(PortalSpotBtnSwitch.ATTACK);
        moraleGrid.SetModel(this, new bool[data.Need_morale]);
        UILabel attackLabel = Compatibility.GetComponentInChildrenEx<UILabel>(attackBtn);
        // The label depends on whether a legion holds this neutral spot. Negotiation is offered
        // only on the city branch.
        attackLabel.SetText(Message.Get(data.Legion_id.IsNotEmpty() ? "1110" : "1012"));
        negoBtn.SetActiveEx(false);
        attackBtn.SetActiveEx(!(data.Is_peace || data.Is_defeated));
			}
		}
		else {
      SetSpotType(PortalSpotBtnSwitch.ATTACK);
      moraleGrid.SetModel(this, new bool[data.Need_morale]);
      UILabel attackLabel = attackBtn.GetComponentInChildren<UILabel>();
      attackLabel.SetText(Message.Get("1110"));
      negoBtn.SetActiveEx(false);
      attackBtn.SetActiveEx(!(data.Is_peace || data.Is_defeated));
		}
	}

	void OnDefence() {
		GuardianPopup.Open(null);
	}
	
	void OnAttack() {
		// spot is captured at click time. selectedSpot inside the callbacks is read only when the
		// server reply arrives.
		MsgPortalSpot spot = selectedSpot.data;
		// Empty neutral spots go through the morale check with 0 and send no analytics. Every
		// other spot needs Need_morale and is tracked with Sway events.
		if (spot.Is_empty_neutral) {
			OnAttack_Check(0, delegate(AttackPopup p) {
				MsgPortalAttackRequest req = new MsgPortalAttackRequest();
				req.Hero_ids = p.GetHeroIds();
				req.Slot_ids = p.GetSlotIndex();
				req.Spot_id = spot.Id;
			  Net.Instance.AttackPortal(req, delegate(MsgPortalAttackResponse res) {
					p.Close();
					tooltip.Close();
					battleShip.Move(selectedSpot, res.Path, delegate {
						// No report means the spot changed hands without a battle. The success
						// popup is skipped for empty neutrals, and "spot.changed" feeds back into
						// OnSpotChanged to redraw the tooltip data.
						if (res.Report == null) {
							if (!spot.Is_empty_neutral) {
								SiegeSuccessPopup.Open(spot);
							}
							EventComponent.SendEvent("spot.changed", res.Spot);
							EventComponent.SendEvent("portal.effect", res.Portal);
						}
						else {
							// The spot id and report are kept in PortalScene statics for use after
							// the battle scene. A player who did not win is sent to the battle
							// arena navigator.
							PortalScene.brokenSpotId = spot.Id;
							BattleScene.Load(res.Report_id, res.Report, () => {
								bool deadless = BattleScene.Report.AmIWinner();
								PortalScene.report = BattleScene.Report;
								if (!deadless) {
									EventComponent.SendEvent("navigator.open", NavigatorCondiType.BATTLE_ARENA);
								}
							});
						}
					});
				}, PortalScene.PortalErrorCallback);
			});		
		}
		else {
			OnAttack_Check(spot.Need_morale, delegate(AttackPopup p) {
				MsgPortalAttackRequest req = new MsgPortalAttackRequest();
				req.Hero_ids = p.GetHeroIds();
				req.Slot_ids = p.GetSlotIndex();
				req.Spot_id = spot.Id;

        Dictionary<string, string> paramSway = Net.Instance.setAndGetSwayParam();
        paramSway.Add("id", spot.Id.GetHashCode().ToString());
        paramSway.Add("category", "guildbattle");
        paramSway.Add("purpose", spot.Legion_id.IsEmpty() ? "neutral" : "pvp");
        // "stage_end" is opened as a timed event here and closed by trackTimedEventEnd in the
        // battle-report callback, with the result added there.
        Sway.trackEvent("stage_beg", paramSway);
        Sway.trackTimedEventBegin("stage_end", paramSway);
			  Net.Instance.AttackPortal(req, delegate(MsgPortalAttackResponse res) {
					p.Close();
					tooltip.Close();
					battleShip.Move(selectedSpot, res.Path, delegate {
						if (res.Report == null) {
							if (!spot.Is_empty_neutral) {
								SiegeSuccessPopup.Open(spot);
							}
							EventComponent.SendEvent("spot.changed", res.Spot);
							EventComponent.SendEvent("portal.effect", res.Portal);
						}
						else {
							PortalScene.brokenSpotId = spot.Id;
							BattleScene.Load(res.Report_id, res.Report, () => {
                bool deadless = BattleScene.Report.AmIWinner();
								PortalScene.report = BattleScene.Report;

                Dictionary<string, string> param = Net.Instance.setAndGetSwayParam();
                param.Add("purpose", spot.Legion_id.IsEmpty() ? "neutral" : "pvp");
                param.Add("id", spot.Id);
                param.Add("category", "guildbattle");
                param.Add("result", deadless ? "win" : "lose");
                Sway.trackTimedEventEnd("stage_end", param);
								if (!deadless) {
									EventComponent.SendEvent("navigator.open", NavigatorCondiType.BATTLE_ARENA);
								}
							});
						}
					});
				}, PortalScene.PortalErrorCallback);
			});
		}
	}
	
	/// <summary>
	/// Nested callbacks run the steps in order: morale check, peace check, hero index refresh, then
	/// a scout of the spot's defenders. Each step runs only if the one before calls back.
	/// AttackPopup finally gets a deck built from the scouted defenders and all owned heroes, and
	/// it calls attackRequest with itself.
	/// </summary>
	void OnAttack_Check(int morale, System.Action<AttackPopup> attackRequest) {
		MsgPortalSpot spot = selectedSpot.data;
		AttackPopup.CheckMorale(morale, delegate {
			AttackPopup.CheckPeace(delegate {
				Net.Instance.GetHeroIndex(false, delegate(MsgHeroIndexResponse res) {
					Net.Instance.ScoutPortal(spot.Id, delegate(MsgPortalScoutResponse scout) {
						HeroMap Heroes = Net.Instance.GetHeroes();
						List<MsgHero> slotted_heroes = scout.Heroes.Serialize(scout.Slot_ids);
						// ConvertAll returns a new list, so the popup holds its own list of the
						// same hero objects.
						List<MsgHero> heroes = Heroes.GetHeroes().ConvertAll(h => h);
						List<MsgTactic> tactics = Net.Instance.GetSetting().Raid_tactics;
              
						if (spot.Type_spot.Equals(PortalSpotType.NEUTRAL)) {
							// Neutral spots use the neutral deck and pass no raid tactics. Every
							// other type uses the PvP deck with the setting's Raid_tactics.
							var data = new AttackPopupData(AttackPopup.DECK.E_DECK_PORTAL_NEUTRAL, "PORTAL_NEUTRAL", spot.Name, spot.Legion_name, slotted_heroes, heroes, null, false, new HeroCellFilter(HeroSelectView.DefaultSelectableFilter), 5);
							AttackPopup.Open(data, attackRequest);
						}
						else {
							var data = new AttackPopupData(AttackPopup.DECK.E_DECK_PORTAL, "PVP", spot.Name, spot.Legion_name, slotted_heroes, heroes, tactics, false, new HeroCellFilter(HeroSelectView.DefaultSelectableFilter), 5);
							AttackPopup.Open(data, attackRequest);
						}
					}, PortalScene.PortalErrorCallback);
				});
			});
		});
	}

	void OnRetreat() {
    MsgPortalSpot spot = selectedSpot.data;
    // On OK it closes the tooltip, then asks the server to retreat. The reply shows a notice,
    // sends "portal.refresh" and redraws through OnSpotChanged, which only acts if that spot is
    // still selected.
    ConfirmPopup.OpenMessage("CONFIRM", "4997", "1027", delegate(ConfirmPopup popup) {
      if (popup.IsOk ()) {
        tooltip.Close();
        Net.Instance.RetreatPortal(spot.Id, delegate(MsgPortalRetreatResponse res) {
          Notice.ShowRawText(Message.Get("4996"));
          EventComponent.SendEvent("portal.refresh", null);
          OnSpotChanged(res.Spot);
        }, PortalScene.PortalErrorCallback);
      }
    });
	}
	
	void OnCity() {
		TransitionPopup.ChangeScene("city");
	}
	
	void OnTrade() {
    MsgPortalSpot spot = selectedSpot.data;
    // Three cases in order: a trade this player is sending to this spot, the spot that matches
    // tradeSpot (opened with tradingShip), or a new trade. In the third case the flag tells
    // whether a tradeSpot exists. In every case the tooltip closes only when the popup's OK button
    // was the one clicked.
    if (portalTrade != null && portalTrade.Is_sender && spot.Id == portalTrade.Receiver_spot) {
      TradeShipPopup.Open(new TradeShipPopupData(spot, portalTrade, 2, false), popup => {
        if(popup.GetClickedButton().Equals(popup.okBtn)) {
          tooltip.Close();
        }
      });
    }
    else if (tradeSpot != null && tradeSpot.Id == spot.Id) {
      TradeShipPopup.Open(new TradeShipPopupData(spot, null, 2, true, tradingShip), popup => {
        Debug.LogError(popup.GetClickedButton() + ", " + popup.okBtn.name);
        if (popup.GetClickedButton().Equals(popup.okBtn)) {
          tooltip.Close();
        }
      });
    }
    else {
      TradeShipPopup.Open(new TradeShipPopupData(spot, null, 2, tradeSpot != null), popup => {
        Debug.LogError(popup.GetClickedButton() + ", " + popup.okBtn.name);
        if (popup.GetClickedButton().Equals(popup.okBtn)) {
          tooltip.Close();
        }
      });
    }
	}
	
  void OnNegotiate() {
    MsgPortalSpot data = selectedSpot.data;
    // If the server reports the negotiation has ended, only a notice is shown. Otherwise the popup
    // opens, and the tooltip closes only when the negotiation succeeds.
    Net.Instance.GetNegoInfo(data.Id, res => {
      if (res.Is_end) {
        Notice.ShowRawText (Message.Get("6103"));
      }
      else {
        NegotiatePopup.Open (new NegotiatePopupData(res, data.Id), p => {
          if (p.IsSuccess ()) {
            tooltip.Close();
          }
        });
      }
    }, PortalScene.PortalErrorCallback);
  }

	void OnInfo() {
		MsgPortalSpot data = selectedSpot.data;
		// Scouts the spot and shows its defenders in the slots the server returned.
		Net.Instance.ScoutPortal(data.Id, delegate(MsgPortalScoutResponse res) {
			List<MsgHero> slotted_heroes = res.Heroes.Serialize(res.Slot_ids);
			DefenseInfoPopup.Open(new DefenseInfoPopupData(data, slotted_heroes, res.Slot_ids));
		}, PortalScene.PortalErrorCallback);
	}
	
	bool NeedGuideCallback() {
		// True while any of the three first-visit tutorials has not yet been marked as shown.
		return !GamePrefs.GetBool(PrefId.FIRST_ALLY) || !GamePrefs.GetBool(PrefId.FIRST_ENEMY) || !GamePrefs.GetBool(PrefId.FIRST_NEUTRAL);
	}
	
	void GuideCallback(MsgPortalSpot data) {
		bool IsMine = Net.Instance.GetLord().Id.EqualsEx(data.Lord_id);
		// A foreign city picks the ally or enemy tutorial by Is_friendly. A neutral spot gets its
		// tutorial whoever owns it. Each pref is set right after inserting, so every tutorial is
		// inserted at most once.
		if(data.Type_spot.Equals(PortalSpotType.CITY) && !IsMine) {
			PrefId id = data.Is_friendly ? PrefId.FIRST_ALLY : PrefId.FIRST_ENEMY;
			if(!GamePrefs.GetBool(id)) {
				string tutorial = data.Is_friendly ? "WM_B" : "WM_C";
				TutorialManager.Instance.InsertQuest(tutorial);
				GamePrefs.SetBool(id, true);
			}
		}
		else if(data.Type_spot.Equals(PortalSpotType.NEUTRAL)) {
			if(!GamePrefs.GetBool(PrefId.FIRST_NEUTRAL)) {
				TutorialManager.Instance.InsertQuest("WM_D");
				GamePrefs.SetBool(PrefId.FIRST_NEUTRAL, true);
			}
		}
	}
	
	void SetReturnPath(List<string> path) {
		// A copy is made before reversing so the caller's list keeps its order. The stored path
		// runs from the last element to the first.
		PortalScene.returnPath = new List<string>(path);
		PortalScene.returnPath.Reverse();
	}
}
