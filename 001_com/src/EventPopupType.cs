/// <summary>
/// What an event popup tells of.
/// </summary>
public enum EventPopupType
{
    EVENT,
    GROW_UP,
    PERSUADE,
    SEARCH,
    SEARCH_INN,
    TRAIN
}
