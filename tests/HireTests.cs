using System.Linq;
using TTypes;
using Xunit;

// The hire jobs: from the city the top menu's shop button opens the shop, whose lottery tab lists the
// draws (item/shop); a draw's buy button, after its confirmation, draws a hero for its gold (hero/pick).
// A card the lord holds already merges into the held hero, which the hire popup shows and the limit
// break popup raises; a premium draw gives a card not held yet, a platinum draw offers three of which
// the select popup keeps one (hero/select), a denma draw is revealed before the hire popup. A hero box from the inventory's item tab offers the cards (item/heroboxinfo), one not held shown
// from its wiki data (hero/wikisingle); the chosen one's hero comes out of it (item/heroboxselect). The slide menu's collection button shows the
// wiki's cards by grade, the held ones collected (hero/wikilist2), and pays a full set (hero/wikicollectionreward).
// A hero search quest's guide opens the tavern's search tab (building/tavern); a search sends a hero out
// for gold (hero/search, a SEARCH task) and its end brings back a hero (task/search).
// The top menu's mastery icon shows the beads (hero/masterlist); one at its level pays its reward (hero/masterreward).
[Collection("UnityEngine")]
public class HireTests
{
    readonly GameServer.Server server;
    readonly StandIn standIn;

    public HireTests(StandIn standIn)
    {
        this.standIn = standIn;
        server = standIn.Server;
        Host.ToCity(standIn);
    }

    /// <summary>Opens the shop's lottery tab and buys the draw of that type, confirmed.</summary>
    static void Buy(string type)
    {
        Host.Tap(Host.Find<TopMenu>().buttons, "shop_btn");
        var tab = Host.Shown<ShopPopup>().tabs.GetTab<StoreLotteryTab>();
        Host.Tap(tab.tabButton);
        StoreLotteryCell cell = null;
        Assert.True(Host.Wait(() => {
            tab.lotteryGrid.ForEach<StoreLotteryCell>(c => (cell = c).labelTitle.text != type);
            return cell != null && cell.labelTitle.text == type;
        }));
        Host.Tap(cell.button);
        Host.Tap(Host.Shown<ConfirmPopup>().GetButtonObject(ConfirmPopup.OK));
    }

    [Fact]
    public void ADrawOfAHeldCardBreaksItsLimit()
    {
        int gold = server.Account.Lord.Gold, count = server.Account.Heroes.Count;
        MsgHero held = server.Account.Heroes.First();
        int levelMax = held.Level_max;

        Buy("NORMAL");
        HirePopup hire = Host.Shown<HirePopup>();
        Assert.Equal(gold - server.Account.Picks[0].Need_cost, server.Account.Lord.Gold);
        Assert.Equal(count, server.Account.Heroes.Count);
        Assert.True(levelMax < held.Level_max);

        LimitBreakPopup limit = Host.Shown<LimitBreakPopup>();
        Assert.True(Host.Wait(() => limit.levelTo.text != ""));
        Assert.Equal("[b]MAX [65FF02]Lv." + held.Level_max + "[-][/b]", limit.levelTo.text);
        // Once the level bar has run, a tap closes it.
        Assert.True(Host.Wait(() => limit.touch_obj.activeSelf));
        Host.Tap(limit.GetButtonObject("block"));
        Assert.True(Host.Wait(() => !limit.IsVisible()));
    }

    [Fact]
    public void ADrawOfANewCardGivesItsHero()
    {
        int count = server.Account.Heroes.Count;
        Buy("PREMIUM");
        HirePopup hire = Host.Shown<HirePopup>();
        Assert.Equal(count + 1, server.Account.Heroes.Count);
        MsgHero drawn = server.Account.Heroes.Last();
        Assert.NotEqual("SPECIAL", drawn.Grade);
        Assert.True(Host.Wait(() => hire.heroName.text == drawn.Name && hire.detailView.gameObject.activeSelf));
        Assert.True(hire.switch_new.Is(true));
        Assert.Contains(com.evlalix.network.Net.Instance.GetHeroes().GetHeroes(), h => h.Id == drawn.Id);
    }

