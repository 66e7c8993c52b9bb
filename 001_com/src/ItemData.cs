/// <summary>
/// Maps an equip type to its slot, with ARMOR going to ARMOR1 and any other type to WEAPON, and
/// names equip types by index.
/// </summary>
public static class EquipTypeEx {
	public static EquipSlot GetEquipSlot(this EquipType e)
	{
		if (e == EquipType.WEAPON)
		{
			return EquipSlot.WEAPON;
		}
		else if(e == EquipType.ARMOR)
		{
			return EquipSlot.ARMOR1;
		}
		return EquipSlot.WEAPON;
	}
}

public static class EquipTypeName {
	public static readonly string[] typeName = new string[]{
		"ALL", "WEAPON", "ARMOR", "ACCESSORY", "HELMET" ,"BOOTS","GLOVES" 
	};
	public static string GetName(int i)
	{
		if (i >= typeName.Length) {
			return string.Empty;
		}
		return typeName[i];
	}
}
