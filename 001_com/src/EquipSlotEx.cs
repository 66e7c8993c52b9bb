/// <summary>
/// Maps slots to a display number ("1" for WEAPON and ARMOR1, "2" for ARMOR2, otherwise empty) and
/// to the WEAPON or ARMOR type.
/// </summary>
public static class EquipSlotEx {
	public static string GetSlotNo(this EquipSlot s)
	{
		if (s == EquipSlot.WEAPON) {
			return "1";
		}
		else if (s == EquipSlot.ARMOR1) {
			return "1";
		}
		else if (s == EquipSlot.ARMOR2) {
			return "2";
		}
		return string.Empty;
	}
	
	public static EquipType GetEquipType(this EquipSlot s)
	{
		return s == EquipSlot.WEAPON ? EquipType.WEAPON : EquipType.ARMOR;
	}
}
