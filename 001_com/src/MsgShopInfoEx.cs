/// <summary>
/// Names used with the shop's items.
/// </summary>
public static class MsgShopInfoEx
{
    /// <summary>
    /// How a store product is bought: CONSUMED is a consumable purchase, as the store cells pass it.
    /// </summary>
    public enum PriceType
    {
        CONSUMED
    }
}
