/*
 * Shows one hero skill slot in a grid. InitCell takes a HeroSkillCellData and sets the icon, name,
 * level badge, lock icon and max marker from its trait. It then wires the button to OnSelected,
 * which passes this cell to the data's callback unless the slot is locked.
 */
using valvanor.ngui;
using UnityEngine;

public class HeroSkillCell : UIGridCell
{
	public TexLoader skillIcon;

	public GameObject lockIcon;

	public GameObject emptySlot;

	public UIButton button;

	public UILabel labelSkill;

	public UILabel labelName;

	public GameObject objSkill;

	public GameObject objMax;

	private HeroSkillCellData data;

	protected override void InitCell(object val)
	{
		this.data = (val as HeroSkillCellData);
		this.objMax.SetActiveEx(false);
		if (this.data.isLocked)
		{
			// For a locked slot only the skill group is hidden; the name, icon and lock widgets
			// keep whatever the cell showed before.
			this.objSkill.SetActiveEx(false);
		}
		else
		{
			this.labelName.SetText(this.data.skill.Name, new object[0]);
			this.lockIcon.SetActiveEx(false);
			this.SetIcon(this.skillIcon, this.data.skill);
			// The lock icon appears only when the server explicitly sent is_unlocked as false; an
			// unset field leaves it hidden.
			if (!this.data.skill.Is_unlocked && this.data.skill.__isset.is_unlocked)
			{
				this.lockIcon.SetActive(true);
			}
			this.emptySlot.SetActiveEx(true);
			this.objSkill.SetActiveEx(false);
			// The level badge shows only for Level above 0, so level 3 gives "Lv.3" and level 0
			// shows no badge.
			if (this.data.skill.Level > 0)
			{
				this.labelSkill.SetText("Lv.{0}", new object[]
				{
					this.data.skill.Level
				});
				this.objSkill.SetActiveEx(true);
			}
			this.objMax.SetActiveEx(this.data.skill.Is_max_level);
		}
		this.button.SetCallback(delegate
		{
			this.OnSelected();
		}, false);
	}

	private void SetIcon(TexLoader t, MsgTrait skill)
	{
		// A null skill or a null or empty Id clears the icon.
		if (skill == null || !skill.Id.IsNotEmpty())
		{
			t.Clear();
		}
		else
		{
			t.SetSkillIcon(skill);
		}
	}

	private void OnSelected()
	{
		// Locked cells ignore clicks even though the button callback is always wired.
		if (!this.data.isLocked && this.data.selectCallback != null)
		{
			this.data.selectCallback(this);
		}
	}

	public MsgTrait GetSkill()
	{
		return this.data.skill;
	}

	public HeroSkillCellData GetData()
	{
		return this.data;
	}
}
