/// <summary>
/// The kind of a visitor history entry (the message's Type_history holds its name).
/// </summary>
public enum VisitorHistoryType
{
    PICK,
}
