/// <summary>
/// Two small enums: ranking scope, ALL or ME, and ranking kind, LEGION or LORD.
/// </summary>
public enum RANKER_TYPE
{
	ALL,
	ME
};

public enum RANK_TYPE
{
	LEGION,
	LORD
}
