/// <summary>
/// A hero's equipment slots: one weapon, two armours.
/// </summary>
public enum EquipSlot
{
    UNSET,
    WEAPON,
    ARMOR1,
    ARMOR2
}
