/*
 * Fills a hero's detail panel with stats, equipment slots, traits, the protect switch and unit
 * buttons, split into a stat tab and an item tab. SetInfo is the entry point. It stores the hero
 * and the read-only flag that the button and cell handlers use later, and server responses write
 * back into that hero. While the view is enabled, hero.changed makes it fetch the same hero by Id
 * and run SetInfo again.
 */
using UnityEngine;
using System.Collections.Generic;
using valvanor.ngui;
using com.evlalix.network;
using System;
using valvanor.scene;

public class HeroDetailView : MonoBehaviour
{
	public GameObject mainFram;
	public HeroSkeletonView skeleton;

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
	public UISprite unitIcon;
	public UILabel heroName;
	public UILabel heroLv;
	public UILabel skillPoint;
	public UIProgressBar expGague;
	public UIGridLayout skillGrid;
	public UIGridLayout equipGrid;
	public UIGridLayout gradeGrid;
	public UIButton statBtn;
	public UIButton itemBtn;
	public UIButton protectBtn;
	public UIButton protectOffBtn;
	public UILabel protectLabel;
	public UIButton unitBtn;
	public UIButton resetBtn;
	public GameObject statTab;
	public GameObject itemTab;
	public UIButton block;
	public Information info;
	public ObjSwitch protect_switch;
	public LabelUpEft upEft;

	private MsgHero hero;
	private bool readOnly;
	/// <summary>
	/// Name of the tab object last shown, so SetInfo can restore the same tab after a redraw.
	/// </summary>
	private string curTab;
	private EquipSlot curSlot = EquipSlot.UNSET;

	void Start()
	{
        UIButtonEx.SetCallback(statBtn, OnStatTab);
        UIButtonEx.SetCallback(itemBtn, OnItemTab);
        UIButtonEx.SetCallback(protectBtn, OnProtect);
        UIButtonEx.SetCallback(protectOffBtn, OnProtect);
        UIButtonEx.SetCallback(unitBtn, OnUnit);
        UIButtonEx.SetCallback(resetBtn, OnReset);
	}

	void Awake ()
	{
		// Awake runs before Start, so the stat tab is active before any button callback is wired.
		curTab = statTab.name;
		OnStatTab();
	}

    void OnEnable()
    {
        EventComponent.RegisterListener("hero.changed", OnHeroChange);
    }

    void OnDisable()
    {
        EventComponent.DeregisterListener("hero.changed", OnHeroChange);
    }

    private void OnHeroChange()
    {
		// hero stays null until SetInfo has run once, so the event is ignored before then.
		if(hero != null)
		{
            HeroMap heros = Net.Instance.GetHeroes();
            SetInfo(heros.GetHero(hero.Id), readOnly);
		}
    }

    public void SetInfo(MsgHero hero, bool readOnly = false)
	{
		this.hero = hero;
		this.readOnly = readOnly;
		if(skeleton != null)
		{
			skeleton.Load(hero, null);
		}	
		heroName.SetText("{0} {1}", hero.Nick, hero.Name);
        gradeGrid.SetGrade(hero.Grade);
		heroLv.SetText("Lv.{0} / {1}", hero.Level, hero.Level_max);
		// Fill ratio computed as floats, e.g. Exp 30 of Exp_max 120 gives 0.25.
		expGague.value = (float)hero.Exp / (float)hero.Exp_max;
        protectLabel.gameObject.SetActive(!readOnly);
		protectBtn.SetButtonActive(!readOnly, true);
		protectOffBtn.SetButtonActive(!readOnly, true);
		protect_switch.Set(hero.Is_protected);
        // Reset is offered only when the view is editable and the hero's unit is above tier 1.
        resetBtn.SetButtonActive (!readOnly && MsgHeroEx.GetUnit(hero).Tier>1, true);
		unitBtn.SetButtonActive(!readOnly, true);

		SetHeroStat(hero);
		SetHeroEquip(hero);
		SetHeroSkill(hero);

		if (curTab == statTab.name)
			OnStatTab();
		else
			OnItemTab();

		
		if(info != null)
		{
			// Five header/body pairs, with headers wrapped in NGUI colour markup and pairs joined
			// by blank lines for the info panel.
			string descs = string.Format(
				"[ffba00]<{0}>[-]\n{1}\n\n[ffba00]<{2}>[-]\n{3}\n\n[ffba00]<{4}>[-]\n{5}\n\n[ffba00]<{6}>[-]\n{7}\n\n[ffba00]<{8}>[-]\n{9}",
				Message.Get("ATK"),Message.Get("ATK_TEXT"),
				Message.Get("HP"), Message.Get("HP_TEXT"),
				Message.Get("VIT"),Message.Get("LEAD_TEXT"),
				Message.Get("INT"), Message.Get("INT_TEXT"),
				Message.Get("POW"),Message.Get("POW_TEXT")
				);
			info.Init(descs);
		}
	}
	
	public void OnStatTab()
	{
		statTab.SetActive(true);
		itemTab.SetActive(false);
		statBtn.isEnabled = false;
		itemBtn.isEnabled = true;
		curTab = statTab.name;
	}
	
	public void OnItemTab()
	{
		statTab.SetActive(false);
		itemTab.SetActive(true);
		statBtn.isEnabled = true;
		itemBtn.isEnabled = false;
		curTab = itemTab.name;
	}

	void OnProtect()
	{
		// Requests the opposite of the current protect flag; the response replaces the hero before
		// the switch is set from it.
		Net.Instance.ProtectHero(hero.Id, !hero.Is_protected, delegate(MsgHero res) {
			hero = res;
			protect_switch.Set(hero.Is_protected);
		});
	}

