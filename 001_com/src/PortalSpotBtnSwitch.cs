/// <summary>
/// Six portal spot button states, numbered 0 (MINE) to 5 (PEACE) by position.
/// </summary>
public enum PortalSpotBtnSwitch
{
	MINE,
	ATTACK,
	INFO,
	ALLY,
	UNLINKED,
	PEACE
}
