/*
 * Three hero unit types and the helpers built on them. The advantage cycle is melee over range,
 * range over mage, mage over melee. GetDisadvantage is its exact inverse, so
 * GetAdvantage(GetDisadvantage(t)) returns t for each of the three types. The helpers also give
 * each type's icon sprite name and its table index, which the explicit int conversion reuses.
 */
using valvanor.ngui;

public class HeroUnitType : EnumClass<HeroUnitType>
{
    private HeroUnitType(string name) : base(name)
    {

    }

    public static readonly HeroUnitType MAGE = new HeroUnitType("MAGE");
    public static readonly HeroUnitType MELEE = new HeroUnitType("MELEE");
    public static readonly HeroUnitType RANGE = new HeroUnitType("RANGE");

    /// <summary>
    /// The type's index in the unit tables (melee, range, mage), as GetTypeNumber gives it.
    /// </summary>
    public static explicit operator int(HeroUnitType unit)
    {
        return unit.GetTypeNumber();
    }

}

public static class HeroUnitTypeEx
{
    public static HeroUnitType GetAdvantage(this HeroUnitType unit)
    {
        // Melee returns range, range returns mage, and mage returns melee.
        if (unit == HeroUnitType.MELEE)
            return HeroUnitType.RANGE;
        else if (unit == HeroUnitType.RANGE)
            return HeroUnitType.MAGE;
        else if (unit == HeroUnitType.MAGE)
            return HeroUnitType.MELEE;

        // Any other value, such as null, falls back to MELEE.
        return HeroUnitType.MELEE;
    }

    public static HeroUnitType GetDisadvantage(this HeroUnitType unit)
    {
        // This reverses GetAdvantage: range returns melee, mage returns range, and melee returns
        // mage.
        if (unit == HeroUnitType.RANGE)
            return HeroUnitType.MELEE;
        else if (unit == HeroUnitType.MAGE)
            return HeroUnitType.RANGE;
		else if (unit == HeroUnitType.MELEE)
			return HeroUnitType.MAGE;
        // An unknown value also falls back to MELEE.
        return HeroUnitType.MELEE;
    }
	
	public static string GetSpriteName(this HeroUnitType unit)
	{
		if (unit == HeroUnitType.MELEE)
			return "icon_unit_01";
		else if (unit == HeroUnitType.RANGE)
			return "icon_unit_02";
		else if (unit == HeroUnitType.MAGE)
			return "icon_unit_03";
		// An unknown type gets an empty sprite name.
		return string.Empty;
	}

    /// <summary>
    /// Get unit type number
    /// </summary>
    /// <param name="unit">
    /// <returns> 0 for melee, 1 for range, 2 for mage </returns>
    /// </param>
    public static int GetTypeNumber(this HeroUnitType unit)
    {
        if (unit == HeroUnitType.MELEE)
            return 0;
        else if (unit == HeroUnitType.RANGE)
            return 1;
        else if (unit == HeroUnitType.MAGE)
            return 2;
        // An unknown type gives -1, so an index taken from it needs a check.
        return -1;
    }
}
