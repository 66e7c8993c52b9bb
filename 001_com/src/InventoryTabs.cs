/*
 * Declares the four inventory tabs as the only instances, since the constructor is private, each
 * built from its own string id.
 */
using UnityEngine;

public class InventoryTabs : EnumClass<InventoryTabs>
{
    private InventoryTabs(string id) : base(id)
    {
    }
    public static readonly InventoryTabs INVENTORY_TAB_ALL = new InventoryTabs("all_tab");
    public static readonly InventoryTabs INVENTORY_TAB_EQUIP = new InventoryTabs("weapon_tab");
    public static readonly InventoryTabs INVENTORY_TAB_ITEM = new InventoryTabs("item_tab");
    public static readonly InventoryTabs INVENTORY_TAB_GEM = new InventoryTabs("gem_tab");
}
