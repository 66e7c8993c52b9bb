/*
 * Drives a hero detail screen, filling name, level, experience, stats, unit, status icons and
 * tooltips from an owned hero, a hired hero, or static card data, and switching between info,
 * equipment, skill, unit and review sub-views through viewSwitch and the tab buttons. SetInfo and
 * SetInfoHire store the hero and the read-only flags, and later event handlers and tab clicks
 * reuse them. OnHeroChange re-fetches the hero by id and repeats whichever of those two setters
 * ran last. Init resets the switch to DEFAULT, and SetInfo then reads the switch to pick which
 * sub-view to fill. Protect, equip and villain-upgrade requests are asynchronous and update the
 * view in their callbacks.
 */
using System;
using System.Collections.Generic;
using com.evlalix.network;
using UnityEngine;

using LitJson;

public class HeroMainInfoView : MonoBehaviour {

	/// <summary>
	/// Used as viewSwitch states. SetSwitch disables the tab button of the current state and
	/// enables the others, and SetInfo picks which sub-view to refresh from it.
	/// </summary>
	public enum HeroInfoType {
		DEFAULT = 0,
		SKILL = 1,
		EQUIP = 2,
		UNIT = 3,
		REVIEW = 4,
	}
	
	public GameObject mainFram;

	public HeroSkeletonView skeleton;
	public HeroThumbnail thumb;

	// hero info top panel
	public UIPanel infoPanel;

	// hero dynamic info
	public UILabel atk;
	public UILabel labelHp;
	public UILabel pow;
	public UILabel powBonus;
	public UILabel intel;
	public UILabel intelBonus;
	public UILabel lead;
	public UILabel leadBonus;
	public UILabel unitType;
	public UILabel unitGrade;
	public UILabel unitTypeState;
	public UILabel bounty;
	public UISprite unitIcon;
	public valvanor.ngui.TexLoader unitItype_icon;

	// hero constant info
	public UILabel heroNick;
	public UILabel heroName;
	public UILabel heroLv;
	public UILabel exp;
	public UIProgressBar expGague;
	public UIButton btnUpgradeHero;		// U70104
	public HeroGradeView gradeGrid;

	// view 2
	public GameObject objView2;
	public UILabel heroNick2;
	public UILabel heroName2;
	public UILabel heroLv2;
	public UILabel exp2;
	public UIProgressBar expGague2;

	// protect status
	public UIButton protectBtn;
	public UIButton protectOffBtn;

	// recovery
	public UIPanel recoveryPanel;
	public UIButton recoveryBtn;
	public UILabel labelStatus;
	public TimerBar timerBar;

	public Information info;

	public valvanor.scene.ObjSwitch protect_switch;
	public valvanor.scene.ObjSwitch viewSwitch;
	
	// label up effect
	public LabelUpEft upEft;

	public valvanor.scene.ObjSwitch icon_v;
	public valvanor.scene.ObjSwitch icon_i;
	public valvanor.scene.ObjSwitch icon_p;

	public GameObject icon_eterra_not_capture;
	public GameObject icon_eterra_statup;

	public string info_key = "promo";
	public UIButton popupInfo;

	public HeroEquipView equipView;
	public HeroSkillView skillView;
	public HeroUnitView unitView;
	public HeroRateView rateView;

	public Information tooltip_bounty;
	public Information tooltip_unit;
	public Information tooltip_eterra_not_capture;
	public Information tooltip_eterra_statup;

	public UIButton tabInfo;
	public UIButton tabEquip;
	public UIButton tabSkill;
	public UIButton tabUnit;
	public UIButton tabRate;

	public GameObject objTabUnit;

	public GameObject objNewinfo;
	public GameObject objUpgradeAble;	//[U70104]

	/// <summary>
	/// Holds the owned or hired hero. It is null after End or in card-data mode, and OnHeroChange
	/// and OnProtect then do nothing.
	/// </summary>
	private MsgHero hero;
	/// <summary>
	/// Set only by SetInfo(MsgHeroData). OnSkill and OnSkillCell fall back to it when hero is null.
	/// </summary>
	private MsgHeroData heroData;
	private bool readOnly;
	private bool readOnlyProtect;
	/// <summary>
	/// Tells OnHeroChange whether to repeat SetInfoHire or SetInfo.
	/// </summary>
	private bool isHire;
	private Action actionListChange;
	private Action actionSquareChange;
	/// <summary>
	/// Records the slot type of the last clicked equipment slot.
	/// </summary>
	private EquipSlot curSlot = EquipSlot.UNSET;

