/// <summary>
/// Prison history entry kinds, by position: Capture 0, InPrison 1, Persuade 2.
/// </summary>
public enum PrisonHistoryType
{
	Capture,
	InPrison,
	Persuade
}