	void OnReset()
	{

        ResetUnitPopup.Open (null, delegate(ResetUnitPopup popup) {
            string btnClicked = popup.GetClickedButton();
            if (!popup.IsCloseButtonClicked())
            {
                // Any button other than first_btn requests the non-first reset; only the stats are
                // redrawn from the returned hero.
                bool isFirstRes = (btnClicked == "first_btn") ? true : false;
                Net.Instance.ResetHeroUnit(hero, isFirstRes, delegate(MsgHeroUnitreset2Response res) {
					this.hero = res.Hero;
                    SetHeroStat(this.hero);
                });
            }
        });
	}

	void OnUnit()
	{
		HeroUnitPopup.Open(hero);
	}

	public void SetHeroStat(MsgHero hero)
	{
        long maxHp = hero.Hp_max;
		long hp = MsgHeroEx.GetHp(hero, false);
		atk.SetPlainNumber(hero.Atk);
		labelHp.SetPlainNumber(hp);
		// Below-max HP is redrawn in red by wrapping the already formatted number in colour
		// markup, which needs supportEncoding on.
		if(hp < maxHp)
		{
			labelHp.supportEncoding = true;
			labelHp.SetText("[ff0000]{0}[-]", labelHp.text);
		}
		pow.SetPlainNumber(hero.Pow);
		intel.SetPlainNumber(hero.Intel);
		lead.SetPlainNumber(hero.Lds);
        // Bonus labels show e.g. (+3) only for a positive bonus; zero or a negative bonus clears
        // the label.
        powBonus.SetText(hero.Pow_bonus>0? string.Format("(+{0})", hero.Pow_bonus) : null);
        intelBonus.SetText(hero.Intel_bonus>0? string.Format("(+{0})", hero.Intel_bonus) : null);
        leadBonus.SetText(hero.Lds_bonus>0? string.Format("(+{0})", hero.Lds_bonus) : null);
		MsgUnitSimple unit = hero.Unit;
		unitType.SetText( unit.Name ) ;
		// Sprite names are the unit id in lower case.
		unitIcon.spriteName = unit.Unit_id.ToLower ();
		attType.SetText(hero.Type_growth_policy);
	}

	public void SetHeroEquip(MsgHero hero)
	{
        List<EquipSlotCellData> items = new List<EquipSlotCellData>();
        for (int i = 0; i < hero.Equip_slots.Count; i++) {
			MsgEquipSlot slot = hero.Equip_slots.Get(i);
			items.Add(new EquipSlotCellData(slot, OnEquipSlot));
		}
        equipGrid.SetModel(this, items);
	}

	public void OnEquipSlot(EquipSlotCell slot)
	{
		// A filled slot opens the equip menu; an empty slot in editable mode goes to the picker,
		// or to a notice if the slot is locked.
		curSlot = slot.slotType;
		MsgEquip equip = slot.equip_icon.GetEquip();
		if (equip != null)
		{
			EquipMenuPopup.Open(hero, slot.equip_slot, readOnly);
		}
		else if (!readOnly)
		{
            if (!slot.lockObj.activeSelf)
            {
                EquipStuffPopup.Open(STUFF_VIEW.HEROEQUIP_STUFF, 1, null, slot.equip_slot.Type_equip_slot, UPGRADE_TYPE.UPGRADE_NONE, hero.Level, delegate(EquipStuffPopup p)
                {
                    EquipCellData itemCell = p.GetSelectedItem(0);
                    if (itemCell != null)
                    {
                        MsgEquip selectedEquip = itemCell.equip;
                        // Stats before arming are kept so the response can show the change, e.g.
                        // Pow 40 then 45 gives a green POW + 5.
                        int pow = hero.Pow;
                        int intel = hero.Intel;
                        int vit = hero.Lds;
                        Net.Instance.ArmEquip(hero.Id, selectedEquip.Equip_id, slot.equip_slot.Slot_id, delegate(MsgHeroAssignequipResponse r)
                        {
                            MsgHero resHero = r.Hero;
                            pow = resHero.Pow - pow;
                            intel = resHero.Intel - intel;
                            vit = resHero.Lds - vit;

                            if (pow != 0)
                                upEft.Add(string.Format("[{0}]POW {1} {2}[-]", pow>0? "82ff00" : "ffffff", pow>0? "+" : " ", pow));
                            if (intel != 0)
                                upEft.Add(string.Format("[{0}]INT {1} {2}", intel>0? "82ff00" : "ffffff", intel>0? "+" : " ", intel));
                            if (vit != 0)
                                upEft.Add(string.Format("[{0}]VIT {1} {2}", vit>0? "82ff00" : "ffffff", vit>0? "+" : " ", vit));

                            // Queued lines are played together after the three checks.
                            upEft.Play();
                        });
                    }
                });
            }
            else
            {
                Notice.ShowRawText(Message.Get("2748", slot.equip_slot.Open_lv), 2f, true, null);
            }
		}
	}

	public void SetHeroSkill(MsgHero hero)
	{
        // Each trait becomes a cell; whether its Id is null is passed as the cell's second
        // argument.
        List<HeroSkillCellData> items = hero.Traits.ConvertAll<HeroSkillCellData>(t => new HeroSkillCellData(t, t.Id==null, OnSkillCell));
		skillGrid.SetModel(this, items);
        if (skillPoint != null)
        {
            skillPoint.SetPlainNumber(hero.Levelup_event_count);
        }
	}

	public void OnSkillCell(HeroSkillCell data)
	{
		// The skill popup gets the view's hero and read-only flag along with the tapped skill.
		SkillInfoPopup.Open(new SkillInfoPopupData(hero, data.GetSkill(), readOnly), null);
	}

    public void FlipX(bool flip)
	{
		skeleton.FlipX(flip);
	}
}