	/// <summary>
	/// Button callbacks are wired once here; View2, the unit tab and the upgrade-able marker start
	/// hidden until later calls show them.
	/// </summary>
	void Awake() {
		UIButtonEx.SetCallback(this.protectBtn, this.OnProtect, false);
		UIButtonEx.SetCallback(this.protectOffBtn, this.OnProtect, false);
		UIButtonEx.SetCallback(this.btnUpgradeHero, this.OnUpgradeHero, false);
		UIButtonEx.SetCallback(this.tabInfo, this.OnTabInfo, false);
		UIButtonEx.SetCallback(this.tabEquip, this.OnTabEquip, false);
		UIButtonEx.SetCallback(this.tabSkill, this.OnTabSkill, false);
		UIButtonEx.SetCallback(this.tabUnit, this.OnTabUnit, false);
		UIButtonEx.SetCallback(this.tabRate, this.OnRate, false);

		this.View2On(false);

		GameObjectEx.SetActiveEx(this.objTabUnit, false);
		GameObjectEx.SetActiveEx(this.objUpgradeAble, false);
	}

	/// <summary>
	/// Listeners exist only while the view is enabled, and OnDisable removes them, so a hidden view
	/// is not refreshed. The promote button's visibility follows the tutorial unlock and is
	/// rechecked on each enable.
	/// </summary>
	void OnEnable() {
		EventComponent.RegisterListener("hero.changed", this.OnHeroChange);
		EventComponent.RegisterListener("param_up", this.OnParamUp);
		bool show = Singleton<TutorialManager>.Instance.IsUnlocked("hero_promote_btn");
		UIButtonEx.SetButtonActive(this.btnUpgradeHero, show);
	}

	void OnDisable() {
		EventComponent.DeregisterListener("hero.changed", this.OnHeroChange);
		EventComponent.DeregisterListener("param_up", this.OnParamUp);
	}

	void OnHeroChange() {
		if(hero != null) {
			HeroMap heroes = Net.Instance.GetHeroes();
			// Repeats the setter that was used last, with the stored read-only flags. It passes
			// curInit false so the equipment and skill cursors keep their place during a refresh.
			if(isHire) {
				SetInfoHire(heroes.GetHero(hero.Id), readOnly, readOnlyProtect);
			} else {
				SetInfo(heroes.GetHero(hero.Id), readOnly, readOnlyProtect, false);
			}
		}
	}

	/// <summary>
	/// Each nonzero delta adds one floating line. Positive values get the coloured markup and a
	/// "+", while negatives keep the number's own minus sign, so v = 3 gives "[C3FE34]VIT + 3" and
	/// v = -2 gives "[ffffff]VIT   -2". Play runs once, after all lines are queued.
	/// </summary>
	void OnParamUp(object o) {
		ParamVip param = o as ParamVip;
		if(o != null) {
			if(param.v != 0) {
				upEft.Add(string.Format("[{0}]VIT {1} {2}", param.v > 0 ? "C3FE34" : "ffffff", param.v > 0 ? "+" : " ", param.v));
			}
			if(param.i != 0) {
				upEft.Add(string.Format("[{0}]INT {1} {2}", param.i > 0 ? "C3FE34" : "ffffff", param.i > 0 ? "+" : " ", param.i));
			}
			if(param.p != 0) {
				upEft.Add(string.Format("[{0}]POW {1} {2}[-]", param.p > 0 ? "C3FE34" : "ffffff", param.p > 0 ? "+" : " ", param.p));
			}

			upEft.Play(true);
		}
	}

	/// <summary>
	/// When protection is read-only, both protect buttons are hidden. Otherwise the switch reflects
	/// the hero's state. With no hero set, the switch is left as it is.
	/// </summary>
	public void SetButtonActive() {
		if(readOnlyProtect) {
			protectBtn.SetActiveEx(false);
			protectOffBtn.SetActiveEx(false);
		} else if(hero != null) {
			this.protect_switch.Set(hero.Is_protected);
		}
		btnUpgradeHero.SetActiveEx(!readOnly);
	}
	
	public void Init(Action listChange = null, Action squareChange = null) {
		if(viewSwitch != null) {
			SetSwitch(HeroInfoType.DEFAULT);
		}

		GameObjectEx.SetActiveEx(this.objTabUnit, false);
		UIButtonEx.SetCallback(this.popupInfo, this.OnHelpInfo);
		this.actionListChange = listChange;
		this.actionSquareChange = squareChange;
	}

	public void End() {
		this.hero = null;
	}

	public void SetViewTab(bool isMonster) {
		Init();
		GameObjectEx.SetActiveEx(this.objTabUnit, isMonster);
	}

