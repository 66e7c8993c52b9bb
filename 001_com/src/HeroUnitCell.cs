/*
 * Shows one unit type in a unit upgrade tree and marks how it relates to the hero's current unit.
 * Init sets the icon, name and step switch. When a button exists, its sprite becomes the icon and
 * a click selects the cell and calls the stored callback. SetHeroUnit marks the hero's own unit,
 * brightens units on the same grade line, and shows the next mark on the upgrade target.
 * CheckSameGradeLine follows Next_unit_ids recursively through HeroUnitPopup.GetUnit.
 */
using valvanor.scene;
using System;
using System.Collections.Generic;
using UnityEngine;

public class HeroUnitCell : MonoBehaviour
{
	public UILabel unitName;

	public UISprite icon;

	public UIToggle toggle;

	public UIButton button;

	public GameObject nextMark;

	public GameObject selectedMark;

	public GameObject nowMark;

	public ObjSwitch switchStep;

	private MsgUnit unit;

	private Action<HeroUnitCell> callback;

	public void Init(MsgUnit unit, MsgUnit hero_unit = null)
	{
		this.unit = unit;
		this.nextMark.SetActiveEx(false);
		if (this.button != null)
		{
			// Buttons start gray; SetHeroUnit turns them white for units the hero can reach.
			this.button.defaultColor = Color.gray;
			this.button.normalSprite = unit.Unit_id.ToLower();
			this.button.SetCallback(new EventDelegate.Callback(this.OnClickIcon), false);
		}
		else
		{
			this.icon.spriteName = unit.Unit_id.ToLower();
		}
		this.toggle.Set(false);
		this.unitName.SetText(unit.Name, new object[0]);
		this.switchStep.Set(new object[]
		{
			unit.Level.ToString()
		});
		this.SetHeroUnit(hero_unit);
	}

	public void Init(MsgUnit unit, int level)
	{
		this.unit = unit;
		this.nextMark.SetActiveEx(false);
		this.icon.spriteName = unit.Unit_id.ToLower();
		this.unitName.SetText(unit.Name, new object[0]);
		// A level of -1 switches the step display to "none" instead of a number.
		if (level == -1)
		{
			this.switchStep.Set(new object[]
			{
				"none"
			});
		}
		else
		{
			this.switchStep.Set(new object[]
			{
				level.ToString()
			});
		}
	}

	public MsgUnit GetUnit()
	{
		return this.unit;
	}

	public void SetHeroUnit(MsgUnit hero_unit)
	{
		if (hero_unit != null)
		{
			bool flag = false;
			if (hero_unit.Unit_id == this.unit.Unit_id)
			{
				flag = true;
			}
			this.nowMark.SetActiveEx(flag);
			this.toggle.Set(flag);
			// The step first takes the hero unit's level, and the branches below may override it.
			this.switchStep.Set(new object[]
			{
				hero_unit.Level.ToString()
			});
			// A unit with exactly one level entry shows "none" as its step.
			if (this.unit.Level_info.GetCount<MsgUnitLevel>() == 1)
			{
				this.switchStep.Set(new object[]
				{
					"none"
				});
				if (HeroUnitCell.CheckSameGradeLine(this.unit, hero_unit) && this.button != null)
				{
					this.button.defaultColor = Color.white;
				}
			}
			else if (HeroUnitCell.CheckSameGradeLine(this.unit, hero_unit))
			{
				if (this.button != null)
				{
					this.button.defaultColor = Color.white;
				}
				// On the hero's grade line, units other than the hero's own show step "3". Units
				// off the line go gray with step "0".
				if (hero_unit.Unit_id != this.unit.Unit_id)
				{
					this.switchStep.Set(new object[]
					{
						"3"
					});
				}
			}
			else
			{
				if (this.button != null)
				{
					this.button.defaultColor = Color.gray;
				}
				this.switchStep.Set(new object[]
				{
					"0"
				});
			}
			bool flag2 = false;
			using (List<string>.Enumerator enumerator = hero_unit.Next_unit_ids.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					string current = enumerator.Current;
					// A follow-up unit gets the next mark only when the hero's unit is at its last
					// level, meaning Level equals the number of Level_info entries. With 3
					// entries, level 3 marks the follow-ups.
					if (current == this.unit.Unit_id && hero_unit.Level == hero_unit.Level_info.GetCount<MsgUnitLevel>())
					{
						flag2 = true;
						break;
					}
				}
			}
			// Below its last level, the hero's own unit carries the next mark instead. With 3
			// entries, level 2 marks the current unit.
			if (this.unit.Unit_id == hero_unit.Unit_id && hero_unit.Level != hero_unit.Level_info.GetCount<MsgUnitLevel>())
			{
				flag2 = true;
			}
			this.nextMark.SetActiveEx(flag2);
			if (flag2 && this.button != null)
			{
				this.button.defaultColor = Color.white;
			}
		}
	}

	/// <summary>
	/// Returns true when targetUnit is startUnit or can be reached from it through Next_unit_ids,
	/// checked depth-first. Each next id is looked up through HeroUnitPopup.GetUnit before its id
	/// is compared.
	/// </summary>
	public static bool CheckSameGradeLine(MsgUnit startUnit, MsgUnit targetUnit)
	{
		if (startUnit.Unit_id == targetUnit.Unit_id)
		{
			return true;
		}
		using (List<string>.Enumerator enumerator = startUnit.Next_unit_ids.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				string current = enumerator.Current;
				MsgUnit unit = HeroUnitPopup.GetUnit(current);
				if (current == targetUnit.Unit_id)
				{
					return true;
				}
				if (HeroUnitCell.CheckSameGradeLine(unit, targetUnit))
				{
					return true;
				}
			}
		}
		return false;
	}

	public void SetCallback(Action<HeroUnitCell> callback)
	{
		this.callback = callback;
	}

	private void OnClickIcon()
	{
		// A click always leaves the cell selected before the callback runs, so the callback can
		// read IsSelected as true.
		this.SetSelected(true);
		this.callback.Call(this);
	}

	public bool IsSelected()
	{
		return this.toggle.value;
	}

	public void SetSelected(bool sel)
	{
		this.toggle.Set(sel);
	}
}
