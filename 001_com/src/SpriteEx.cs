/*
 * Sets UISprite sprite names from task, battle-status and unit data. Unit type strings map to
 * fixed icon names, and GetUnitType looks a unit id up in the world settings.
 */
using com.evlalix.network;

public static class SpriteEx
{
	public static void SetTaskIcon(this UISprite s, MsgTask task)
	{
		s.spriteName = TexLoaderEx.GetBuildingIcon(task.GetTaskType(), EnumClass<BuildingId>.Parse(task.Target_id));
	}

	public static void SetBattleStatusIcon(this UISprite s, MsgBattleStatusInfo status)
	{
		// The sprite name is the status type in lower case.
		s.spriteName = status.Status_type.ToLower();
	}

	public static void SetUnitTypeIcon(this UISprite s, MsgUnitSimple unit)
	{
		if (s == null)
			return;
		
		if (unit == null)
		{
			s.spriteName = string.Empty;
			return;
		}

		// Any other type leaves the sprite's previous name unchanged.
		if (unit.Type_unit == "MELEE")
			s.spriteName = "icon_defense_s";
		else if (unit.Type_unit == "RANGE")
			s.spriteName = "icon_assistance_s";
		else if (unit.Type_unit == "MAGE")
			s.spriteName = "icon_attack_s";
	}

	public static void SetUnitTypeIcon(this UISprite s, string type)
	{
		if (s == null)
			return;
		
		if (type == "MELEE")
			s.spriteName = "icon_defense_s";
		else if (type == "RANGE")
			s.spriteName = "icon_assistance_s";
		else if (type == "MAGE")
			s.spriteName = "icon_attack_s";
	}

	public static string GetUnitType(string unit_id)
	{
		// Scans World_units in order and returns the first match's type, or null when no id
		// matches.
		for (int i = 0; i < Net.Instance.GetSetting().World_units.Count; ++i)
		{
			MsgUnit u = Net.Instance.GetSetting().World_units.Get(i);
			if (u.Unit_id == unit_id)
				return u.Type_unit;
		}
		return null;
	}
}