	/// <summary>
	/// Full setter for an owned hero. heroData is cleared so skill clicks use the hero, and isHire
	/// is cleared so OnHeroChange repeats this method.
	/// </summary>
	public void SetInfo(MsgHero hero, bool readOnly, bool readOnlyProtect, bool curInit = true) {
		gameObject.SetActive(true);
		objNewinfo.SetActive(false);

		heroData = null;
		this.hero = hero;
		this.readOnly = readOnly;
		this.readOnlyProtect = readOnlyProtect;
		isHire = false;

		if(this.skeleton != null) {
			this.skeleton.Load(hero, null);

			// The dying or hit animation for AGONY or INJURY plays only when the view is not
			// read-only.
			if(!readOnly) {
				if (hero.Status_hero == "AGONY") {
					this.skeleton.PlayClip(AnimId.DIE, false, null);
				} else if (hero.Status_hero == "INJURY")
					this.skeleton.PlayClip(AnimId.ATTACKED, false, null);
			}
		}

		// hero name
		if (heroNick != null) {
			heroNick.SetText (hero.Nick);
			heroName.SetText (hero.Name);
		} else {
			heroName.SetText ("{0} [ffff00]{1}[-]",hero.Nick, hero.Name);
		}
		heroNick2.SetText(hero.Nick);
		heroName2.SetText(hero.Name);
		gradeGrid.SetGradeVillain(hero.Grade, hero.Villain_grade);

		// level
		heroLv.SetText("Lv.{0} / {1}", hero.Level, hero.Level_max);
		heroLv2.SetText("Lv.{0} / {1}", hero.Level, hero.Level_max);

		if(this.expGague != null) {
			this.expGague.gameObject.SetActive(true);
			// Float division gives the fill ratio, so Exp 30 with Exp_max 120 fills 0.25 of the
			// bar.
			expGague.value = (float)hero.Exp / (float)hero.Exp_max;
			exp.SetText("{0} / {1}", hero.Exp, hero.Exp_max);
		}

		if(this.expGague2 != null) {
			this.expGague2.gameObject.SetActive(true);
			expGague2.value = (float)hero.Exp / (float)hero.Exp_max;
			exp2.SetText("{0} / {1}", hero.Exp, hero.Exp_max);
		}

		// unit info
		TexLoaderEx.SetUnitTypeIcon(unitItype_icon, hero.Unit);
		unitTypeState.SetText(Message.Get(hero.Unit.Type_unit));

		if(this.skillView != null) {
			skillView.RefreshNew(hero);
		}

		// Only the sub-view matching the switch's current state is refreshed. When that state's
		// view reference is null, or the state is DEFAULT, the info panel is filled instead.
		if(this.equipView != null && viewSwitch.Is(HeroInfoType.EQUIP)) {
			if(curInit) {
				this.equipView.InitCursor();
			}
			SetHeroEquip(hero);
		} else if(this.skillView != null && viewSwitch.Is(HeroInfoType.SKILL)) {
			if(curInit) {
				this.skillView.InitCursor();
			}
			SetHeroSkill(hero);
		} else if(this.unitView != null && viewSwitch.Is(HeroInfoType.UNIT)) {
			this.unitView.Set(hero, readOnly);
		} else if(this.rateView != null && viewSwitch.Is(HeroInfoType.REVIEW)) {
			this.rateView.Set(hero, readOnly);
		} else {
			SetHeroInfo(hero);
		}

		SetHeroEffect(hero);

		if(this.recoveryPanel != null) {
			this.recoveryPanel.gameObject.SetActive(false);

			// AGONY opens the recovery section only for writable views. INJURY enters it either
			// way, but the panel is still activated with !readOnly, so read-only views keep it
			// hidden. The timer calls OnRecoveryEnd when it completes.
			if((!this.readOnly && hero.Status_hero == "AGONY") || hero.Status_hero == "INJURY") {
				this.recoveryPanel.gameObject.SetActive(!readOnly);

				UIButtonEx.SetCallback(this.recoveryBtn, this.OnRecovery);

				this.timerBar.Init(new TimerData(hero.Recovery_remain_time));
				this.timerBar.SetCompleteCallback(this.OnRecoveryEnd);

				if(hero.Status_hero == "AGONY") {
					labelStatus.SetText("[ff00ff]{0}[-]", Message.Get("1429"));
				} else {
					labelStatus.SetText("[ff0000]{0}[-]", Message.Get("1428"));
				}
			}
		}

		if (tooltip_bounty != null) {
			tooltip_bounty.Init (Message.Get ("2944"));
		}
		if (tooltip_unit != null) {
			tooltip_unit.Init (Message.Get ("2945"));
		}

		if (info != null) {
			// Builds the help text as five heading and description pairs; the VIT heading is
			// paired with the LEAD_TEXT description.
			var a = string.Format ("[ffba00]<{0}>[-]\n" +
				"{1}\n\n" +
				"[ffba00]<{2}>[-]\n" +
				"{3}\n\n" +
				"[ffba00]<{4}>[-]\n" +
				"{5}\n\n" +
				"[ffba00]<{6}>[-]\n" +
				"{7}\n\n" +
				"[ffba00]<{8}>[-]\n" +
				"{9}", Message.Get("ATK"), Message.Get("ATK_TEXT"),
				Message.Get("HP"), Message.Get ("HP_TEXT"),
				Message.Get ("VIT"), Message.Get ("LEAD_TEXT"),
				Message.Get ("INT"), Message.Get ("INT_TEXT"),
				Message.Get ("POW"), Message.Get ("POW_TEXT"));
			info.Init (a);
		}

		SetButtonActive();

		// The new-info marker and the upgrade-able icon appear once the hero's villain fame
		// reaches the maximum for its current villain grade; Fame_max 500 with Villain_fame 500
		// shows both. Read-only views leave the marker hidden, since it was turned off at the top.
		if(!readOnly) {
			MsgHeroVillain villainInfo = VillainUpgradePopup.GetVillainInfo(hero.Villain_grade);
			this.objNewinfo.SetActive(villainInfo.Fame_max <= hero.Villain_fame);
			objUpgradeAble.SetActiveEx(villainInfo.Fame_max <= hero.Villain_fame);	//[U70104]
		}
	}

