/*
 * Shows a unit's current stats beside a second panel for its next level or next tier, and sends
 * the upgrade request for the unit kept in selectedUnit. Set fills both panels, enables the button
 * unless read-only, and places the panels through switchPos. Percentages compare each level entry
 * against the first entry of the base unit of the hero's type. On success OnAdvance also reports
 * an analytics event built from the response and the hero.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using com.evlalix.network;

public class HeroUnitTierUpView : MonoBehaviour {
	/// <summary>
	/// Indexed by the int value of the hero's unit type.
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

	public HeroUnitCell selected2;
	public UILabel unitAtk2;
	public UILabel unitHp2;
	public UILabel advantage2;
	public UILabel resist2;
	public UILabel option2;

	public UIButton btnUpgrade;

	public valvanor.scene.ObjSwitch switchPos;
	MsgHero hero;
	MsgUnit myUnit;
	MsgUnit selectedUnit;
	bool readOnly;

	void OnEnable() {
		btnUpgrade.SetCallback(OnAdvance);
	}

	/// <summary>
	/// The current panel always shows unit, and the second panel shows next_unit only when isTierUp
	/// is true; either way upgrades target next_unit.
	/// </summary>
	public void Set(bool isTierUp, MsgHero hero, MsgUnit unit, MsgUnit next_unit, bool readOnly)
	{
		gameObject.SetActive(true);
		this.hero = hero;
		myUnit = unit;
		selectedUnit = next_unit;
		this.readOnly = readOnly;
		HeroUnitType unitType = hero.GetUnitType();
		
		SetInfoNow(unit);
		SetInfoNext(isTierUp ? next_unit : unit, isTierUp);

		btnUpgrade.SetButtonActive(!readOnly);

		// Tier 5, or tier 4 at level 3 or above, sets "left": tier 4 level 3 gives "left" and tier
		// 4 level 2 gives "right".
		if(unit.Tier >= 5 || (unit.Tier >= 4 && unit.Level >= 3))
		{
			switchPos.Set("left");
		}
		else
		{
			switchPos.Set("right");
		}
	}

	/// <summary>
	/// Sets the position back to "right" for when this view is hidden.
	/// </summary>
	public void InitPos()
	{
		switchPos.Set("right");
	}

	public void SetInfoNow(MsgUnit unit = null)
	{
        if (unit.IsNull()) return;

		selected.Init(unit);

		MsgUnit unitDefence = MsgEx.GetUnitInfo(com.evlalix.network.Net.Instance.GetSetting(), UNIT_BASE[(int)hero.GetUnitType()]);
		MsgUnitLevel base_info = unitDefence.Level_info[0];

		int idx = unit.Level - 1;
		if (idx < 0)
			idx = 0;

		MsgUnitLevel now_info = unit.Level_info[idx];
		// The current panel subtracts the level bonus: Atk 130 with bonus 10 against a base of 100
		// shows +20.0%.
		float pct = (float)(now_info.Atk - now_info.Atk_bonus) / (float)base_info.Atk * 100f - 100f;

		if (hero.Unit.Unit_id == unit.Unit_id)
		{
			unitAtk.SetText("+{0:F1}%", pct);
		}
		else if(unit.Atk_random_max > 0)
		{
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

		List<string> nextUnitIds = this.hero.GetUnit().Next_unit_ids;
		for(int i = 0; i < nextUnitIds.Count; i++)
		{
			if(nextUnitIds[i] == unit.Unit_id)
			{
                break;
			}
		}
	}

	public void SetInfoNext(MsgUnit unit, bool isTierUp)
	{
        if (unit.IsNull()) return;

		MsgUnit unitDefence = MsgEx.GetUnitInfo(com.evlalix.network.Net.Instance.GetSetting(), UNIT_BASE[(int)hero.GetUnitType()]);
		MsgUnitLevel base_info = unitDefence.Level_info[0];

		// Without a tier-up the index is the current level, so it points at the entry after the
		// current one: Level 2 reads entry 2 and is labelled level 3. With a tier-up it is Level -
		// 1, the unit's own entry.
		int level = unit.Level;
		if(isTierUp)
		{
			level = unit.Level - 1;
		}

		int idx = level;
		if (idx < 0)
			idx = 0;

		// A unit with a single level entry gets -1 in place of a level number.
		selected2.Init(unit, unit.Level_info.GetCount() == 1 ? -1 : idx + 1);

		MsgUnitLevel now_info = unit.Level_info[idx];
		// Unlike the current panel, this panel compares the full attack and HP without subtracting
		// the bonus.
		float pct = (float)now_info.Atk / (float)base_info.Atk * 100f - 100f;

		if (hero.Unit.Unit_id == unit.Unit_id)
		{
			unitAtk2.SetText("+{0:F1}%", pct);
		}
		else if(unit.Atk_random_max > 0)
		{
			float pct2 = (float)(now_info.Atk + unit.Atk_random_max)
					   / (float)base_info.Atk * 100f - 100f;
			unitAtk2.SetText("+{0:F1}% ~ +{1:F1}%", pct, pct2);
		}
        else
        {
            unitAtk2.SetText("+{0:F1}%", pct);
        }

		pct = (float)now_info.Hp / (float)base_info.Hp * 100f - 100f;
        if (hero.Unit.Unit_id == unit.Unit_id)
        {
            unitHp2.SetText("+{0:F1}%", pct);
        }
		else if (unit.Atk_random_max > 0)
        {
            float pct2 = (float)(now_info.Hp + unit.Hp_random_max)
					   / (float)base_info.Hp * 100f - 100f;
            unitHp2.SetText("+{0:F1}% ~ +{1:F1}%", pct, pct2);
        }
        else
        {
            unitHp2.SetText("+{0:F1}%", pct);
        }

		advantage2.SetText("+{0}", unit.Advantage_desc);
		resist2.SetText("+{0}", unit.Resist_desc);
		option2.SetText(unit.Option_desc);
	}

	void OnAdvance()
	{
		// After the confirm popup's continue button, the upgrade request uses the book-item choice
		// from the popup.
		HeroPromotionConfirmPopup.Open(new HeroPromotionConfirmPopupData(hero, this.selectedUnit), popup => {
			if (!popup.IsCloseButtonClicked() && popup.GetClickedButton() == "continue_btn")
			{
				bool use_book_item = popup.IsBookItem();
				
				Net.Instance.UpgradeHeroUnit(hero, this.selectedUnit.Unit_id, use_book_item, (res) => { 
					Dictionary<string, string> properties = new Dictionary<string, string>();
                    properties.Add("engraving_stone_type", res.Unit.Type_unit);
                    properties.Add("engraving_stone_tier", res.Unit.Tier.ToString());
                    // The stone change is the negative Need_item_count of the returned unit's
                    // entry at its level, so a need of 5 is sent as -5.
                    properties.Add("ch_engraving_stone", (-res.Unit.Level_info[res.Unit.Level-1].Need_item_count).ToString());

                    JsonData json = new JsonData();
                    json["name"] = new JsonData(hero.Name);
                    json["id"] = new JsonData(hero.Card_id);
                    json["lv"] = new JsonData(hero.Level);
                    json["star"] = new JsonData(hero.Villain_grade);
                    json["type"] = new JsonData(hero.GetUnitType().GetTypeNumber());
                    // The hero's details go in as a single JSON object wrapped in brackets, making
                    // a one-element array string.
                    properties.Add("target_villain", "[" + json.ToJson() + "]");
			
			        Sway.trackEvent("engrave_ok", properties);

                    // On failure the completion popup shows the unit the view started from.
                    UpgradePopup.OpenComplete(res.Is_success == true ? res.Unit : this.myUnit, res.Is_success);
				});
			}
		});
	}
}
