/// <summary>
/// Nine sort keys numbered 0 to 8, followed by MAX at 9.
/// </summary>
public enum SortType
{
	GET,
	LEVEL,
	GRADE,
	POWER,
	INTEL,
	LEAD,
	ATK,
	HP,
	EQUIP,
	MAX
}