	/// <summary>
	/// Lighter setter for a hired hero: it leaves the skeleton, names and sub-view switching alone.
	/// The flags are stored before the null check, so a null hero still switches OnHeroChange to
	/// this path, where it then does nothing.
	/// </summary>
	public void SetInfoHire(MsgHero hero, bool readOnly, bool readOnlyProtect) {
		gameObject.SetActive(true);
		objNewinfo.SetActive(false);

		this.hero = hero;
		this.readOnly = readOnly;
		this.readOnlyProtect = readOnlyProtect;
		isHire = true;

		if(hero == null) {
			return;
		}
			
		if(this.gradeGrid != null) {
			this.gradeGrid.SetGradeVillain(hero.Grade, hero.Villain_grade);
		}

		this.heroLv.SetText("Lv.{0} / {1}", hero.Level, hero.Level_max);

		if(this.expGague != null) {
			this.expGague.gameObject.SetActive(true);
			expGague.value = (float)hero.Exp / (float)hero.Exp_max;
		}

		// Protection is only mirrored when it may be changed; otherwise SetButtonActive hides both
		// buttons.
		if(!readOnlyProtect) {
			this.protect_switch.Set(hero.Is_protected);
		}

		// unit info
		TexLoaderEx.SetUnitTypeIcon(unitItype_icon, hero.Unit);
		unitTypeState.SetText(Message.Get(hero.Unit.Type_unit));

		// Hp_max is passed as the current HP, so the label always gets the full-health gradient.
		SetHeroStat(hero, hero.Hp_max);
		SetHeroSkillInfo(hero);

		if (info != null) {
			var a = string.Format ("[ffba00]<{0}>[-]\n" +
				"{1}\n\n" +
				"[ffba00]<{2}>[-]\n" +
				"{3}\n\n" +
				"[ffba00]<{4}>[-]\n" +
				"{5}\n\n" +
				"[ffba00]<{6}>[-]\n" +
				"{7}\n\n" +
				"[ffba00]<{8}>[-]\n" +
				"{9}", Message.Get("ATK"), Message.Get("ATK_TEXT"),
				Message.Get("HP"), Message.Get ("HP_TEXT"),
				Message.Get ("VIT"), Message.Get ("LEAD_TEXT"),
				Message.Get ("INT"), Message.Get ("INT_TEXT"),
				Message.Get ("POW"), Message.Get ("POW_TEXT"));
			info.Init (a);
		}

		if (tooltip_bounty != null) {
			tooltip_bounty.Init (Message.Get ("2944"));
		}
		if (tooltip_unit != null) {
			tooltip_unit.Init (Message.Get ("2945"));
		}

		SetHeroEffect(hero);
		SetButtonActive();
	}
	
	/// <summary>
	/// Card-data setter. hero is set to null and both read-only flags are cleared, so OnHeroChange
	/// and OnProtect do nothing. The level text is blanked, the experience bar hidden, the bounty
	/// zeroed, and the status icons and recovery panel turned off.
	/// </summary>
	public void SetInfo(MsgHeroData heroData) {
		gameObject.SetActive(true);

		this.heroData = heroData;
		hero = null;
		readOnly = false;
		readOnlyProtect = false;

		if(skeleton != null) {
			skeleton.Load(heroData.Card_id, true, null);
		}

		thumb.SetHero(heroData.Card_id);

		this.bounty.SetPlainNumber(0);

		this.heroNick.SetText(heroData.Nick);
		this.heroName.SetText(heroData.Name);
		this.gradeGrid.SetGrade(heroData.Grade);

		this.heroLv.SetText(string.Empty);
		if(this.expGague != null) {
			this.expGague.gameObject.SetActive(false);
		}

		TexLoaderEx.SetUnitTypeIcon(unitItype_icon, heroData.Unit);
		unitTypeState.SetText(Message.Get(MsgHeroEx.GetUnit(heroData).Type_unit));

		SetHeroStat(heroData);
		SetHeroEquip(heroData);
		SetHeroSkill(heroData);

		if (info != null) {
			var a = string.Format ("[ffba00]<{0}>[-]\n" +
				"{1}\n\n" +
				"[ffba00]<{2}>[-]\n" +
				"{3}\n\n" +
				"[ffba00]<{4}>[-]\n" +
				"{5}\n\n" +
				"[ffba00]<{6}>[-]\n" +
				"{7}\n\n" +
				"[ffba00]<{8}>[-]\n" +
				"{9}", Message.Get("ATK"), Message.Get("ATK_TEXT"),
				Message.Get("HP"), Message.Get ("HP_TEXT"),
				Message.Get ("VIT"), Message.Get ("LEAD_TEXT"),
				Message.Get ("INT"), Message.Get ("INT_TEXT"),
				Message.Get ("POW"), Message.Get ("POW_TEXT"));
			info.Init (a);
		}

		if (tooltip_bounty != null) {
			tooltip_bounty.Init (Message.Get ("2944"));
		}
		if (tooltip_unit != null) {
			tooltip_unit.Init (Message.Get ("2945"));
		}

		if(this.recoveryPanel != null) {
			this.recoveryPanel.gameObject.SetActive(false);
		}

		this.icon_v.Set(false);
		this.icon_i.Set(false);
		this.icon_p.Set(false);
		SetButtonActive();
	}

