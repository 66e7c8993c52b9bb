/// <summary>
/// The kinds of equipment, ALL standing for any kind in filters.
/// </summary>
public enum EquipType
{
    ALL,
    WEAPON,
    ARMOR
}
