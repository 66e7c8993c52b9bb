/// <summary>
/// Extension predicates that group pick types: five types count as hero-card picks and two as
/// equipment picks.
/// </summary>
public static class PickTypeEx
{
	public static bool IsHeroCard(this PickType type) {
		return type == PickType.CRYSTAL 
			|| type == PickType.PREMIUM_CITYGUARDS 
			|| type == PickType.PREMIUM_VELRONO
			|| type == PickType.PREMIUM_THIEFGUILD
			|| type == PickType.ETERRA_SUMMER
		;
	}

	public static bool IsEquip(this PickType type) {
		return type == PickType.EQUIP || type == PickType.EQUIP_GOLD;
	}
}