	void OnProtect() {
		// The request is ignored in card-data mode or after End.
		if(this.hero == null) {
			return;
		}

		// The request asks for the opposite of the current protection state. The callback stores
		// the response before setting the switch from it, so the switch shows the new state.
		Net.Instance.ProtectHero(this.hero.Id, !this.hero.Is_protected, (res) => {
			this.hero = res;
			this.protect_switch.Set(this.hero.Is_protected);
		});
	}

	/// <summary>
	/// A close click does nothing; any other button resets the unit, and isFirstSkill is true only
	/// for "first_btn". The response hero replaces the stored one and the stats are redrawn at full
	/// HP.
	/// </summary>
	void OnReset() {
		ResetUnitPopup.Open(null, (popup) => {
			string BtnName = popup.GetClickedButton();
			
			if(!popup.IsCloseButtonClicked()) {
				bool isFirstSkill = BtnName == "first_btn";
				Net.Instance.ResetHeroUnit(this.hero, isFirstSkill, (res) => {
					this.hero = res.Hero;
					this.SetHeroStat(this.hero, this.hero.Hp_max);
                });
            }
        });
    }

	void OnRecovery() {
		BarrackPopup.Open(hero);
	}

	// U70104 [i34.히어로 구간개편] ► [1] 빌런업그레이드 연출 전, 비용 체크
	private void OnUpgradeHero()
	{
		HeroMainInfoView.UpgradeHero( this.hero );
	}
	
	// Villain Upgrade Popup을 열고, 진화처리
	public static void UpgradeHero( MsgHero hero )
	{
		VillainUpgradePopup.Open( hero.Id, delegate(VillainUpgradePopup p) {
			if (p.GetClickedButton() != "ok_btn") {
				return;
			}
			
			if (!Net.Instance.CheckResourceEnough(0, NavigatorCondiType.BOSS_FAME, hero.Id)) {
				return;
			}
			MsgHeroVillain info = VillainUpgradePopup.GetVillainInfo(hero.Villain_grade);
			bool enough = true;
			
			// Copies the shared tracking parameters into a new dictionary, so the keys added below
			// stay local to this attempt.
			Dictionary<string, string> param = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
			
			Net.Instance.GetInventory(delegate(MsgItemInventoryResponse inven) {
				List<GemInfo> gemList_lacked = new List<GemInfo>();
				List<GemInfo> gemList_consumed = new List<GemInfo>();
				
				int i2 = 0;
				// A cost whose owned amount is below the need marks the whole upgrade as not
				// enough and goes to the lacked list. A covered cost with a need above zero goes
				// to the consumed list. The id's second and third underscore-separated parts make
				// the GemInfo, so "a_b_3" gives ("b", 3). An id with fewer than three parts, or a
				// non-numeric third part, throws.
				foreach (MsgCost cost in info.Promote_costs) {
					MsgGem gem = null;
					
					if (inven.Gems.IsNotEmpty()) {
						gem = inven.Gems.Find(g => g.Id == cost.Cost_id);
					}
					
					int have_count = gem == null ? 0 : gem.Amount;
					
					if (have_count < cost.Need_count) {
						enough = false;
						string[] temp = cost.Cost_id.Split('_');
						gemList_lacked.Add(new GemInfo(temp[1], Convert.ToInt32(temp[2])));
						
					} else if (cost.Need_count > 0) {
						string[] temp = cost.Cost_id.Split('_');
						gemList_consumed.Add(new GemInfo(temp[1], Convert.ToInt32(temp[2])));
					}
					
					i2++;
				}
				
				JsonData target_villain = new JsonData();
				target_villain["name"] = new JsonData(hero.Name);
				target_villain["id"] = new JsonData(hero.Card_id);
				target_villain["lv"] = new JsonData(hero.Level);
				target_villain["star"] = new JsonData(hero.Villain_grade);
				target_villain["type"] = new JsonData(MsgHeroEx.GetUnitType(hero).GetTypeNumber());
				
				// The single villain object is wrapped in brackets so the parameter reads as a
				// one-element JSON array.
				param.Add("target_villain", "[" + target_villain.ToJson() + "]");
				
				if (enough) {
					Net.Instance.UpgradeVillain(hero.Id, (res) => {
						// The consumed gems are tracked only after the level-up popup's callback
						// runs.
						BossLevelUpPopup.Open(hero, info, pp => {
							param.Add("ch_gem", JsonMapper.ToJson(gemList_consumed));
							Sway.trackEvent("promote_ok", param);
						});
					});
					
				} else {
					EventComponent.SendEvent("navigator.open", NavigatorCondiType.GEM);
					
					param.Add("gem_lacked", JsonMapper.ToJson(gemList_lacked));
					Sway.trackEvent("promote_fail", param);
				}
			});
		} );
	}

