/*
 * Carries one RUNE shop item and its position to StoreItemCell.
 */
using valvanor.ngui;

public class StoreItemCellData
{
	public MsgShopItem item;
	public int number;

	public StoreItemCellData(MsgShopItem item, int number)
	{
		this.item = item;
		this.number = number;
	}
}
