/// <summary>
/// Two portal spot UI modes, where CITY is 0 and NEUTRAL is 1.
/// </summary>
public enum PortalSpotUISwitch
{
	CITY,
	NEUTRAL,
}
