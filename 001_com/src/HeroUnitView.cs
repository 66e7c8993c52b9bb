/*
 * Upgrade screen that lays out the hero's unit line as icon cells and swaps between a level-up
 * panel and a tier-up panel for the chosen cell. Set must run first: it stores the hero and fills
 * my_unit, from the server for the player's own hero and from the settings otherwise. Only after
 * that does it build the cells. Every cell selection compares the clicked unit with my_unit to
 * decide which panel to show and in which mode. Reset requests go through a choice popup.
 */
using valvanor.ngui;
using UnityEngine;
using com.evlalix.network;

/// <summary>
/// 유닛업그레이드UI HeroUnitView
/// </summary>
public class HeroUnitView : MonoBehaviour
{
	#region // Field controlled by Inspector
	public HeroUnitCell[] icons;
	public UIButton btnReset;
	public TexLoader unitItype_icon;
    public UILabel unitTypeState;
	public HeroUnitLevelUpView levelUpView;
	public HeroUnitTierUpView tierUpView;
	#endregion

	#region // Constant
	public const string ADVANCE_BUTTON = "advance_btn";
	public const string RESET_BUTTON = "reset_btn";
	
	/// <summary>
	/// Fourteen rows by three columns; row i fills icons[i], and the column is the int value of the
	/// hero's unit type.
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
	#endregion

	#region // Field
	MsgHero hero;
	MsgUnit selectedUnit;
	MsgUnit my_unit;
	bool readOnly;
	#endregion
	#region // Method
	#region // NGUI
	/// <summary>
	/// Wires the callbacks on each enable and starts with the level-up panel shown and the tier-up
	/// panel hidden.
	/// </summary>
	void OnEnable() {
		foreach(var cell in this.icons)
		{
			cell.SetCallback(OnSelectIcon);
		}

		btnReset.SetCallback(OnReset);

		levelUpView.gameObject.SetActive(true);
        tierUpView.gameObject.SetActive(false);
	}
	#endregion
	public void Set(MsgHero hero, bool readOnly)
	{
		this.hero = hero;
		this.readOnly = readOnly;
		HeroUnitType unitType = hero.GetUnitType();

		this.unitItype_icon.SetUnitTypeIcon(this.hero.Unit);
		this.unitTypeState.SetText(Message.Get(this.hero.Unit.Type_unit));

		// Reset is disabled for a tier 1 unit or a read-only view.
		if(GetUnit(this.hero.Unit.Unit_id).Tier == 1 || readOnly == true)
        {
            this.btnReset.SetButtonActive(false);
        }
        else
        {
            this.btnReset.SetButtonActive(true);
        }

		// For the player's own hero the cells are built only after the server returns its unit, so
		// my_unit is set before any cell compares against it.
		if(this.hero.IsMyHero())
		{
			Net.Instance.GetHeroUnitUpgradeInfo(this.hero, (callback) =>
			{
				my_unit = callback.Hero_unit.Unit;
				this.SelectUnitCell((int)unitType);
			});
		}
		else
		{
			my_unit = GetUnit(this.hero.Unit.Unit_id);
			this.SelectUnitCell((int)unitType);
		}
	}

	/// <summary>
	/// Cell clicks always compare against my_unit.
	/// </summary>
	void OnSelectIcon(HeroUnitCell c)
	{
		this.OnSelectIcon(c, true, my_unit);
	}

	/// <summary>
	/// Both panels are hidden first, so only the panel chosen below stays active.
	/// </summary>
	void OnSelectIcon(HeroUnitCell c, bool check, MsgUnit unit = null)
	{
		this.levelUpView.gameObject.SetActive(false);
		this.tierUpView.gameObject.SetActive(false);

		MsgUnit refUnit = c.GetUnit();
		if(unit != null)
			refUnit = unit;

		// For the hero's own unit, a unit with three level entries that is not at level 3 shows
		// the tier-up view in next-level mode, and any other case falls back to the level-up view.
		if(c.GetUnit().Unit_id == refUnit.Unit_id)
		{
			if(refUnit.Level != 3 && refUnit.Level_info.GetCount() == 3)
			{
				this.tierUpView.Set(false, this.hero, refUnit, c.GetUnit(), readOnly);
			}
			else
			{
				this.tierUpView.InitPos();
				this.levelUpView.Set(this.hero, unit, refUnit, readOnly);	
			}
		}
		else if(refUnit.Level == 3 && c.GetUnit().Tier - 1 == refUnit.Tier && HeroUnitCell.CheckSameGradeLine(refUnit, c.GetUnit()))
		{
			// A unit at level 3 whose next tier in the same grade line is clicked shows the
			// tier-up view in tier-up mode.
			this.tierUpView.Set(true, this.hero, refUnit, c.GetUnit(), readOnly);
		}
		else
		{
			this.tierUpView.InitPos();
			this.levelUpView.Set(this.hero, c.GetUnit(), refUnit, readOnly);
		}
	}

	void SelectUnitCell(int tabIdx)
	{ 
		// icons[0] is set up and selected before the loop so that a first panel is shown; the loop
		// then fills every cell and re-selects the hero's own unit if it finds it.
		icons[0].Init(MsgEx.GetUnitInfo(com.evlalix.network.Net.Instance.GetSetting(), UNIT_DEPLOY[0, tabIdx]));
		icons[0].SetSelected(true);
		this.OnSelectIcon(icons[0], false);

		for (int i = 0, ii = UNIT_DEPLOY.GetLength(0); i < ii; i++)
		{
			MsgUnit unit = MsgEx.GetUnitInfo(com.evlalix.network.Net.Instance.GetSetting(), UNIT_DEPLOY[i, tabIdx]);
			icons[i].Init(unit, this.my_unit);
			if(unit.Unit_id == hero.Unit.Unit_id)
			{
				icons[0].SetSelected(false);
				icons[i].SetSelected(true);
				this.OnSelectIcon(icons[i]);
			}
		}
	}

	void OnReset()
	{
		// Any button other than close sends the reset, with the magic skill flag set only by
		// "first_btn"; the success message appears once the server responds.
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

	/// <summary>
	/// Returns the first world unit in the settings with a matching id, or null when there is none.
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
	#endregion
}
