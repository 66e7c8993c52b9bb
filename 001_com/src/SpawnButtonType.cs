/// <summary>
/// Spawn button actions Refresh, Battle, Boss and Skip, numbered 0 to 3.
/// </summary>
public enum SpawnButtonType
{
	Refresh,
	Battle,
	Boss,
	Skip
}
