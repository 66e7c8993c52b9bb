namespace valvanor.ngui
{
	/// <summary>A NumberCounter for amounts past the int range (damage, fame).</summary>
	public class NumberCounterLong : NumberCounter
	{
	}
}
