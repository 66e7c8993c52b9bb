/// <summary>
/// Pairs a package popup item with a number for one PackageCell.
/// </summary>
public class MsgPackPopupItemData
{
    public MsgPackPopupItem item;
    public int number;

    public MsgPackPopupItemData(MsgPackPopupItem item, int number)
    {
        this.item = item;
        this.number = number;
    }
}