	/// <summary>
	/// HP is passed separately so callers choose between the current and the maximum value. The
	/// default gradient is set first, because labels are reused between heroes. HP below Hp_max
	/// switches it to the red pair, so 80 of 100 shows red and 100 of 100 shows the default.
	/// </summary>
	public void SetHeroStat(MsgHero hero, long hp) {
		atk.SetPlainNumber(hero.Atk);
		labelHp.SetPlainNumber(hp);

		// 체력 색상
		labelHp.gradientTop = new Color(0.9764706f, 0.76862746f, 0.22352941f);
		labelHp.gradientBottom = new Color(0.9137255f, 0.49019608f, 0.13333334f);
		if (hp < hero.Hp_max) {
			labelHp.gradientTop = new Color(0.9843137f, 0.27450982f, 0.18431373f);
			labelHp.gradientBottom = new Color(0.87058824f, 0.09411765f, 0.12156863f);
		}

		pow.SetPlainNumber(hero.Pow);
		intel.SetPlainNumber(hero.Intel);
		lead.SetPlainNumber(hero.Lds);
		// A bonus label shows "(+n)" only for a positive bonus. Zero or a negative bonus passes
		// null, which clears it.
		powBonus.SetText(hero.Pow_bonus > 0 ? string.Format("(+{0})", hero.Pow_bonus) : null);
		intelBonus.SetText(hero.Intel_bonus > 0 ? string.Format("(+{0})", hero.Intel_bonus) : null);
		leadBonus.SetText(hero.Lds_bonus > 0 ? string.Format("(+{0})", hero.Lds_bonus) : null);

		MsgUnitSimple unit = hero.Unit;
		this.unitType.SetText(unit.Name);

		// Owned heroes show no unit tier, so the grade label is blanked.
		if(this.unitGrade != null) {
			this.unitGrade.SetText(string.Empty);
		}
	}

	/// <summary>
	/// Card data has only base stats: Init_stat fills the three stats, the bonus labels are
	/// emptied, and the unit tier from the looked-up unit is shown.
	/// </summary>
	public void SetHeroStat(MsgHeroData heroData) {
		atk.SetNumber(heroData.Atk);
		labelHp.SetNumber(heroData.Hp);
		labelHp.gradientTop = new Color(0.9764706f, 0.76862746f, 0.22352941f);
		labelHp.gradientBottom = new Color(0.9137255f, 0.49019608f, 0.13333334f);

		pow.SetPlainNumber(heroData.Init_stat.Power);
		intel.SetPlainNumber(heroData.Init_stat.Intel);
		lead.SetPlainNumber(heroData.Init_stat.Lead);
		powBonus.SetText(string.Empty);
		intelBonus.SetText(string.Empty);
		leadBonus.SetText(string.Empty);

		MsgUnit unit = MsgHeroEx.GetUnit(heroData);
		this.unitType.SetText(unit.Name);
		this.unitGrade.SetPlainNumber(unit.Tier);
	}

	/// <summary>
	/// Uses MsgHeroEx.GetHp, so a damaged hero shows its current HP and the red gradient.
	/// </summary>
	void SetHeroInfo(MsgHero hero) {
		thumb.SetHero(hero, false);
		this.bounty.SetPlainNumber(hero.Villain_fame);
		SetHeroStat(hero, MsgHeroEx.GetHp(hero));
	}

	/// <summary>
	/// Opens the equipment view for the hero with no slot selected; OnEquipSlot passes a specific
	/// slot instead.
	/// </summary>
	public void SetHeroEquip(MsgHero hero) {
		this.equipView.SetEquipInfo(new EquipMenuPopupData(hero, null, this.readOnly));
	}

	/// <summary>
	/// Passes no hero to the equipment view, only the read-only flag.
	/// </summary>
	public void SetHeroEquip(MsgHeroData heroData) {
		this.equipView.SetEquipInfo(new EquipMenuPopupData(null, null, this.readOnly));
	}

