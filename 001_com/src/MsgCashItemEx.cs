/// <summary>
/// Cash item helpers: the event expiry is converted to local time in place, and the product id
/// comes from the first market entry matching the current market id, else an empty string.
/// </summary>
public static class MsgCashItemEx {
    public static void ToLocalTime(this MsgCashItem item) {
        item.Event_expires_in = LocalTime.TimeLeftToLocalTime(item.Event_expires_in);
    }

    public static string GetProductId(this MsgCashItem item) {
        var marketId = QUARIZAEx.GetMarketId();
        foreach (var mi in item.Market_infos) {
            if (mi.Market_id == marketId) return mi.Product_id;
        }
        return string.Empty;
    }
}
