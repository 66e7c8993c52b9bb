/*
 * Runs a hero's skill screen: a grid of skill slots, a cursor on the selected slot with its
 * details, and upgrade and reset buttons. SetSkillInfo builds cell data from hero.Traits, restores
 * or picks the cursor, and sets the buttons. A cell click reaches OnSkill, which moves the cursor
 * and fills the details through SetSelectCursor and SetInfo. cursorSlot survives refreshes so the
 * same skill is reselected by Id; OnDisable and InitCursor reset it. OnUpgrade checks gold, sends
 * the upgrade, and after the completion popup swaps in the returned hero and calls SetSkillInfo
 * again.
 */
using com.evlalix.network;
using LitJson;
using valvanor.ngui;
using valvanor.scene;
using System;
using System.Collections.Generic;
using UnityEngine;

public class HeroSkillView : MonoBehaviour
{
	public UILabel labelPoint;

	public UILabel labelName;

	public UILabel labelTurn;

	public UILabel labelDesc;

	public GameObject curImage;

	public UILabel labelUnlock;

	public UILabel labelCost;

	public UILabel labelSize;

	public UILabel labelType;

	public GameObject objVip;

	public UIButton btnInit;

	public UIButton btnUpgrade;

	public UITexture texPluss;

	public UILabel labelUpgrade;

	public UIGridLayout skill_grid;

	public GameObject objNew;

	public GameObject objBar;

	/// <summary>
	/// When true, the upgrade button, reset button and new marker all stay off.
	/// </summary>
	private bool readOnly;

	/// <summary>
	/// Trait under the cursor, matched by Id across refreshes; null means nothing is selected.
	/// </summary>
	private MsgTrait cursorSlot;

	/// <summary>
	/// Set only by SetSkillInfo; SetInfo, OnUpgrade, OnReset and the button-state code read the
	/// hero from it.
	/// </summary>
	private SkillInfoPopupData data;

	public void OnDisable()
	{
		this.cursorSlot = null;
	}

	public void InitCursor()
	{
		this.cursorSlot = null;
	}

