/*
 * Popup that lists the unit line for the hero's unit type, shows the selected unit's stats against
 * the base unit of that type, and starts advance or reset requests. GetContents takes the hero
 * from the open seed, and SetContents then fills the icon row through SelectUnitCell, which
 * selects a cell through OnSelectIcon. A "hero.changed" event reloads the hero by id and repeats
 * SetContents, so the panel follows server updates. selectedUnit is shared state: the detail
 * labels show it and OnAdvance sends its id.
 */
using valvanor.unicore;
using UnityEngine;
using System.Collections.Generic;
using com.evlalix.network;

/**
 * params: Hero
 */
[RequireComponent(typeof(UIWindow))]
public class HeroUnitPopup : PopupBase
{
	public const string MELEE_TAB = "melee_tab";
	public const string RANGED_TAB = "ranger_tab";
	public const string ARCANE_TAB = "arcane_tab";
	public const string ADVANCE_BUTTON = "advance_btn";
	public const string RESET_BUTTON = "reset_btn";
	
	/// <summary>
	/// Fourteen rows of unit ids feed icons[0] to icons[13] in order, and the column is the int
	/// value of the hero's unit type; row 0 is the base unit used for the percentages.
	/// </summary>
	public static readonly string[,] UNIT_DEPLOY = new string[,] {
		{
			"UNIT001", // melee
			"UNIT015", // ranged
			"UNIT029", // arcane
		},
		{
			"UNIT002", // melee
			"UNIT016", // ranged
			"UNIT030", // arcane
		},
		{
			"UNIT003", // melee
			"UNIT017", // ranged
			"UNIT031", // arcane
		},
		{
			"UNIT004", // melee
			"UNIT018", // ranged
			"UNIT032", // arcane
		},
		{
			"UNIT005", // melee
			"UNIT019", // ranged
			"UNIT033", // arcane
		},
		{
			"UNIT006", // melee
			"UNIT020", // ranged
			"UNIT034", // arcane
		},
		{
			"UNIT007", // melee
			"UNIT021", // ranged
			"UNIT035", // arcane
		},
		{
			"UNIT008", // melee
			"UNIT022", // ranged
			"UNIT036", // arcane
		},
		{
			"UNIT009", // melee
			"UNIT023", // ranged
			"UNIT037", // arcane
		},
		{
			"UNIT010", // melee
			"UNIT024", // ranged
			"UNIT038", // arcane
		},
		{
			"UNIT011", // melee
			"UNIT025", // ranged
			"UNIT039", // arcane
		},
		{
			"UNIT012", // melee
			"UNIT026", // ranged
			"UNIT040", // arcane
		},
		{
			"UNIT013", // melee
			"UNIT027", // ranged
			"UNIT041", // arcane
		},
		{
			"UNIT014", // melee
			"UNIT028", // ranged
			"UNIT042", // arcane
		}
	};

	public HeroUnitCell[] icons;

	public HeroUnitCell selected;
	public UILabel unitAtk;
	public UILabel unitHp;
	public UILabel advantage;
	public UILabel resist;
	public UILabel elixer;
	public UILabel option;
	public UILabel  successPct;

    public UISprite sprType;
    public UILabel labelType;
    public UILabel labelTypeDesc;

    MsgHero hero;
	MsgUnit selectedUnit;

	/// <summary>
	/// Wires the close, advance and reset buttons and every icon cell once, and registers the event
	/// that refreshes the popup when the hero changes.
	/// </summary>
	protected override void Init(UIWindow window)
	{
		window.AddCallback(CLOSE, ()=>Close());
		window.AddCallback(ADVANCE_BUTTON, OnAdvance);
		window.AddCallback(RESET_BUTTON, OnReset);

		// The success label is set with encoding support turned on, so the text given by
		// Message.Get can carry markup.
		successPct.supportEncoding = true;

		foreach(var cell in this.icons)
		{
			cell.SetCallback(OnSelectIcon);
		}

		RegisterEvent("hero.changed", OnHeroChange);
	}
	protected override void PreOpen() { }
	protected override void PreClose() { }
	protected override void PostOpen() { }

	protected override void SetContentsLazy() {}

	/// <summary>
	/// Runs only when a hero is already loaded; it replaces the stored hero with the current copy
	/// from the hero list, then rebuilds the contents.
	/// </summary>
	void OnHeroChange()
	{
		if(hero != null)
		{
			var heroes = Net.Instance.GetHeroes();
			hero = heroes.GetHero(hero.Id);

			this.SetContents();
		}
	}