    [Fact]
    public void APlatinumDrawGivesTheChosenOfThree()
    {
        int count = server.Account.Heroes.Count;
        Buy("PREMIUM_PLATINUM");
        // The three offered are shown first, each closed in turn.
        HirePopup offered = Host.Shown<HirePopup>();
        Assert.True(Host.Wait(() => {
            Host.Tap(offered.GetButtonObject(PopupBase.BTN_CLOSE));
            return !offered.IsVisible();
        }));
        HireSelectPopup select = Host.Shown<HireSelectPopup>();
        Assert.Equal(count, server.Account.Heroes.Count);
        // The cells take their heroes after the popup shows.
        Assert.True(Host.Wait(() => {
            Host.Tap(select.cells[0].button);
            return select.cells[0].toggle.value;
        }));
        Host.Tap(select.GetButtonObject("ok_btn"));
        Assert.True(Host.Wait(() => !select.IsVisible()));
        Assert.Equal(count + 1, server.Account.Heroes.Count);
        string chosen = server.Account.Heroes.Last().Id;
        Assert.Contains(com.evlalix.network.Net.Instance.GetHeroes().GetHeroes(), h => h.Id == chosen);
    }

    [Fact]
    public void ADenmaDrawIsRevealedBeforeItsHero()
    {
        int gold = server.Account.Lord.Gold;
        Buy("DENMA");
        DenmaPickPopup denma = Host.Shown<DenmaPickPopup>();
        Assert.Equal(gold - server.Account.Picks.Single(p => p.Type_pick == "DENMA").Need_cost, server.Account.Lord.Gold);
        HirePopup hire = Host.Shown<HirePopup>();
        Assert.True(Host.Wait(() => !denma.IsVisible()));
        Assert.True(hire.switch_premium.Is("premium"));
    }

