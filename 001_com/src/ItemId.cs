/// <summary>
/// Items the client asks for by their type; each name is the item type as the server writes it.
/// </summary>
public enum ItemId
{
    ITEM013,
    ITEM024,
    KEY_01,
    REFINE_STONE,
    OBLIVION_STONE,
    ESSENCE_OF_VILLAINS
}
