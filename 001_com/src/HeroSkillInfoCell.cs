/*
 * Shows one skill row with level, name, description, turn cost or passive tag, unlock notice and
 * upgrade button. InitCell reads a HeroSkillInfoCellData. A trait with a null Id is treated as an
 * empty slot that blanks the texts, icon and button. The upgrade button hands the data back to its
 * callback.
 */
using valvanor.ngui;
using UnityEngine;

public class HeroSkillInfoCell : UIGridCell
{
	public TexLoader skillIcon;

	public UILabel labelName;

	public UILabel labelTurn;

	public UILabel labelDesc;

	public UILabel labelUnlock;

	public UIButton btnUpgrade;

	public GameObject lockIcon;

	public GameObject frameIcon;

	public GameObject maxIcon;

	private HeroSkillInfoCellData data;

	protected override void InitCell(object val)
	{
		this.data = (val as HeroSkillInfoCellData);
		if (this.data == null || this.data.skill == null)
		{
			// With no data or no skill, the widgets keep what they showed on a previous use of
			// this cell.
			return;
		}
		this.labelName.SetText("Lv.{0} {1}", new object[]
		{
			this.data.skill.Level,
			this.data.skill.Name
		});
		this.labelDesc.SetText(this.data.skill.Desc, new object[0]);
		if (this.data.skill.Is_active)
		{
			// An active skill whose hero has all three of Has_P, Has_I and Has_L gets message
			// "3325" in front of the turn label. Any other active skill shows only the turn label
			// and Mana.
			if (this.data.hero != null && this.data.hero.Has_P && this.data.hero.Has_I && this.data.hero.Has_L)
			{
				this.labelTurn.SetText(string.Format("{0} {1} : [B237F6]{2}[-]", (Message.Get("3325")), (Message.Get("ACTIVE_TURN")), (this.data.skill.Mana)), new object[0]);
			}
			else
			{
				this.labelTurn.SetText(string.Format("{0} : [B237F6]{1}[-]", (Message.Get("ACTIVE_TURN")), (this.data.skill.Mana)), new object[0]);
			}
		}
		else
		{
			this.labelTurn.SetText(Message.Get("PASSIVE"), new object[0]);
		}
		this.btnUpgrade.SetCallback(delegate
		{
			this.OnSelected();
		}, false);
		// Whether the button can be pressed comes from isActive; whether it is visible is decided
		// below.
		this.btnUpgrade.SetButtonActive(this.data.isActive, true);
		this.labelUnlock.SetText(string.Empty, new object[0]);
		if (this.data.skill.Id != null)
		{
			this.SetIcon(this.skillIcon, this.data.skill);
			this.lockIcon.SetActiveEx(false);
			this.btnUpgrade.gameObject.SetActive(true);
			this.frameIcon.SetActiveEx(true);
			// The unlock notice appears only for an explicitly false is_unlocked and formats
			// message "2748" with Unlock_level.
			if (!this.data.skill.Is_unlocked && this.data.skill.__isset.is_unlocked)
			{
				this.lockIcon.SetActiveEx(true);
				this.labelUnlock.SetText(Message.Get("2748", new object[]
				{
					this.data.skill.Unlock_level
				}), new object[0]);
			}
		}
		else
		{
			// A null Id overwrites the name, description and turn texts written above.
			this.frameIcon.SetActiveEx(false);
			this.labelName.SetText(string.Empty, new object[0]);
			this.labelDesc.SetText(string.Empty, new object[0]);
			this.labelTurn.SetText(string.Empty, new object[0]);
			this.SetIcon(this.skillIcon, null);
			this.lockIcon.SetActiveEx(false);
			this.btnUpgrade.gameObject.SetActive(false);
		}
		// The max-level check runs last and overrides the visibility set earlier. A max-level
		// skill hides the upgrade button even with an Id; otherwise the button shows only when the
		// Id is non-null.
		if (this.data.skill.Is_max_level)
		{
			this.maxIcon.SetActiveEx(true);
			this.btnUpgrade.gameObject.SetActive(false);
		}
		else
		{
			this.maxIcon.SetActiveEx(false);
			if (this.data.skill.Id != null)
			{
				this.btnUpgrade.gameObject.SetActive(true);
			}
		}
	}

	private void SetIcon(TexLoader t, MsgTrait skill)
	{
		// An Id that is empty but not null still counts as a skill in InitCell, yet here its icon
		// is cleared.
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
		if (this.data.callback != null)
		{
			this.data.callback(this.data);
		}
	}
}
