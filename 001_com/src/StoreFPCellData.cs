/*
 * Carries one LP shop item and its position to StoreFPCell.
 */
using valvanor.ngui;

public class StoreFPCellData
{
	public MsgShopItem item;
	public int number;

	public StoreFPCellData(MsgShopItem item, int number)
	{
		this.item = item;
		this.number = number;
	}
}
