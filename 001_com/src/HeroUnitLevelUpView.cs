/*
 * Fills one detail panel with a unit's attack and HP, shown as percentages over the base unit of
 * the hero's type, plus its description texts and an upgrade button. Set stores the hero, the unit
 * and the read-only flag, then SetInfoNow picks which level entry to show. OnAdvance later reuses
 * the stored hero and selectedUnit for the confirm popup and the upgrade request.
 */
using UnityEngine;
using com.evlalix.network;

public class HeroUnitLevelUpView : MonoBehaviour {
	/// <summary>
	/// Base unit per type, indexed by the int value of the hero's unit type; its first level entry
	/// is the reference that every percentage below is measured against.
	/// </summary>
	static readonly string[] UNIT_BASE = new string[] {
		"UNIT001",  // melee
		"UNIT015",  // ranged
		"UNIT029",  // arcane
	};

	public HeroUnitCell selected;
	public UILabel unitAtk;
	public UILabel unitHp;
	public UILabel advantage;
	public UILabel resist;
	public UILabel option;
	public UIButton btnUpgrade;

	MsgHero hero;
	MsgUnit selectedUnit;
	bool readOnly;

	void OnEnable() {
		btnUpgrade.SetCallback(OnAdvance);
	}

	public void Set(MsgHero hero, MsgUnit unit, MsgUnit hero_unit, bool readOnly)
	{
		gameObject.SetActive(true);
		this.hero = hero;
		selectedUnit = unit;
		this.readOnly = readOnly;
		SetInfoNow(unit, hero_unit);
	}
	public void SetInfoNow(MsgUnit unit = null, MsgUnit hero_unit = null)
	{
        if (unit.IsNull()) return;

		int idx = unit.Level - 1;
		// A lower-tier unit in the same grade line as hero_unit shows its third level entry, while
		// the hero's own unit switches to hero_unit's data and level.
		if(hero_unit != null && hero_unit.Unit_id != unit.Unit_id && unit.Tier < hero_unit.Tier && HeroUnitCell.CheckSameGradeLine(unit, hero_unit))
		{
			idx = 2;
		}
		else if(hero_unit != null && hero_unit.Unit_id == unit.Unit_id)
		{
			unit = hero_unit;
			idx = unit.Level - 1;
		}
		// Level 0 would give index -1, so the index is clamped to the first entry.
		if (idx < 0)
			idx = 0;
		// When hero_unit is given and the unit has a single level entry, the cell gets -1 in place
		// of idx + 1.
		if(hero_unit != null && unit.Level_info.GetCount() == 1)
		{
			selected.Init(unit, -1);
		}
		else
		{
			selected.Init(unit, idx + 1);
		}

		MsgUnit unitDefence = MsgEx.GetUnitInfo(com.evlalix.network.Net.Instance.GetSetting(), UNIT_BASE[(int)hero.GetUnitType()]);
		MsgUnitLevel base_info = unitDefence.Level_info[0];
		MsgUnitLevel now_info = unit.Level_info[idx];
		// The bonus is removed before comparing: Atk 130 with Atk_bonus 10 against a base Atk of
		// 100 gives +20.0%.
		float pct = (float)(now_info.Atk - now_info.Atk_bonus) / (float)base_info.Atk * 100f - 100f;
		if (hero.Unit.Unit_id == unit.Unit_id)
		{
			unitAtk.SetText("+{0:F1}%", pct);
		}
		else if(unit.Atk_random_max > 0)
		{
			// The upper bound adds the unit's random maximum, so with the numbers above and
			// Atk_random_max 15 the label reads +20.0% ~ +35.0%.
			float pct2 = (float)(now_info.Atk - now_info.Atk_bonus + unit.Atk_random_max)
					   / (float)base_info.Atk * 100f - 100f;
			unitAtk.SetText("+{0:F1}% ~ +{1:F1}%", pct, pct2);
		}
        else
        {
            unitAtk.SetText("+{0:F1}%", pct);
        }

		pct = (float)(now_info.Hp - now_info.Hp_bonus) / (float)base_info.Hp * 100f - 100f;
        if (hero.Unit.Unit_id == unit.Unit_id)
        {
            unitHp.SetText("+{0:F1}%", pct);
        }
		else if (unit.Atk_random_max > 0)
        {
            float pct2 = (float)(now_info.Hp - now_info.Hp_bonus + unit.Hp_random_max)
					   / (float)base_info.Hp * 100f - 100f;
            unitHp.SetText("+{0:F1}% ~ +{1:F1}%", pct, pct2);
        }
        else
        {
            unitHp.SetText("+{0:F1}%", pct);
        }

		advantage.SetText("+{0}", unit.Advantage_desc);
		resist.SetText("+{0}", unit.Resist_desc);
		option.SetText(unit.Option_desc);

		pct = (float)unit.Supply_cost / (float)unitDefence.Supply_cost * 100f - 100f;

		MsgUnit next_unit = HeroUnitView.GetUnit(hero.Unit.Unit_id);

		// Upgrading is offered only for the hero's current unit (same id and tier as its settings
		// entry), only below its last level and only when the panel is not read-only.
		btnUpgrade.SetButtonActive(unit.Unit_id == next_unit.Unit_id && unit.Level != unit.Level_info.GetCount() && unit.Tier == next_unit.Tier && !readOnly);
	}

	void OnAdvance()
	{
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
}