	public void SetSkillInfo(SkillInfoPopupData data)
	{
		// The details are blanked first, so an early return for a missing hero leaves an empty
		// info area.
		this.SetNoneSelectCursor();
		if (data.hero == null)
		{
			return;
		}
		this.data = data;
		this.readOnly = data.readOnly;
		MsgHero hero = data.hero;
		this.btnUpgrade.AddCallback(new EventDelegate.Callback(this.OnUpgrade), false);
		// A trait with a null Id becomes a locked cell, so clicks on it never reach OnSkill.
		List<HeroSkillCellData> list = hero.Traits.ConvertAll<HeroSkillCellData>((MsgTrait t) => new HeroSkillCellData(t, t.Id == null, new Action<HeroSkillCell>(this.OnSkill)));
		this.skill_grid.SetModel<HeroSkillCellData>(this, list);
		// The point count is drawn in yellow while level-up points remain and in plain white at
		// zero.
		if (hero.Levelup_event_count > 0)
		{
			this.labelPoint.SetText("[A1C8B6]{0}[-][FEF53F] + {1}[-]", new object[]
			{
				Message.Get("1216"),
				hero.Levelup_event_count
			});
		}
		else
		{
			this.labelPoint.SetText("[ffffff]{0} + {1}[-]", new object[]
			{
				Message.Get("1216"),
				hero.Levelup_event_count
			});
		}
		// With no prior cursor, only the first cell is taken, because the callback returns false
		// at once. If that cell has no id the cursor is cleared and the info area is blanked.
		if (this.cursorSlot == null)
		{
			this.skill_grid.ForEach<HeroSkillCell>(delegate(HeroSkillCell cell)
			{
				this.cursorSlot = cell.GetSkill();
				if (this.cursorSlot != null && this.cursorSlot.Id != null)
				{
					this.SetSelectCursor(cell.transform);
				}
				else
				{
					this.cursorSlot = null;
					this.SetNoneSelectCursor();
				}
				return false;
			}, false);
		}
		else
		{
			// The cell whose skill Id matches the cached cursor is reselected, and its fresh trait
			// replaces the cached one so the shown level and cost follow the new hero. If no Id
			// matches, the cursor image is not moved and cursorSlot keeps the old trait.
			this.skill_grid.ForEach<HeroSkillCell>(delegate(HeroSkillCell cell)
			{
				if (cell.GetSkill().Id == this.cursorSlot.Id)
				{
					this.cursorSlot = cell.GetSkill();
					this.SetSelectCursor(cell.transform);
					return false;
				}
				return true;
			}, false);
		}
		this.SetStateUpgradeBtn();
		// Reset is pressable only when not read-only, some unlocked trait is above level 1, and
		// some trait is at level 2 or more. For example, traits at levels 1 and 3 with the level-3
		// one unlocked enable it.
		bool resetActive = false;
		data.hero.Traits.ForEach(delegate(MsgTrait s)
		{
			if (s.Is_unlocked && s.Level > 1)
			{
				resetActive = true;
			}
		});
		if (this.btnInit != null)
		{
			bool flag = false;
			using (List<MsgTrait>.Enumerator enumerator = hero.Traits.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					MsgTrait current = enumerator.Current;
					if (current.Level >= 2)
					{
						flag = true;
						break;
					}
				}
			}
			this.btnInit.SetCallback(new EventDelegate.Callback(this.OnReset), false);
			this.btnInit.SetButtonActive(!this.readOnly && resetActive && flag, true);
		}
		this.RefreshNew(this.data.hero);
	}

	public void SetInfo(MsgTrait trait)
	{
		// Requires SetSkillInfo to have stored data first.
		MsgHero hero = this.data.hero;
		if (this.labelUnlock != null)
		{
			this.labelUnlock.gameObject.SetActive(false);
			if (!trait.Is_unlocked && trait.__isset.is_unlocked)
			{
				this.labelUnlock.gameObject.SetActive(true);
				this.labelUnlock.SetText(Message.Get("2748", new object[]
				{
					trait.Unlock_level
				}), new object[0]);
			}
		}
		this.labelName.SetText("Lv.{0} {1}", new object[]
		{
			trait.Level,
			trait.Name
		});
		this.labelDesc.SetText(trait.Desc, new object[0]);
		// Slot_id must parse as an integer index into the cost table. Gold is indexed by level
		// minus one, so level 1 reads entry 0; level 0 has no entry and shows no cost.
		MsgTraitCost msgTraitCost = Net.Instance.GetSetting().Hero_trait_cost[int.Parse(trait.Slot_id)];
		if (trait.Level > 0)
		{
			// The cost is white when the lord's gold covers it and red otherwise: a cost of 500
			// with 300 gold shows a red "500".
			this.labelCost.SetText("[{0}]{1}[-]", new object[]
			{
				(msgTraitCost.Need_gold[trait.Level - 1] <= Net.Instance.GetLord().Gold) ? "ffffff" : "ff0000",
				(msgTraitCost.Need_gold[trait.Level - 1])
			});
		}
		else
		{
			this.labelCost.SetText(string.Empty, new object[0]);
		}
		this.objVip.SetActiveEx(false);
		if (trait.Is_active)
		{
			if (hero != null && hero.Has_P && hero.Has_I && hero.Has_L)
			{
				this.objVip.SetActiveEx(true);
				this.labelTurn.SetText(string.Format("{0} {1} : [B237F6]{2}[-]", Message.Get("3325"), Message.Get("ACTIVE_TURN"), trait.Mana), new object[0]);
			}
			else
			{
				this.labelTurn.SetText(string.Format("{0} : [B237F6]{1}[-]", Message.Get("ACTIVE_TURN"), trait.Mana), new object[0]);
			}
		}
		else
		{
			this.labelTurn.SetText(Message.Get("PASSIVE"), new object[0]);
		}
		// A non-null but empty Skill_scale makes the label visible without changing its text.
		this.labelSize.gameObject.SetActive(trait.Skill_scale != null);
		if (trait.Skill_scale.IsNotEmpty())
		{
			this.labelSize.SetText(trait.Skill_scale, new object[0]);
		}
		this.labelType.gameObject.SetActive(trait.Related_stat != null);
		if (trait.Related_stat.IsNotEmpty())
		{
			// Related_stat is used as a message key, so the label shows its localized text.
			this.labelType.SetText(Message.Get(trait.Related_stat, new object[0]), new object[0]);
		}
	}

	public void SetSkillInfo(MsgHeroData data)
	{
	}

	private void SetIcon(TexLoader t, MsgTrait skill)
	{
		if (skill == null || !skill.Id.IsNotEmpty())
		{
			t.Clear();
		}
		else
		{
			t.SetSkillIcon(skill);
		}
	}

	private void OnReset()
	{
		SkillResetPopup.Open(this.data.hero, null);
	}

	private void OnUpgrade()
	{
		// The cost row is read the same way SetInfo reads it, and the gold price again comes from
		// the cursor trait's level minus one.
		MsgTraitCost traitcost = Net.Instance.GetSetting().Hero_trait_cost[int.Parse(this.cursorSlot.Slot_id)];
		Dictionary<string, string> dictionary = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
		dictionary.Add("target_skill", this.cursorSlot.Name);
		JsonData jsonData = new JsonData();
		jsonData["name"] = new JsonData(this.data.hero.Name);
		jsonData["id"] = new JsonData(this.data.hero.Card_id);
		jsonData["lv"] = new JsonData(this.data.hero.Level);
		jsonData["star"] = new JsonData(this.data.hero.Villain_grade);
		jsonData["type"] = new JsonData(this.data.hero.GetUnitType().GetTypeNumber());
		// The hero is sent as a one-element JSON array with name, card id, level, grade and unit
		// type number.
		dictionary.Add("target_villain", "[" + jsonData.ToJson() + "]");
		// The gold check decides between sending the upgrade and logging a failure. Lacking gold
		// records the shortfall: a cost of 500 with 300 gold gives gold_lack "200".
		if (Net.Instance.CheckResourceEnough(traitcost.Need_gold[this.cursorSlot.Level - 1], NavigatorCondiType.GOLD, null))
		{
			Net.Instance.UpgradeHeroTrait(this.data.hero, this.cursorSlot.Slot_id, delegate(MsgHeroTraitpointResponse p)
			{
				// cursorSlot is still the pre-upgrade trait here, so its level yields the price
				// just paid, which is logged as a negative amount.
				dictionary["ch_rs1"] = (-traitcost.Need_gold[this.cursorSlot.Level - 1]).ToString();
				Sway.trackEvent("skill_up_ok", dictionary);
				CompletePopup.OpenComplete(CompleteType.Skill, p.Level_up_trait, null, delegate(CompletePopup p2)
				{
					// The hero is replaced only when the completion popup calls back. SetSkillInfo
					// then redraws the grid and reselects the upgraded skill by Id.
					this.data.hero = p.Hero;
					this.SetSkillInfo(this.data);
				});
			}, null);
		}
		else
		{
			dictionary.Add("gold_lack", (traitcost.Need_gold[this.cursorSlot.Level - 1] - Net.Instance.GetLord().Gold).ToString());
			Sway.trackEvent("skill_up_fail", dictionary);
		}
	}

	private void SetSelectCursor(Transform trans)
	{
		this.objBar.SetActiveEx(true);
		this.curImage.SetActiveEx(true);
		// The cursor copies the cell's local x and y, so it lines up only when both sit in the
		// same parent space.
		this.curImage.transform.SetLocalPositionX(trans.localPosition.x);
		this.curImage.transform.SetLocalPositionY(trans.localPosition.y);
		this.SetInfo(this.cursorSlot);
		this.SetStateUpgradeBtn();
		if (this.data.hero.Levelup_event_count > 0)
		{
			// The upgrade icon turns yellow and its label white while points remain; both go gray
			// at zero.
			this.texPluss.color = new Color(0.9882353f, 0.94509804f, 0.22352941f);
			this.labelUpgrade.color = Color.white;
		}
		else
		{
			this.texPluss.color = Color.gray;
			this.labelUpgrade.color = Color.gray;
		}
	}

	private void SetStateUpgradeBtn()
	{
		// The button is hidden in read-only mode, with no cursor, or at max level. It is pressable
		// only with at least one level-up point, a cursor, and a skill below max.
		this.btnUpgrade.gameObject.SetActive(!this.readOnly);
		if (this.cursorSlot == null)
		{
			this.btnUpgrade.gameObject.SetActive(false);
		}
		else if (!this.readOnly && this.cursorSlot != null)
		{
			this.btnUpgrade.gameObject.SetActive(!this.cursorSlot.Is_max_level);
		}
		this.btnUpgrade.SetButtonActive(this.data.hero.Levelup_event_count > 0 && this.cursorSlot != null && !this.cursorSlot.Is_max_level, true);
	}

	private void SetNoneSelectCursor()
	{
		this.labelName.SetText(string.Empty, new object[0]);
		this.labelDesc.SetText(string.Empty, new object[0]);
		this.labelTurn.SetText(string.Empty, new object[0]);
		this.curImage.SetActiveEx(false);
		this.objBar.SetActiveEx(false);
	}

	public void OnSkill(HeroSkillCell cell)
	{
		MsgTrait skill = cell.GetSkill();
		if (skill != null)
		{
			this.cursorSlot = skill;
			this.SetSelectCursor(cell.transform);
		}
	}

	public void RefreshNew(MsgHero hero)
	{
		// The new marker shows only outside read-only mode while level-up points remain.
		this.objNew.SetActiveEx(!this.readOnly && hero.Levelup_event_count > 0);
	}
}
