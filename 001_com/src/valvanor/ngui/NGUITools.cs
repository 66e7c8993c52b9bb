namespace valvanor.ngui
{
	/// <summary>
	/// The maker's NGUI helpers, named apart from NGUI's own NGUITools; files that alias this name
	/// call nothing on it yet.
	/// </summary>
	public static class NGUITools
	{
	}
}