    [Fact]
    public void TheCollectionShowsTheHeldCardsAndPaysAFullSet()
    {
        Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), "collection");
        HeroCollectionPopup popup = Host.Shown<HeroCollectionPopup>();
        var cells = new System.Collections.Generic.List<CollectionCell>();
        Assert.True(Host.Wait(() => {
            cells.Clear();
            popup.heroGrid.ForEach<CollectionCell>(c => cells.Add(c));
            return cells.Count > 0 && cells.All(c => c.button.onClick.Count > 0);
        }));
        string[] cards = System.IO.File.ReadAllLines(System.IO.Path.Combine(GameServer.Program.FindRes(), "table", "hero_wiki.csv")).Skip(1).Select(l => l.Split(',')[0]).ToArray();
        Assert.Equal(cards.Length, cells.Count);
        Assert.Equal(cards.Count(c => server.Account.Heroes.Exists(h => h.Card_id == c)), cells.Count(c => !c.grayObj.activeSelf));

        int gold = server.Account.Lord.Gold;
        CollectionListCell set = null;
        Assert.True(Host.Wait(() => (set = popup.collectionGrid.GetCellComponent<CollectionListCell>(0, 0)) != null && set.data != null));
        Host.Tap(set.button);
        Assert.True(Host.Wait(() => popup.collectionView.getBtn.isEnabled));
        Host.Tap(popup.collectionView.getBtn);
        Assert.True(Host.Wait(() => popup.collectionView.getStamp.activeSelf));
        Assert.True(server.Account.Collection.Is_rewarded);
        Assert.Equal(gold + GameServer.Account.CollectionGold, server.Account.Lord.Gold);
    }

    [Fact]
    public void AMasteryBeadAtItsLevelPaysItsReward()
    {
        LeftIconGridCell icon = null;
        Assert.True(Host.Wait(() => {
            Host.Find<TopMenu>().left_grid.ForEach<LeftIconGridCell>(c => !(icon = c).mastery_btn.gameObject.activeSelf);
            return icon != null && icon.mastery_btn.gameObject.activeSelf;
        }));
        Host.Tap(icon.mastery_btn);
        MasteryPopup popup = Host.Shown<MasteryPopup>();
        MsgHeroBead bead = server.Account.Mastery.Beads[0];
        MsgItem item = server.Account.Items.Single(i => i.Type == bead.Rewards[0].Id);
        int count = item.Count;
        Assert.True(Host.Wait(() => popup.GetButton("recieve_btn").isEnabled));
        Host.Tap(popup.GetButton("recieve_btn"));
        Host.Shown<TitleMessagePopup>();
        Assert.Contains(bead.Master_id, server.Account.Mastery.Rewarded_master_ids);
        Assert.Equal(count + bead.Rewards[0].Value, item.Count);
    }

    // A lord with no mastery bead yet: the list comes without beads, and the popup still shows its tab.
    [Fact]
    public void TheMasteryPopupShowsWithNoBeadYet()
    {
        var beads = server.Account.Mastery.Beads;
        server.Account.Mastery.Beads = null;
        try {
            LeftIconGridCell icon = null;
            Assert.True(Host.Wait(() => {
                Host.Find<TopMenu>().left_grid.ForEach<LeftIconGridCell>(c => !(icon = c).mastery_btn.gameObject.activeSelf);
                return icon != null && icon.mastery_btn.gameObject.activeSelf;
            }));
            Host.Tap(icon.mastery_btn);
            MasteryPopup popup = Host.Shown<MasteryPopup>();
            Assert.True(Host.Wait(() => popup.tabs.tabs[0].IsVisible()));
        } finally {
            server.Account.Mastery.Beads = beads;
        }
    }

    [Fact]
    public void ATavernSearchBringsBackAHero()
    {
        MsgQuest quest = server.Account.Quest("Q", "HERO_SEARCH");
        quest.Is_completed = false;
        server.Account.Quests.Add(quest);
        try {
            Host.ToCity(standIn);
            Host.Guide(quest);
        } finally {
            server.Account.Quests.Remove(quest);
        }
        var tab = Host.Shown<HeroSearchPopup>().tabs.GetTab<HeroSearchTab>();
        Assert.True(Host.Wait(() => tab.IsVisible() && tab.goldReq.text != ""));
        int gold = server.Account.Lord.Gold, picked = server.Account.Heroes.Sum(h => h.Level_max);

        Host.Tap(tab.GetComponent<ButtonHandler>(), HeroSearchTab.PICK_1_BUTTON);
        HeroNewSelectPopup select = Host.Shown<HeroNewSelectPopup>();
        Assert.True(Host.Wait(() => select.selectView.GetSelectedHero(0) != null));
        Host.Tap(select.GetButtonObject(HeroNewSelectPopup.CONFIRM_BUTTON));
        Assert.True(Host.Wait(() => tab.heroTask.GetTask() != null));
        MsgTask task = server.Account.Tasks.Single(t => t.Type_task == "SEARCH");
        Assert.Equal(gold - server.Account.Search.Search_options[0].Need_gold, server.Account.Lord.Gold);

        Assert.True(Host.Wait(() => tab.heroTask.progress.GetData().IsOver()));
        Host.Tap(tab.heroTask.button);
        Host.Shown<HirePopup>();
        Assert.DoesNotContain(task, server.Account.Tasks);
        Assert.True(picked < server.Account.Heroes.Sum(h => h.Level_max));
    }

    [Fact]
    public void AHeroComesOutOfAHeroBox()
    {
        Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.INVENTORY.ToString());
        var tab = Host.Shown<InventoryPopup>().tabs.GetTab<ConsumeItemTab>();
        Host.Tap(tab.tabButton);
        Assert.True(Host.Wait(() => tab.count.text != ""));
        MsgItem box = server.Account.Items.Single(i => i.Type.StartsWith("HERO_BOX_SELECT"));
        ConsumeItemCell cell = null;
        tab.grid.ForEach<ConsumeItemCell>(c => (cell = c).data.Type != box.Type);
        Host.Tap(cell);
        Host.Tap(tab.useButton);
        Host.Tap(Host.Shown<ConfirmPopup>().GetButtonObject(ConfirmPopup.OK));

        HeroSelectionPopup select = Host.Shown<HeroSelectionPopup>();
        SelectionCell card = null;
        Assert.True(Host.Wait(() => select.gridCards.GetCellComponent<SelectionCell>(0, 0) != null));
        // A card the lord doesn't hold yet, shown from the card's wiki data.
        select.gridCards.ForEach<SelectionCell>(c => server.Account.Heroes.Exists(h => h.Card_id == (card = c).data.card_id));
        int heroes = server.Account.Heroes.Count, count = box.Count;
        Host.Tap(card.button);
        HeroSelectionCardPopup shown = Host.Shown<HeroSelectionCardPopup>();
        Assert.Equal(card.data.card_id, shown.GetHero().Card_id);
        Host.Tap(shown.GetButtonObject(HeroSelectionCardPopup.OK_BUTTON));
        Assert.True(Host.Wait(() => select.rewardBox.activeSelf));
        Host.Tap(select.rewardBtn);
        Host.Tap(Host.Shown<ConfirmPopup>().GetButtonObject(ConfirmPopup.OK));
        Assert.True(Host.Wait(() => select.IsComplete()));
        Assert.Equal(count - 1, box.Count);
        Assert.Equal(heroes + 1, server.Account.Heroes.Count);
        Assert.Equal(card.data.card_id, server.Account.Heroes.Last().Card_id);
        Host.Shown<HirePopup>();
        Assert.True(Host.Wait(() => cell.labelNum.text == "x" + box.Count));
    }
}
