using System.Linq;
using TTypes;
using Xunit;

// The equipment jobs: from the city the lord opens the hero list (the slide menu's hero button) and the
// shown hero's equip tab, where the held equip is protected (hero/protectequip).
[Collection("UnityEngine")]
public class EquipTests
{
    readonly GameServer.Server server;

    public EquipTests(StandIn standIn)
    {
        server = standIn.Server;
        Host.ToCity(standIn);
    }

    /// <summary>The hero list's details on the equip tab, once the shown hero's equip is on it.</summary>
    static HeroEquipView EquipTab()
    {
        Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.HERO.ToString());
        HeroSelectPopup list = Host.Shown<HeroSelectPopup>();
        Assert.True(Host.Wait(() => list.detailView.GetHero() != null));
        Host.Tap(list.detailView.tabEquip);
        HeroEquipView view = list.detailView.equipView;
        Assert.True(Host.Wait(() => view.equip_info.GetEquip() != null));
        return view;
    }

    [Fact]
    public void TheHeldEquipIsProtectedFromTheHerosEquipTab()
    {
        EquipDetailInfo info = EquipTab().equip_info;
        MsgEquip held = server.Account.Equips.Single(e => e.Equip_id == info.GetEquip().Equip_id);
        Assert.False(held.Is_protected);

        Host.Tap(info.protectBtn);
        Assert.True(Host.Wait(() => held.Is_protected));
        Assert.True(Host.Wait(() => info.protect_switch.Is(true)));
        Assert.True(info.GetEquip().Is_protected);
    }
}
