/// <summary>
/// Holds one pack, its position, and whether to show event purchase limits.
/// </summary>
public class StorePackCellData
{
	public MsgPackItem item;
	public int number;
	public bool bEvent;

	public StorePackCellData(MsgPackItem item, bool bEvent, int number)
	{
		this.item = item;
		this.number = number;
		this.bEvent = bEvent;
	}
}