	/// <summary>
	/// Each icon is guarded, so prefabs without it still work. Both time-bonus icons are switched
	/// off first and re-enabled only when the bonus applies. The tooltip expiry falls back to 0
	/// when no expiry field is set.
	/// </summary>
	public void SetHeroEffect(MsgHero hero) {
		if(icon_v != null) {
			icon_v.Set(hero.Has_L);
		}
		if(icon_i != null) {
			icon_i.Set(hero.Has_I);
		}
		if(icon_p != null) {
			icon_p.Set(hero.Has_P);
		}
		if(icon_eterra_not_capture != null) {
			icon_eterra_not_capture.SetActiveEx(false);
			if(hero.Time_bonus != null && hero.Time_bonus.Status_resist) {
				icon_eterra_not_capture.SetActiveEx(true);

				tooltip_eterra_not_capture.Init(Message.Get("3250"), Message.Get("3252"));
				if(hero.Time_bonus.__isset.expires_in) {
					tooltip_eterra_not_capture.SetTime(hero.Time_bonus.Expires_in);
				} else {
					tooltip_eterra_not_capture.SetTime(0);
				}
			}
		}
		if(icon_eterra_statup != null) {
			icon_eterra_statup.SetActiveEx(false);
			if(hero.Time_bonus != null && hero.Time_bonus.Stat_bonus.Power > 0) {
				icon_eterra_statup.SetActiveEx(true);
				string context = string.Format("{0}+{1}", Message.Get("3251"), hero.Time_bonus.Stat_bonus.Power);
				tooltip_eterra_statup.Init(Message.Get("3249"), context);
				if(hero.Time_bonus.__isset.expires_in) {
					tooltip_eterra_statup.SetTime(hero.Time_bonus.Expires_in);
				} else {
					tooltip_eterra_statup.SetTime(0);
				}
			}
		}
	}

	/// <summary>
	/// A filled slot switches to the equipment view focused on that slot. An empty slot in a
	/// writable view opens the item picker, filtered by slot type and hero level, if the slot's
	/// lock object is inactive; otherwise a notice shows the slot's opening level. Read-only views
	/// ignore empty slots.
	/// </summary>
	public void OnEquipSlot(EquipSlotCell slot) {
		this.curSlot = slot.slotType;

		MsgEquip equip = slot.equip_icon.GetEquip();

		if(equip != null) {
			if(equipView != null) {
				viewSwitch.Set(HeroInfoType.EQUIP);
				equipView.SetEquipInfo(new EquipMenuPopupData(this.hero, slot.equip_slot, this.readOnly));
			}
		} else {
			if(!readOnly) {
				if(!slot.lockObj.activeSelf) {
					EquipStuffPopup.Open(STUFF_VIEW.HEROEQUIP_STUFF, 1, null, slot.equip_slot.Type_equip_slot, UPGRADE_TYPE.UPGRADE_NONE, this.hero.Level, p => {
						EquipCellData data = p.GetSelectedItem(0);
						if(data != null) {
							MsgEquip equip2 = data.equip;

							// Stats are captured before the request so the response can be diffed;
							// Pow going from 100 to 112 shows "POW + 12".
							int beforeAtk = this.hero.Pow;
							int beforeDef = this.hero.Intel;
							int beforeHp = this.hero.Lds;

							Net.Instance.ArmEquip(this.hero.Id, equip2.Equip_id, slot.equip_slot.Slot_id, (res) => {
								MsgHero resHero = res.Hero;

								int newPow = resHero.Pow - beforeAtk;
								int newIntel = resHero.Intel - beforeDef;
								int newLds = resHero.Lds - beforeHp;

								if(newPow != 0) {
									upEft.Add(string.Format("[{0}]POW {1} {2}[-]", newPow > 0 ? "82ff00" : "ffffff", newPow > 0 ? "+" : " ", newPow));
								}
								if(newIntel != 0) {
									upEft.Add(string.Format("[{0}]INT {1} {2}", newIntel > 0 ? "82ff00" : "ffffff", newIntel > 0 ? "+" : " ", newIntel));
								}
								if(newLds != 0) {
									upEft.Add(string.Format("[{0}]VIT {1} {2}", newLds > 0 ? "82ff00" : "ffffff", newLds > 0 ? "+" : " ", newLds));
								}

								upEft.Play(true);
							});
						}
					});
				} else {
					Notice.ShowRawText(Message.Get("2748", slot.equip_slot.Open_lv));
				}
			}
		}
	}

	public void SetHeroSkill(MsgHero hero) {
		SetHeroSkillInfo(hero);
	}

	public void SetHeroSkill(MsgHeroData hero) {
		this.skillView.SetSkillInfo(new SkillInfoPopupData(null, null, this.readOnly));
	}

	public void SetHeroSkillInfo(MsgHero hero) {
		this.skillView.SetSkillInfo(new SkillInfoPopupData(hero, null, this.readOnly));
	}

	/// <summary>
	/// A locked cell only shows a notice. Otherwise the skill view opens on the clicked skill for
	/// an owned hero, or on the card data when no hero is set.
	/// </summary>
	public void OnSkillCell(HeroSkillCellData data) {
		if(!data.isLocked) {
			if(skillView != null) {
				viewSwitch.Set(HeroInfoType.SKILL);
				if(hero != null) {
					skillView.SetSkillInfo(new SkillInfoPopupData(hero, data.skill, readOnly));
				} else if(heroData != null) {
					skillView.SetSkillInfo(heroData);
				}
			}
		} else {
			Notice.ShowRawText(Message.Get("2289"));
		}
	}

