
/// <summary>
/// Wraps one equip with an optional hero, a slot and a click callback for an EquipCell. IsAvailable
/// is false only when both hero and equip are set and the hero's level is below Level_limit (e.g.
/// level 20 against 25); otherwise it returns true. Equality and hash use Equip_id only, so two
/// wrappers around the same equipment compare equal.
/// </summary>
public class EquipCellData
{
    public readonly MsgEquip equip;
    public readonly EquipSlot slot;
    public readonly MsgHero hero;
    public System.Action<EquipCell> selectCallback = null;

    public EquipCellData(MsgHero hero, MsgEquip item, EquipSlot slot, System.Action<EquipCell> selectCallback)
    {
        this.hero = hero;
        this.equip = item;
        this.slot = slot;
        this.selectCallback = selectCallback;
    }

    public bool IsAvailable()
    {
        if (hero != null && equip != null)
        {
            return hero.Level >= equip.Level_limit;
        }
        return true;
    }

    public static EquipCellData GetWeaponData(MsgHero hero, System.Action<EquipCell> callback)
    {
        return null;
    }

    public static EquipCellData GetArmor1Data(MsgHero hero, System.Action<EquipCell> callback)
    {
        return null;
    }

    public static EquipCellData GetArmor2Data(MsgHero hero, System.Action<EquipCell> callback)
    {
        return null;
    }

    public override bool Equals(object obj)
    {
        EquipCellData other = (obj as EquipCellData);
        return equip.Equip_id == other.equip.Equip_id;
    }

    public override int GetHashCode()
    {
        return equip.Equip_id.GetHashCode();
    }
}
