/*
 * Opens the inventory popup on one of the InventoryTabs, given in an InventoryPopupData seed, and
 * sets the title and top menu text for that tab. Opening sends "blur.changed" false and closing
 * sends it true. SetContents starts the inventory in-app message check.
 */
using UnityEngine;
using valvanor.ngui;

/// <summary>
/// 인벤토리 팝업.
/// </summary>
[RequireComponent(typeof(UIWindow))]
public class InventoryPopup : PopupBase
{

    public valvanor.scene.ObjSwitch tab_switch;
    public InventoryPopupData data;
    public UILabel labelTitle;

    protected override void Init(UIWindow window)
    {
        window.AddCallback(CLOSE, Close);
    }

    protected override void PreOpen()
    {
        EventComponent.SendEvent("blur.changed", false);
    }

    protected override void PreClose()
    {

    }


    protected override void PostOpen()
    {

    }

    protected override void SetContentsLazy()
    {

    }
    protected override void GetContents(object seed, System.Action callback)
    {
        // A seed that isn't InventoryPopupData fails the assertion, but callback is still called
        // so loading goes on.
        data = seed as InventoryPopupData;

        if (data != null)
        {
            string tab_name = data.tab.ToString();
            tab_switch.Set(tab_name);


            // The all tab is shown only through tab_switch and isn't made active in tabs.
            if(tab_name != InventoryTabs.INVENTORY_TAB_ALL.ToString())
            {
                tabs.SetActiveTab(tab_name);

            }

            // Each check compares the tab's string form; a tab that is none of the four leaves
            // labelTitle and top_info unchanged.
            if (tab_name == InventoryTabs.INVENTORY_TAB_ALL.ToString())
            {
                labelTitle.SetText(Message.Get("1293"));
                top_info = new TopMenuInfo(Message.Get("1293"), null, null);

            }

            if (tab_name == InventoryTabs.INVENTORY_TAB_EQUIP.ToString())
            {
                labelTitle.SetText(Message.Get("EQUIP"));
                top_info = new TopMenuInfo(Message.Get("EQUIP"), null, null);

            }

            if (tab_name == InventoryTabs.INVENTORY_TAB_ITEM.ToString())
            {
                labelTitle.SetText(Message.Get("MENUBAR_NAME4"));
                top_info = new TopMenuInfo(Message.Get("MENUBAR_NAME4"), null, null);

            }

            if (tab_name == InventoryTabs.INVENTORY_TAB_GEM.ToString())
            {
                labelTitle.SetText(Message.Get("2653"));
                top_info = new TopMenuInfo(Message.Get("2653"), null, null);

            }
        }
        else
        {
            valvanor.log.Assert.Fail(this, "InventoryPopup can't be opened without PopupData");
        }



        callback.Call();
    }

    protected override void SetContents()
    {
        StartCoroutine(CityScene.CheckIAM(0, (int)Constants.IAM.Inventory, NetLocal.InAppMessageTag.inventory, this));
    }
    private void OnContinue()
    {
    }
    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.TAB_POPUP;
    }

    protected override void PostClose()
    {
        EventComponent.SendEvent("blur.changed", true);
    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {

    }

    public static void Open(InventoryTabs tab = null, string type_effect = null)
    {
        // Without a tab the popup opens on the all tab.
        InventoryTabs new_tab = (tab == null ? InventoryTabs.INVENTORY_TAB_ALL : tab);

        PopupManager.Open<InventoryPopup>(new InventoryPopupData(new_tab, type_effect));
    }
}

/// <summary>
/// Seed for InventoryPopup: the tab to open and an optional type_effect string.
/// </summary>
public class InventoryPopupData
{
    public InventoryTabs tab;
    public string type_effect;

    public InventoryPopupData(InventoryTabs tab, string type_effect)
    {
        this.tab = tab;
        this.type_effect = type_effect;
    }
}
