/*
 * Edits and reads the item and gem lists of an inventory response in place. SetItem and SetGem
 * replace every entry with the same item type or gem id, and leave it out when its count is zero
 * or less. GetItem never returns null for a non-null type.
 */
using System.Collections.Generic;

public static class MsgItemInventoryResponseEx
{
    public static void RemoveItem(this MsgItemInventoryResponse res, string itemType)
    {
        res.Items.RemoveAll(delegate(MsgItem i) { return i.Type == itemType; });
    }
    /// <summary>
    /// A null response or item is ignored; a count of zero removes that type entirely.
    /// </summary>
    public static void SetItem(this MsgItemInventoryResponse res, MsgItem item)
    {
        if (res == null || item == null) return;
        res.Items.RemoveAll(delegate(MsgItem i) { return i.Type == item.Type; });
        if (item.Count > 0)
        {
            res.Items.Add(item);
        }
    }
    /// <summary>
    /// Accepts any object and matches on its ToString text, so an enum value works as the type. A
    /// missing type gives a new zero-count item that is not added to the list.
    /// </summary>
    public static MsgItem GetItem(this MsgItemInventoryResponse res, object itemType)
    {
        if (itemType == null) return null;
        string type = itemType.ToString();
        MsgItem item = res.Items.Find(delegate(MsgItem i) { return i.Type == type; });
        if (item == null)
        {
            item = new MsgItem();
            item.Count = 0;
            item.Type = type;
        }
        return item;
    }

    /// <summary>
    /// Skipped when the response never had its gem list set.
    /// </summary>
    public static void SetGem(this MsgItemInventoryResponse res, MsgGem g)
    {
        if (g == null || res == null || !res.__isset.gems) return;
        res.Gems.RemoveAll(delegate(MsgGem i) { return i.Id == g.Id; });
        if (g.Amount > 0)
        {
            res.Gems.Add(g);
        }
    }

    /// <summary>
    /// A new response holding the same lists, so a cache set with it takes it as a new value.
    /// </summary>
    public static MsgItemInventoryResponse ToResponse(this MsgItemInventoryResponse res)
    {
        MsgItemInventoryResponse copy = new MsgItemInventoryResponse();
        if (res.__isset.bags) copy.Bags = res.Bags;
        if (res.__isset.gems) copy.Gems = res.Gems;
        if (res.__isset.items) copy.Items = res.Items;
        if (res.__isset.unlock_conditions) copy.Unlock_conditions = res.Unlock_conditions;
        return copy;
    }
}
