/*
 * Fills a hero detail panel from one of three sources and keeps it current. SetInfo(MsgHero) shows
 * an owned hero, SetInfoHire shows a hero offered for hire, and SetInfo(MsgHeroData) shows a
 * preview that has no hero instance. Each setter stores the hero plus its read-only and hire
 * flags. OnHeroChange, fired by the "hero.changed" event while the panel is enabled, uses those
 * flags to fetch the hero again by Id and re-run the matching setter. Equip slot and skill cell
 * clicks switch viewSwitch to the EQUIP or SKILL sub-view and pass it the current hero, or
 * heroData when no hero is set.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;
using valvanor.scene;

public class HeroInfoView : MonoBehaviour {
	public enum HeroInfoType {
		DEFAULT = 0,
		SKILL,
		EQUIP,
	}
	public GameObject mainFram;
	public HeroSkeletonView skeleton;
	public UIPanel infoPanel;
	public UILabel atk;
	public UILabel labelHp;
	public UILabel pow;
	public UILabel powBonus;
	public UILabel intel;
	public UILabel intelBonus;
	public UILabel lead;
	public UILabel leadBonus;
	public UILabel attType;
	public UILabel unitType;
	public UILabel unitGrade;
	public UILabel unitTypeState;
	public UILabel bounty;
	public UISprite unitIcon;
	public valvanor.ngui.TexLoader unitItype_icon;
	public UILabel heroNick;
	public UILabel heroNameOnly;
	public UILabel heroName;
	public UILabel heroLv;
	public UILabel heroLv_only;
	public UILabel skillPoint;
	public UIProgressBar expGague;
	public UIGridLayout skillGrid;
	public UIGridLayout equipGrid;
	public HeroGradeView gradeGrid;
	public UIButton protectBtn;
	public UIButton protectOffBtn;
	public UIButton unitBtn;
	public UIPanel recoveryPanel;
	public UIButton recoveryBtn;
	public UILabel labelStatus;
	public TimerBar timerBar;
	public UIButton block;
	public UIButton backBtn;
	public Information info;
	public ObjSwitch protect_switch;
	public ObjSwitch viewSwitch;
	public LabelUpEft upEft;
	public GameObject icon_v;
	public GameObject icon_i;
	public GameObject icon_p;
	public GameObject icon_eterra_not_capture;
	public GameObject icon_eterra_statup;
	public SkillInfoView skillView;
	public EquipInfoView equipView;
	public EquipSlotCell[] equip_slot;
	public Information tooltip_bounty;
	public Information tooltip_unit;
	public Information tooltip_eterra_not_capture;
	public Information tooltip_eterra_statup;
    public UIButton skillBtn;
    public UIButton unitBtn2;
	public ObjSwitch switchSkillBtn;
	/// <summary>
	/// Current hero for the owned and hire modes. SetInfo(MsgHeroData) sets it to null, so
	/// OnProtect, OnHeroChange and the equip popup paths do nothing in preview mode.
	/// </summary>
	MsgHero hero;
	/// <summary>
	/// Set only by the preview setter and cleared by SetInfo(MsgHero). OnSkillCell and OnSkill fall
	/// back to it when hero is null.
	/// </summary>
	MsgHeroData heroData;
	/// <summary>
	/// Written by OnEquipSlot to record the last clicked slot type.
	/// </summary>
	EquipSlot curSlot = EquipSlot.UNSET;
	/// <summary>
	/// readOnly, readOnlyProtect, position and isHire are kept so that OnHeroChange can replay the
	/// last setter with the same arguments.
	/// </summary>
	bool readOnly;
	bool readOnlyProtect;
	bool position;
	bool isHire;
	
	/// <summary>
	/// Wires the button callbacks once. unitBtn2 is wired only when unitBtn exists. The view starts
	/// on DEFAULT with the skill-point switch off.
	/// </summary>
	void Awake() {
		UIButtonEx.SetCallback(protectBtn, OnProtect);
		UIButtonEx.SetCallback(protectOffBtn, OnProtect);
		if(unitBtn != null) {
			UIButtonEx.SetCallback(unitBtn, OnUnit);
            // This runs inside the unitBtn check, so unitBtn2 gets no callback when unitBtn is
            // unassigned.
            UIButtonEx.SetCallback(unitBtn2, OnUnit);

        }
	    if(skillBtn != null) {
	        UIButtonEx.SetCallback(skillBtn, OnSkill);
	    }
        if(backBtn != null) {
			UIButtonEx.SetCallback(backBtn, OnBackBtn);
		}
		if(viewSwitch != null) {
			viewSwitch.Set(HeroInfoType.DEFAULT);
		}
		if(switchSkillBtn != null) {
			switchSkillBtn.Set(false);
		}
	}
	
	/// <summary>
	/// Registration is paired with OnDisable, so a hidden panel gets no hero change events.
	/// </summary>
	void OnEnable() {
		EventComponent.RegisterListener("hero.changed", OnHeroChange);
	}
	
	void OnDisable() {
		EventComponent.DeregisterListener("hero.changed", OnHeroChange);	
	}

	/// <summary>
	/// Fetches the stored hero again from Net's hero map by Id and redraws it with the flags saved
	/// by the last setter. curInit is false here, so the equip view keeps its cursor. The sub-view
	/// that viewSwitch currently names is then rebuilt from the hero field. In preview mode hero is
	/// null, so this does nothing.
	/// </summary>
	void OnHeroChange() {
		if(hero != null) {
			var map = Net.Instance.GetHeroes();
			if(isHire) {
				SetInfoHire(map.GetHero(hero.Id), readOnly, readOnlyProtect);
			} else {
				SetInfo(map.GetHero(hero.Id), readOnly, readOnlyProtect, position, false);
			}
			if(equipView != null && viewSwitch.enumType == HeroInfoType.EQUIP.ToString()) {
				equipView.SetEquipInfo(new EquipMenuPopupData(hero, readOnly: readOnly));
			} else if(skillView != null && viewSwitch.enumType == HeroInfoType.SKILL.ToString()) {
				skillView.SetSkillInfo(new SkillInfoPopupData(hero, readOnly: readOnly));
			}
		}
	}
	
	/// <summary>
	/// Main setter for an owned hero. It clears heroData, stores the flags for later refreshes, and
	/// redraws every section. Any open equip or skill sub-view is also refreshed. curInit decides
	/// whether the equip cursor is reset; OnHeroChange passes false so a refresh keeps the current
	/// selection.
	/// </summary>
	public void SetInfo(MsgHero hero, bool readOnly, bool readOnlyProtect, bool position = false, bool curInit = true) {
		gameObject.SetActive(true);
		heroData = null;
		this.hero = hero;
		this.readOnly = readOnly;
		this.position = position;
		this.readOnlyProtect = readOnlyProtect;
		this.isHire = false;
		// HP as reported by GetHp(false). SetHeroStat compares it with Hp_max to choose the HP
		// label colours.
		long hp = hero.GetHp(false);
		if(skeleton != null) {
			skeleton.Load(hero, null);
			// Only the AGONY and INJURY statuses change the pose. Any other status leaves the clip
			// that Load set up.
			if(hero.Status_hero == "AGONY") {
				skeleton.PlayClip(AnimId.DIE, false);
			} else if(hero.Status_hero == "INJURY") {
				skeleton.PlayClip(AnimId.ATTACKED, false);
			}
		}
		bounty.SetPlainNumber(hero.Villain_fame);
		// Layouts with a separate nick label get nick and name apart. Otherwise both go into
		// heroName, with the name wrapped in a colour tag.
		if(heroNick != null) {
			heroNick.SetText(hero.Nick);
			heroName.SetText(hero.Name);
		} else {
			heroName.SetText("{0} [ffff00]{1}[-]", hero.Nick, hero.Name);
		}		
		heroNameOnly.SetText(hero.Name);
		gradeGrid.SetGradeVillain(hero.Grade, hero.Villain_grade);
		heroLv.SetText("Lv.{0} / {1}", hero.Level, hero.Level_max);
		heroLv_only.SetText("[F3EF35]{0}[-] / {1}", hero.Level, hero.Level_max);
		if(expGague != null) {
			expGague.gameObject.SetActive(true);
			expGague.value = (float)hero.Exp/(float)hero.Exp_max;
		}
		// When protection is read-only, both protect buttons are hidden and the switch is left as
		// it was.
		protectBtn.ActiveEx(!readOnlyProtect);
		protectOffBtn.ActiveEx(!readOnlyProtect);
		if(!readOnlyProtect) {
			protect_switch.Set(hero.Is_protected);
		}
		if(unitBtn != null) {
			unitBtn.SetButtonActive(!readOnly);
		}
		if(unitBtn2 != null) {
			unitBtn2.SetButtonActive(!readOnly);
		}
		unitItype_icon.SetUnitTypeIcon(hero.Unit);
		unitTypeState.SetText(Message.Get(hero.Unit.Type_unit));
		SetHeroStat(hero, hp);
		SetHeroEquip(hero);
        SetHeroSkill(hero);
        SetHeroEffect(hero);
		if(info != null) {
			// Builds one help text from five heading and body pairs, each heading wrapped in a
			// colour tag. All three setters build the same text.
			string str = string.Format("[ffba00]<{0}>[-]\n{1}\n\n[ffba00]<{2}>[-]\n{3}\n\n[ffba00]<{4}>[-]\n{5}\n\n[ffba00]<{6}>[-]\n{7}\n\n[ffba00]<{8}>[-]\n{9}", 
				Message.Get("ATK"),
				Message.Get("ATK_TEXT"),
				Message.Get("HP"),
				Message.Get("HP_TEXT"),
				Message.Get("VIT"),
				Message.Get("LEAD_TEXT"),
				Message.Get("INT"),
				Message.Get("INT_TEXT"),
				Message.Get("POW"),
				Message.Get("POW_TEXT"));
			info.Init(str);
		}
		if(tooltip_bounty != null) {
			tooltip_bounty.Init(Message.Get("2944"));
		}
		if(tooltip_unit != null) {
			tooltip_unit.Init(Message.Get("2945"));
		}
		// Only a sub-view that is already active gets refreshed. The equip view wins if both are
		// active.
		if(equipView != null && equipView.gameObject.activeSelf) {
			if(curInit) 	equipView.InitCursor();
			equipView.SetEquipInfo(new EquipMenuPopupData(hero, readOnly: readOnly));
		} else if(skillView != null && skillView.gameObject.activeSelf) {
			skillView.SetSkillInfo(new SkillInfoPopupData(hero, readOnly: readOnly));
		}
		if(recoveryPanel != null) {
			// The recovery panel is shown only for AGONY or INJURY, and only when the view is not
			// read-only. The countdown starts from Recovery_remain_time, and OnRecoveryEnd runs
			// when it finishes.
			if(hero.Status_hero == "AGONY" || hero.Status_hero == "INJURY") {
				recoveryPanel.gameObject.SetActive(!readOnly);
				UIButtonEx.SetCallback(recoveryBtn, OnRecovery);
				timerBar.Init(new TimerData(hero.Recovery_remain_time));
				timerBar.SetCompleteCallback(OnRecoveryEnd);
				if(hero.Status_hero == "AGONY") {
					labelStatus.SetText("[ff00ff]{0}[-]", Message.Get("1429"));
				} else {
					labelStatus.SetText("[ff0000]{0}[-]", Message.Get("1428"));
				}
			} else {
				recoveryPanel.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Setter for a hero offered for hire. The flags are stored before the null check, so a null
	/// hero keeps the mode but leaves the labels as they were. It does not touch the skeleton,
	/// names, bounty or equipment. HP is passed as Hp_max, so the HP label always uses the full-HP
	/// colours.
	/// </summary>
	public void SetInfoHire(MsgHero hero, bool readOnly, bool readOnlyProtect = true) {
		gameObject.SetActive(true);
		this.hero = hero;
		this.readOnly = readOnly;
		this.position = position;
		this.readOnlyProtect = readOnlyProtect;
		this.isHire = true;
		if(hero == null) {
			return;
		}

		if(gradeGrid != null) {
			gradeGrid.SetGradeVillain(hero.Grade, hero.Villain_grade);
		}
		heroLv.SetText("Lv.{0} / {1}", hero.Level, hero.Level_max);
		heroLv_only.SetText("[F3EF35]{0}[-] / {1}", hero.Level, hero.Level_max);
		if(expGague != null) {
			expGague.gameObject.SetActive(true);
			expGague.value = (float)hero.Exp/(float)hero.Exp_max;
		}
		protectBtn.ActiveEx(!readOnlyProtect);
		protectOffBtn.ActiveEx(!readOnlyProtect);
		if(!readOnlyProtect) {
			protect_switch.Set(hero.Is_protected);
		}
		unitItype_icon.SetUnitTypeIcon(hero.Unit);
		unitTypeState.SetText(Message.Get(hero.Unit.Type_unit));
		SetHeroStat(hero, hero.Hp_max);
		// Only traits with a non-empty Id become cells. The cells are HeroSkillInfoCellData and
		// have no click callback, unlike the owned-hero grid.
		List<HeroSkillInfoCellData> skillStat = new List<HeroSkillInfoCellData>();
		foreach(var trait in hero.Traits) {
			if(StringEx.IsNotEmpty(trait.Id)) {
				skillStat.Add(new HeroSkillInfoCellData(trait, hero));
			}
		}
		skillGrid.SetModel(this, skillStat);
		SetHeroSkillInfo(hero);

		if(info != null) {
			string str = string.Format("[ffba00]<{0}>[-]\n{1}\n\n[ffba00]<{2}>[-]\n{3}\n\n[ffba00]<{4}>[-]\n{5}\n\n[ffba00]<{6}>[-]\n{7}\n\n[ffba00]<{8}>[-]\n{9}", 
				Message.Get("ATK"),
				Message.Get("ATK_TEXT"),
				Message.Get("HP"),
				Message.Get("HP_TEXT"),
				Message.Get("VIT"),
				Message.Get("LEAD_TEXT"),
				Message.Get("INT"),
				Message.Get("INT_TEXT"),
				Message.Get("POW"),
				Message.Get("POW_TEXT"));
			info.Init(str);
		}
		if(tooltip_bounty != null) {
			tooltip_bounty.Init(Message.Get("2944"));
		}
		if(tooltip_unit != null) {
			tooltip_unit.Init(Message.Get("2945"));
		}
		SetHeroEffect(hero);
	}
	
	/// <summary>
	/// Preview setter for card data with no hero instance. It clears hero and all flags, shows "?"
	/// for attack and HP, and shows only base stats. Level, experience, protect, unit buttons,
	/// recovery and the three effect icons are hidden or blanked. The unit labels and buttons are
	/// used without null checks here.
	/// </summary>
	public void SetInfo(MsgHeroData heroData) {
		gameObject.SetActive(true);
		this.heroData = heroData;
		this.hero = null;
		this.readOnly = false;
		this.position = false;
		this.readOnlyProtect = false;
		if(skeleton != null) {
			skeleton.Load(heroData.Card_id, true, null);
		}
		bounty.SetPlainNumber(0);
		heroNick.SetText(heroData.Nick);
		heroNameOnly.SetText(heroData.Name);
		heroName.SetText(heroData.Name);
		gradeGrid.SetGrade(heroData.Grade);
		heroLv.SetText(string.Empty);
		if(expGague != null) {
			expGague.gameObject.SetActive(false);
		}
		protectBtn.ActiveEx(false);
		protectOffBtn.ActiveEx(false);
		unitBtn.SetButtonActive(false);
		unitBtn2.SetButtonActive(false);
		unitItype_icon.SetUnitTypeIcon(heroData.Unit.Unit_id);
		unitTypeState.SetText(Message.Get(heroData.GetUnit().Type_unit));
		SetHeroStat(heroData);
		SetHeroEquip(heroData);
		// A trait with a null Id becomes a locked cell. Clicking it then shows a notice instead of
		// opening the skill view.
		List<HeroSkillCellData> skillStat = heroData.Traits.ConvertAll<HeroSkillCellData>(t => new HeroSkillCellData(t, t.Id == null, OnSkillCell));
		skillGrid.SetModel(this, skillStat);
		if(skillPoint != null) {
			skillPoint.SetText(string.Empty);
		}
		if(info != null) {
			string str = string.Format("[ffba00]<{0}>[-]\n{1}\n\n[ffba00]<{2}>[-]\n{3}\n\n[ffba00]<{4}>[-]\n{5}\n\n[ffba00]<{6}>[-]\n{7}\n\n[ffba00]<{8}>[-]\n{9}", 
				Message.Get("ATK"),
				Message.Get("ATK_TEXT"),
				Message.Get("HP"),
				Message.Get("HP_TEXT"),
				Message.Get("VIT"),
				Message.Get("LEAD_TEXT"),
				Message.Get("INT"),
				Message.Get("INT_TEXT"),
				Message.Get("POW"),
				Message.Get("POW_TEXT"));
			info.Init(str);
		}
		if(tooltip_bounty != null) {
			tooltip_bounty.Init(Message.Get("2944"));
		}
		if(tooltip_unit != null) {
			tooltip_unit.Init(Message.Get("2945"));
		}
		if(recoveryPanel != null) {
			recoveryPanel.gameObject.SetActive(false);
		}
		icon_v.SetActiveEx(false);
		icon_i.SetActiveEx(false);
		icon_p.SetActiveEx(false);
	}

	/// <summary>
	/// Requests the opposite of the current protection flag. The callback replaces the hero with the
	/// response before setting the switch from it.
	/// </summary>
	void OnProtect() {
		if(hero == null) {
			return;
		}
		// Because the callback stores the server's hero, the next toggle is based on the value the
		// server returned.
		Net.Instance.ProtectHero(hero.Id, !hero.Is_protected, delegate (MsgHero res) {
			this.hero = res;
			protect_switch.Set(hero.Is_protected);
		});
	}
	
	/// <summary>
	/// Shows the reset popup. Any button other than close sends the reset, with first set only for
	/// "first_btn". The returned hero replaces the field and only the stat labels are redrawn.
	/// </summary>
	void OnReset() {
		ResetUnitPopup.Open(null, delegate (ResetUnitPopup popup) {
			string btn = popup.GetClickedButton();
			if (!popup.IsCloseButtonClicked()) {
				bool first = btn == "first_btn";
				Net.Instance.ResetHeroUnit(hero, first, delegate(MsgHeroUnitreset2Response res) {
					hero = res.Hero;

					SetHeroStat(hero, hero.Hp_max);
				});
			}
		});
	}

	void OnUnit() {
		HeroUnitPopup.Open(hero);
	}

	void OnRecovery() {
		BarrackPopup.Open(hero);
	}

	void OnBackBtn() {
		viewSwitch.Set(HeroInfoType.DEFAULT);
	}

	/// <summary>
	/// Writes the stat labels. HP starts with the default gradient and switches to a second colour
	/// pair when hp is below Hp_max. A bonus label shows "(+n)" only for a positive bonus, for
	/// example Pow_bonus 5 shows "(+5)"; zero or less sets the text to null.
	/// </summary>
	public void SetHeroStat(MsgHero hero, long hp) {
		atk.SetPlainNumber(hero.Atk);
		labelHp.SetPlainNumber(hp);
		labelHp.gradientTop = new Color(249f/255f,196f/255f,57f/255f);
		labelHp.gradientBottom = new Color(233f/255f,125f/255f,34f/255f);
		if(hp < hero.Hp_max) {
			labelHp.gradientTop = new Color(251f/255f,70f/255f,47f/255f);
			labelHp.gradientBottom = new Color(222f/255f,24f/255f,31f/255f);
		}
		pow.SetPlainNumber(hero.Pow);
		intel.SetPlainNumber(hero.Intel);
		lead.SetPlainNumber(hero.Lds);
		powBonus.SetText(hero.Pow_bonus > 0? string.Format("(+{0})", hero.Pow_bonus) : null);
		intelBonus.SetText(hero.Intel_bonus > 0? string.Format("(+{0})", hero.Intel_bonus) : null);
		leadBonus.SetText(hero.Lds_bonus > 0? string.Format("(+{0})", hero.Lds_bonus) : null);
		var unit = hero.Unit;
		unitType.SetText(unit.Name);
		if(unitGrade != null) {
			unitGrade.SetText(string.Empty);
		}
		if(unitBtn != null) {
			// The unit button's sprite name is the unit's Unit_id in lower case.
			unitBtn.normalSprite = unit.Unit_id.ToLower();
		}
		
		if(attType != null) {
			attType.SetText(hero.Type_growth_policy);
		}
	}

	/// <summary>
	/// Preview version of the stat labels: only the base Power, Intel and Lead from Init_stat, no
	/// bonuses, "?" for attack and HP, and the unit tier as grade.
	/// </summary>
	public void SetHeroStat(MsgHeroData heroData) {
		atk.SetText("?");
		labelHp.SetText("?");
		labelHp.gradientTop = new Color(249f/255f,196f/255f,57f/255f);
		labelHp.gradientBottom = new Color(233f/255f,125f/255f,34f/255f);

		pow.SetPlainNumber(heroData.Init_stat.Power);
		intel.SetPlainNumber(heroData.Init_stat.Intel);
		lead.SetPlainNumber(heroData.Init_stat.Lead);

		powBonus.SetText(string.Empty);
		intelBonus.SetText(string.Empty);
		leadBonus.SetText(string.Empty);

		var unit = heroData.GetUnit();
		unitType.SetText(unit.Name);
		unitGrade.SetPlainNumber(unit.Tier);
		unitBtn.normalSprite = unit.Unit_id.ToLower();
		attType.SetText(heroData.Type_growth_policy);
	}

	/// <summary>
	/// Does nothing when there is no equip view, so the slot cells stay untouched. Otherwise all
	/// seven cells are cleared, so equip_slot must hold at least seven entries. Each slot type then
	/// goes to a fixed index: helmet 0, accessory 3, armor 4, gloves 5, boots 6.
	/// </summary>
	public void SetHeroEquip(MsgHero hero) {
		if(equipView == null) {
			return;
		}
		for(int i = 0; i < 7; ++i) {
			equip_slot[i].Init(null);
		}

		// Weapons fill indices upward from 1 in the order they appear, so two weapons go to cells
		// 1 and 2.
		int wpCnt = 1;
		foreach(var slot in hero.Equip_slots) {
			if(slot.Type_equip_slot == "HELMET") {
				equip_slot[0].Init(slot, OnEquipSlot);
			} else if(slot.Type_equip_slot == "ACCESSORY") {
				equip_slot[3].Init(slot, OnEquipSlot);
			} else if(slot.Type_equip_slot == "ARMOR") {
				equip_slot[4].Init(slot, OnEquipSlot);
			} else if(slot.Type_equip_slot == "GLOVES") {
				equip_slot[5].Init(slot, OnEquipSlot);
			} else if(slot.Type_equip_slot == "BOOTS") {
				equip_slot[6].Init(slot, OnEquipSlot);
			} else if(slot.Type_equip_slot == "WEAPON") {
				equip_slot[wpCnt++].Init(slot, OnEquipSlot);
			}
		}
	}

	/// <summary>
	/// Same layout as the owned-hero version, but there is no equipView check, so it always writes
	/// the cells.
	/// </summary>
	public void SetHeroEquip(MsgHeroData heroData) {
		for(int i = 0; i < 7; ++i) {
			equip_slot[i].Init(null);
		}

		int wpCnt = 1;
		foreach(var slot in heroData.Equip_slots) {
			if(slot.Type_equip_slot == "HELMET") {
				equip_slot[0].Init(slot, OnEquipSlot);
			} else if(slot.Type_equip_slot == "ACCESSORY") {
				equip_slot[3].Init(slot, OnEquipSlot);
			} else if(slot.Type_equip_slot == "ARMOR") {
				equip_slot[4].Init(slot, OnEquipSlot);
			} else if(slot.Type_equip_slot == "GLOVES") {
				equip_slot[5].Init(slot, OnEquipSlot);
			} else if(slot.Type_equip_slot == "BOOTS") {
				equip_slot[6].Init(slot, OnEquipSlot);
			} else if(slot.Type_equip_slot == "WEAPON") {
				equip_slot[wpCnt++].Init(slot, OnEquipSlot);
			}
		}
	}
	
	/// <summary>
	/// Each effect icon is toggled only if it is assigned. Both time-bonus icons are hidden first
	/// and shown only when Time_bonus exists and its flag or power bonus applies. The tooltip timer
	/// uses Expires_in when the field is set, or 0 otherwise.
	/// </summary>
	public void SetHeroEffect(MsgHero hero) {
		if(icon_v != null) {
			icon_v.SetActiveEx(hero.Has_L);
		}
		if(icon_i != null) {
			icon_i.SetActiveEx(hero.Has_I);
		}
		if(icon_p != null) {
			icon_p.SetActiveEx(hero.Has_P);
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
				string desc = string.Format("{0}+{1}", Message.Get("3251"), hero.Time_bonus.Stat_bonus.Power);
				tooltip_eterra_statup.Init(Message.Get("3249"), desc);
				if(hero.Time_bonus.__isset.expires_in) {
					tooltip_eterra_statup.SetTime(hero.Time_bonus.Expires_in);
				} else {
					tooltip_eterra_statup.SetTime(0);
				}
			}
		}
	}

	/// <summary>
	/// A filled slot opens the equip sub-view for that slot. An empty slot in an editable view
	/// opens the item picker if the slot is unlocked, or shows its Open_lv in a notice if it is
	/// locked. A read-only view does nothing for an empty slot.
	/// </summary>
	public void OnEquipSlot(EquipSlotCell slot) {
		curSlot = slot.slotType;
		MsgEquip equip = slot.equip_icon.GetEquip();
		if(equip != null) {
			if(equipView != null) {
				viewSwitch.Set(HeroInfoType.EQUIP);
				equipView.SetEquipInfo(new EquipMenuPopupData(hero, slot.equip_slot, readOnly));
			}
		} else if(!readOnly) {
			if(!slot.lockObj.activeSelf) {
				// The picker is limited to one item of this slot's type and is given the hero's
				// level.
				EquipStuffPopup.Open(STUFF_VIEW.HEROEQUIP_STUFF, 1, null, slot.equip_slot.Type_equip_slot, UPGRADE_TYPE.UPGRADE_NONE, hero.Level, delegate (EquipStuffPopup p) {
					EquipCellData equip = p.GetSelectedItem(0);
					if(equip != null) {
						MsgEquip item = equip.equip;
						// Stats are read when the item is picked, so the callback can show how
						// much equipping changed them.
						int curPow = hero.Pow;
						int curInt = hero.Intel;
						int curLds = hero.Lds;
						Net.Instance.ArmEquip(this.hero.Id, item.Equip_id, slot.equip_slot.Slot_id, delegate (MsgHeroAssignequipResponse r) {
							// The response hero is used here only to work out the stat changes;
							// the hero field is not replaced.
							MsgHero after = r.Hero;
							// Each value becomes after minus before. For example, Pow 40 rising to
							// 45 gives 5 and the line "POW + 5". A drop of 3 gives -3, shown after
							// a blank sign. Unchanged stats add no line.
							curPow = after.Pow - curPow;
							curInt = after.Intel - curInt;
							curLds = after.Lds - curLds;
							if(curPow != 0) {
								upEft.Add(string.Format("[{0}]POW {1} {2}[-]", curPow>0? "82ff00" : "ffffff", curPow>0? "+" : " ", curPow));
							}
							if(curInt != 0) {
								upEft.Add(string.Format("[{0}]INT {1} {2}", curInt>0? "82ff00" : "ffffff", curInt>0? "+" : " ", curInt));
							}
							if(curLds != 0) {
								upEft.Add(string.Format("[{0}]VIT {1} {2}", curLds>0? "82ff00" : "ffffff", curLds>0? "+" : " ", curLds));
							}
							upEft.Play(true);
						});
					}
				});
			} else {
				Notice.ShowRawText(Message.Get("2748", slot.equip_slot.Open_lv), 2f, true);
			}
		}
	}
	
	/// <summary>
	/// Rebuilds the skill grid from every trait, then updates the skill-point label and the skill
	/// button switch.
	/// </summary>
	public void SetHeroSkill(MsgHero hero) {
		List<HeroSkillCellData> skillStat = hero.Traits.ConvertAll<HeroSkillCellData>(t => new HeroSkillCellData(t, t.Id == null, OnSkillCell));
		skillGrid.SetModel(this, skillStat);
		SetHeroSkillInfo(hero);
	}
	
	/// <summary>
	/// A positive Levelup_event_count shows the count after a message and turns on switchSkillBtn.
	/// Zero blanks the label and turns the switch off.
	/// </summary>
	public void SetHeroSkillInfo(MsgHero hero) {
		if(skillPoint != null) {
			if(hero.Levelup_event_count > 0) {
				skillPoint.SetText("[A1C8B6]{0}[-][FEF53F] + {1}[-]", Message.Get("1216"), hero.Levelup_event_count);
			} else {
				skillPoint.SetText(string.Empty);
			}
		}
		if(switchSkillBtn != null) {
			switchSkillBtn.Set(hero.Levelup_event_count > 0);
		}
	}
	
	/// <summary>
	/// A locked cell only shows a notice. An unlocked one opens the skill sub-view for the clicked
	/// skill, using the hero if one is set or the preview data otherwise.
	/// </summary>
	public void OnSkillCell(HeroSkillCell data) {
		if(!data.GetData().isLocked) {
			if(skillView != null) {
				viewSwitch.Set(HeroInfoType.SKILL);
				if(hero != null) {
					skillView.SetSkillInfo(new SkillInfoPopupData(hero, data.GetSkill(), readOnly));
				} else if(heroData != null) {
					skillView.SetSkillInfo(heroData);
				}
			}
		} else {
			Notice.ShowRawText(Message.Get("2289"), 2f, true);
		}
	}

    /// <summary>
    /// Same as OnSkillCell, but passes no skill, so the sub-view opens without a selected skill.
    /// </summary>
    public void OnSkill() {
        if (skillView != null) {
            viewSwitch.Set(HeroInfoType.SKILL);
            if (hero != null) {
                skillView.SetSkillInfo(new SkillInfoPopupData(hero, null, readOnly));
            } else if (heroData != null) {
                skillView.SetSkillInfo(heroData);
            }
        }
    }

    public void FlipX(bool flip) {
		skeleton.FlipX(flip);
	}
	
	/// <summary>
	/// Marks the stored hero as USUAL when the recovery timer ends, then runs the normal refresh,
	/// which fetches the hero again by Id and redraws the panel.
	/// </summary>
	public void OnRecoveryEnd() {
		hero.Status_hero = "USUAL";
		OnHeroChange();
	}
}