	/// <summary>
	/// Like OnSkillCell, but no particular skill is selected.
	/// </summary>
	public void OnSkill() {
		if(skillView != null) {
			viewSwitch.Set(HeroInfoType.SKILL);

			if(hero != null) {
				skillView.SetSkillInfo(new SkillInfoPopupData(hero, null, readOnly));
			} else if(heroData != null) {
				skillView.SetSkillInfo(heroData);
			}
		}
	}

	public void View2On(bool active) {
		GameObjectEx.SetActiveEx(this.objView2, active);
	}

	public void FlipX(bool flip) {
		this.skeleton.FlipX(flip);
	}

	/// <summary>
	/// Marks the stored hero as recovered, then re-renders through OnHeroChange, which reloads the
	/// hero by id.
	/// </summary>
	public void OnRecoveryEnd() {
		this.hero.Status_hero = "USUAL";
		this.OnHeroChange();
	}

	public MsgHero GetHero() {
		return this.hero;
	}

	/// <summary>
	/// The tab button for the current state is disabled and every other tab is enabled; DEFAULT
	/// disables the info tab.
	/// </summary>
	void SetSwitch(HeroInfoType type) {
		viewSwitch.Set(type);

		if(type == HeroInfoType.UNIT) {
			UIButtonEx.SetButtonActive(tabUnit, false);
			UIButtonEx.SetButtonActive(tabInfo, true);
			UIButtonEx.SetButtonActive(tabEquip, true);
			UIButtonEx.SetButtonActive(tabSkill, true);
			UIButtonEx.SetButtonActive(tabRate, true);
		} else if(type == HeroInfoType.EQUIP) {
			UIButtonEx.SetButtonActive(tabUnit, true);
			UIButtonEx.SetButtonActive(tabInfo, true);
			UIButtonEx.SetButtonActive(tabEquip, false);
			UIButtonEx.SetButtonActive(tabSkill, true);
			UIButtonEx.SetButtonActive(tabRate, true);
		} else if(type == HeroInfoType.SKILL) {
			UIButtonEx.SetButtonActive(tabUnit, true);
			UIButtonEx.SetButtonActive(tabInfo, true);
			UIButtonEx.SetButtonActive(tabEquip, true);
			UIButtonEx.SetButtonActive(tabSkill, false);
			UIButtonEx.SetButtonActive(tabRate, true);
		} else if(type == HeroInfoType.REVIEW) {
			UIButtonEx.SetButtonActive(tabUnit, true);
			UIButtonEx.SetButtonActive(tabInfo, true);
			UIButtonEx.SetButtonActive(tabEquip, true);
			UIButtonEx.SetButtonActive(tabSkill, true);
			UIButtonEx.SetButtonActive(tabRate, false);
		} else {
			UIButtonEx.SetButtonActive(tabUnit, true);
			UIButtonEx.SetButtonActive(tabInfo, false);
			UIButtonEx.SetButtonActive(tabEquip, true);
			UIButtonEx.SetButtonActive(tabSkill, true);
			UIButtonEx.SetButtonActive(tabRate, true);
		}
	}

	/// <summary>
	/// Every tab handler sets info_key, which OnHelpInfo passes to the help popup. The unit tab
	/// invokes actionListChange, the others actionSquareChange, and the review tab hides the help
	/// button.
	/// </summary>
	void OnTabInfo() {
		SetSwitch(HeroInfoType.DEFAULT);
		SetHeroInfo(this.hero);
		SetHeroEffect(this.hero);
		info_key = "promo";
		popupInfo.SetActiveEx(true);
		ActionEx.Call(this.actionSquareChange);
	}

	void OnTabEquip() {
		SetSwitch(HeroInfoType.EQUIP);
		SetHeroEquip(this.hero);
		info_key = "equip";
		popupInfo.SetActiveEx(true);
		ActionEx.Call(this.actionSquareChange);
	}

	void OnTabSkill() {
		SetSwitch(HeroInfoType.SKILL);
		SetHeroSkill(this.hero);
		info_key = "skill";
		popupInfo.SetActiveEx(true);
		ActionEx.Call(this.actionSquareChange);
	}

	void OnTabUnit() {
		SetSwitch(HeroInfoType.UNIT);
		this.unitView.Set(this.hero, this.readOnly);
		info_key = "unit";
		popupInfo.SetActiveEx(true);
		ActionEx.Call(this.actionListChange);
	}

	void OnRate() {
		SetSwitch(HeroInfoType.REVIEW);
		this.rateView.Set(this.hero, this.readOnly);
		info_key = "status";
		popupInfo.SetActiveEx(false);
		ActionEx.Call(this.actionSquareChange);
	}

	/// <summary>
	/// Opens help for whichever key the last tab click stored; the default is "promo".
	/// </summary>
	void OnHelpInfo() {
		HelpInfoPopup.Open(null, info_key);
	}
}
