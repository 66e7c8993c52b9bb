/// <summary>
/// The keys of the extra data a chat message carries; the name is the key.
/// </summary>
public enum ChatDataType
{
    BATTLE_REPORT,
    LEGION_BATTLE
}
