/// <summary>
/// Names of the events sent through EventComponent that are not written out where they are sent.
/// </summary>
public static class EventName
{
    /// <summary>One item put into the inventory; the event carries the item.</summary>
    public const string OBTAIN_ITEM = "obtain_item";
}
