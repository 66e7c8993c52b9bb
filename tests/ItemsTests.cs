using System.Linq;
using TTypes;
using UnityEngine;
using Xunit;

// The items job: from the city the lord taps the menu's inventory button, taps the item tab
// (item/inventory), and uses the first item through the use button and its confirmation (item/use),
// against the server stand-in.
[Collection("UnityEngine")]
public class ItemsTests
{
    readonly GameServer.Server server;

    public ItemsTests(StandIn standIn)
    {
        server = standIn.Server;
        Host.ToCity(standIn);
    }

    [Fact]
    public void AnItemIsUsedFromTheInventory()
    {
        Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.INVENTORY.ToString());
        InventoryPopup inventory = Host.Shown<InventoryPopup>();
        var tab = inventory.tabs.GetTab<ConsumeItemTab>();
        Host.Tap(tab.tabButton);
        Assert.True(Host.Wait(() => tab.count.text != ""));
        Assert.Equal(server.Account.Items.Count.ToString(), tab.count.text);
        ConsumeItemCell cell = tab.grid.GetCellComponent<ConsumeItemCell>(0, 0);
        MsgItem held = server.Account.Items.Single(i => i.Type == cell.data.Type);
        int count = held.Count;
        Assert.Equal("x" + count, cell.labelNum.text);

        Host.Tap(tab.useButton);
        ConfirmPopup confirm = Host.Shown<ConfirmPopup>();
        Host.Tap(confirm.GetButtonObject(ConfirmPopup.OK));
        Assert.True(Host.Wait(() => cell.labelNum.text != "x" + count));
        Assert.Equal(count - 1, held.Count);
        Assert.Equal("x" + held.Count, cell.labelNum.text);
    }
}
