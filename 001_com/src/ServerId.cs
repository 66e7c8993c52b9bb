/// <summary>
/// Server targets DEV, ALPHA, BETA and DEFAULT, numbered 0 to 3.
/// </summary>
public enum ServerId
{
	DEV,
	ALPHA,
	BETA,
	DEFAULT
}
