/// <summary>
/// The numbers LeftIconGridCellData takes for the fixed shortcuts of the left icon grid; see
/// LeftIconGridCell.InitCell for what each one shows.
/// </summary>
public static class LeftIconId
{
	public const int ID_BOOSTER    = 0;
	public const int ID_PEACE_TIME = 1;
	public const int ID_ELIXIR     = 2;
	public const int ID_PRISION    = 3;
}
