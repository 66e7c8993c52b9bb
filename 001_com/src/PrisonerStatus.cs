/// <summary>
/// Prisoner slot states, where Empty is the zero value and so the default.
/// </summary>
public enum PrisonerStatus
{
	Empty,
	InPrison,
	Persuade,
}