	protected override void GetContents(object seed, System.Action callback)
	{
		hero = seed as MsgHero;
		callback.Call();
	}

	protected override void SetContents()
	{
		HeroUnitType unitType = hero.GetUnitType();		
		this.SelectUnitCell((int)unitType);
	}

	/// <summary>
	/// Selecting the hero's own unit when it has an attack or HP random range first asks the server
	/// for upgrade info, and the stats then come from the returned unit; any other cell is shown
	/// from its own settings data.
	/// </summary>
	void OnSelectIcon(HeroUnitCell c)
	{
		if (c.GetUnit().Unit_id == this.hero.Unit.Unit_id && (c.GetUnit().Atk_random_max != 0 || c.GetUnit().Hp_random_max != 0))
		{
			Net.Instance.GetHeroUnitUpgradeInfo(this.hero, (callback) =>
			{
				this.OnSelectIcon(c, true, callback.Hero_unit.Unit);
			});
		}
		else
		{
			this.OnSelectIcon(c, true);
		}
	}

	/// <summary>
	/// With check true, selecting the unit that is already shown does nothing; the comparison is by
	/// reference, so a unit returned by the server still redraws the panel.
	/// </summary>
	void OnSelectIcon(HeroUnitCell c, bool check, MsgUnit unit = null)
	{
		if(check && this.selectedUnit == c.GetUnit())
			return;
		
		if(unit.IsNull())
		{
			this.selectedUnit = c.GetUnit();
		}
		else
		{
			this.selectedUnit = unit;
		}
		selected.Init(this.selectedUnit);
		selected.button.defaultColor = Color.white;

		// Level 0 is clamped to the first level entry.
		int idx = this.selectedUnit.Level - 1;
		if (idx < 0)
			idx = 0;
		var unitLvInfo = this.selectedUnit.Level_info[idx];

		var unitDefence = MsgEx.GetUnitInfo(Net.Instance.GetSetting(), UNIT_DEPLOY[0, (int)hero.GetUnitType()]);
		var defenceLvInfo = unitDefence.Level_info[0];
		// Attack is a percentage over the base unit: Atk 150 against a base of 100 gives +50.0%,
		// and a range is shown only for other units with a random maximum.
		float pct = (float)unitLvInfo.Atk / (float)defenceLvInfo.Atk * 100f - 100f;
		if (hero.Unit.Unit_id == this.selectedUnit.Unit_id)
		{
			unitAtk.SetText("+{0:F1}%", pct);
		}
		else if(selectedUnit.Atk_random_max > 0)
		{
			float pct2 = (float)(unitLvInfo.Atk + selectedUnit.Atk_random_max)
					   / (float)defenceLvInfo.Atk * 100f - 100f;
			unitAtk.SetText("+{0:F1}% ~ +{1:F1}%", pct, pct2);
		}
        else
        {
            unitAtk.SetText("+{0:F1}%", pct);
        }

		pct = (float)unitLvInfo.Hp / (float)defenceLvInfo.Hp * 100f - 100f;
		if (hero.Unit.Unit_id == this.selectedUnit.Unit_id)
		{
			unitHp.SetText("+{0:F1}%", pct);
		}
		else if (selectedUnit.Atk_random_max > 0)
		{
            float pct2 = (float)(unitLvInfo.Hp + selectedUnit.Hp_random_max)
					   / (float)defenceLvInfo.Hp * 100f - 100f;
            unitHp.SetText("+{0:F1}% ~ +{1:F1}%", pct, pct2);
        }
		else
		{
			unitHp.SetText("+{0:F1}%", pct);
		}

		advantage.SetText("+{0}", this.selectedUnit.Advantage_desc);
		resist.SetText("+{0}", this.selectedUnit.Resist_desc);
		option.SetText(this.selectedUnit.Option_desc);

		// The supply ratio uses the same scale, so a cost of 12 against a base of 10 shows +20%.
		pct = (float)this.selectedUnit.Supply_cost / (float)unitDefence.Supply_cost * 100f - 100f;
		elixer.SetText("+{0}%", pct);

		// The success line is always filled with 100.
		successPct.SetText(Message.Get("SUCCESS_PER", 100));

		// The advance button starts disabled and is enabled only when the selected id is among the
		// ids that can follow the hero's current unit.
		List<string> nextUnitIds = this.hero.GetUnit().Next_unit_ids;
		this.GetButton(ADVANCE_BUTTON).SetButtonActive(false);
		for(int i = 0; i < nextUnitIds.Count; i++)
		{
			if(nextUnitIds[i] == this.selectedUnit.Unit_id)
			{
				this.GetButton(ADVANCE_BUTTON).SetButtonActive(true);
				break;
			}
		}

		// Reset is disabled while the hero's unit is at tier 1.
		MsgUnit base_unit = this.hero.GetUnit();
		if(base_unit.Tier == 1)
        {
            this.GetButton(RESET_BUTTON).SetButtonActive(false);
        }
        else
        {
            this.GetButton(RESET_BUTTON).SetButtonActive(true);
        }
	}

