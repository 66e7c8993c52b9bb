using System.Collections.Generic;
using System.Linq;
using com.evlalix.network;
using TTypes;
using Xunit;

// The items job: the lord opens the inventory (item/inventory), uses an item (item/use) and sells
// an equip (hero/sellequip), through the Net calls that the inventory's tabs make, against the
// server stand-in.
[Collection("UnityEngine")]
public class ItemsTests
{
    readonly GameServer.Server server;
    string failed;

    public ItemsTests(StandIn standIn)
    {
        server = standIn.Server;
        HeroesTests.LogIn(server);
    }

    void Fail(int code, string message, string msgCode)
    {
        failed = code + " " + msgCode + " " + message;
    }

    MsgItemInventoryResponse Inventory()
    {
        MsgItemInventoryResponse inventory = null;
        Net.Instance.GetInventory(res => inventory = res, Fail);
        HeroesTests.Wait(() => inventory != null || failed != null);
        Assert.Null(failed);
        return inventory;
    }

    [Fact]
    public void AnItemIsUsedFromTheInventoryAndAnEquipIsSold()
    {
        MsgItem item = Inventory().Items.First();
        int count = item.Count;

        MsgItemUseResponse used = null;
        Net.Instance.UseItem(item.Type, 1, res => used = res, Fail);
        HeroesTests.Wait(() => used != null || failed != null);
        Assert.Null(failed);
        Assert.Equal(count - 1, Inventory().Items.Single(i => i.Type == item.Type).Count);

        IList<MsgEquip> equips = null;
        Net.Instance.GetEquipItems(list => equips = list, Fail);
        HeroesTests.Wait(() => equips != null || failed != null);
        MsgEquip sold = equips.First(e => e.Sell_price > 0);
        int gold = Net.Instance.GetLord().Gold;
        MsgHeroSellequipResponse sale = null;
        Net.Instance.SellItems(new List<MsgEquip> { sold }, res => sale = res, Fail);
        HeroesTests.Wait(() => sale != null || failed != null);
        Assert.Null(failed);
        Assert.Equal(gold + sold.Sell_price, Net.Instance.GetLord().Gold);
        Assert.DoesNotContain(server.Account.Equips, e => e.Equip_id == sold.Equip_id);
    }
}
