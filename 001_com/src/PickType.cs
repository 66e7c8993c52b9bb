/// <summary>
/// Eight pick categories numbered 0 to 7 in declared order, so reordering them changes their
/// values.
/// </summary>
public enum PickType
{
	PREMIUM,
	PREMIUM_CITYGUARDS,
	PREMIUM_VELRONO,
	PREMIUM_THIEFGUILD,
	EQUIP,
	EQUIP_GOLD,
	ETERRA_SUMMER,
	CRYSTAL,
}