	protected override void PostClose() { }

	public static void Open(MsgHero hero) {
		PopupManager.Open<HeroUnitPopup>(hero);
	}

	/// <summary>
	/// Shows the type icon and texts, then forces a first selection of icons[0] with check false so
	/// the panel is redrawn even if that unit was already selected.
	/// </summary>
	void SelectUnitCell(int tabIdx)
	{
        SpriteEx.SetUnitTypeIcon(this.sprType, this.hero.Unit);
        this.labelType.SetText(Message.Get(this.hero.Unit.Type_unit));
        this.labelTypeDesc.SetText(Message.Get(string.Format("{0}_DESC", this.hero.Unit.Type_unit)));

        MsgUnit my_unit = GetUnit(hero.Unit.Unit_id);
        icons[0].Init(MsgEx.GetUnitInfo(Net.Instance.GetSetting(), UNIT_DEPLOY[0, tabIdx]));
		icons[0].SetSelected(true);
		this.OnSelectIcon(icons[0], false);

		// Each cell is compared against the hero's unit; on a match the highlight moves from the
		// first cell to the matching cell, which is then selected through the path that may ask
		// the server first.
		for (int i = 0, ii = UNIT_DEPLOY.GetLength(0); i < ii; i++)
		{
			MsgUnit unit = MsgEx.GetUnitInfo(Net.Instance.GetSetting(), UNIT_DEPLOY[i, tabIdx]);
			icons[i].Init(unit, my_unit);
			if(unit.Unit_id == hero.Unit.Unit_id)
			{
				icons[0].SetSelected(false);
				icons[i].SetSelected(true);
				this.OnSelectIcon(icons[i]);
			}
		}
	}

	void OnAdvance()
	{
		// Only the continue button of the confirm popup sends the upgrade request; the completion
		// popup shows the returned unit on success and the selected unit on failure.
		HeroPromotionConfirmPopup.Open(new HeroPromotionConfirmPopupData(hero, this.selectedUnit), popup => {
			if (!popup.IsCloseButtonClicked() && popup.GetClickedButton() == "continue_btn")
			{
				bool use_book_item = popup.IsBookItem();
				Net.Instance.UpgradeHeroUnit(hero, this.selectedUnit.Unit_id, use_book_item, (res) => { 
					UpgradePopup.OpenComplete(res.Is_success == true ? res.Unit : this.selectedUnit, res.Is_success);
				});
			}
		});
	}

	void OnReset()
	{
		// Any button other than close sends the reset, and only "first_btn" turns on the magic
		// skill flag.
		ResetUnitPopup.Open(null, popup => {
			string btn = popup.GetClickedButton();
			if (!popup.IsCloseButtonClicked())
			{
				bool use_magic_skill = btn == "first_btn" ? true : false;

				Net.Instance.ResetHeroUnit(this.hero, use_magic_skill, (res) => { 
		 	
					TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("UNIT_RESET_SUCCESS"));
				});
			}
		});
	}

	protected override void OnFocusImpl(bool focus, object triggerObj){
		
	}

	/// <summary>
	/// Linear search over the world units in the settings, returning the first unit with a matching
	/// id or null when there is none.
	/// </summary>
	public static MsgUnit GetUnit(string unit_id)
	{
		MsgUnit retVal = null;
		MsgSetting setting = Net.Instance.GetSetting();
		foreach(MsgUnit unit in setting.World_units)
		{
			if(unit_id == unit.Unit_id)
			{
				retVal = unit;
				break;
			}
		}
		
		return retVal;
	}	
}
