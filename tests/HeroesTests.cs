using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using com.evlalix.network;
using TTypes;
using UnityEngine;
using Xunit;

// The heroes job: from the city the lord taps the slide menu's hero button; the hero list
// (HeroSelectPopup) shows the lord's heroes and the first one's details, whose upgrade button
// promotes it (VillainUpgradePopup, hero/villainpromote, BossLevelUpPopup), against the server
// stand-in; and a hero is trained on another through TrainSelectPopup's own buttons (hero/traininfo,
// hero/train, task/train, GrowPopup); the shown hero's unit tab raises the level of the unit it leads
// (HeroPromotionConfirmPopup, hero/unitupgrade, UpgradePopup); on its rate tab a comment is posted
// (hero/wikisingle, hero/comment) and liked (hero/likecomment); on its skill tab a trait point raises
// the chosen trait (hero/traitpoint, CompletePopup) and the raised traits are reset for runes
// (SkillResetPopup, hero/resettraitinfo, hero/resettraitpoint). From the train popup's details the hero's
// unit advances to the next tier (HeroUnitPopup, hero/unitupgrade), and a hero of the select list opens
// its detail popup (HeroDetailPopup). LogIn and Wait serve the tests that don't start from the city yet.
[Collection("UnityEngine")]
public class HeroesTests
{
    readonly GameServer.Server server;
    /// <summary>
    /// Kept so that a test which has changed the account can call Host.ToCity again.
    /// </summary>
    readonly StandIn standIn;

    /// <summary>
    /// xUnit creates one instance per test, so each test begins from its own Host.ToCity run.
    /// </summary>
    public HeroesTests(StandIn standIn)
    {
        this.standIn = standIn;
        server = standIn.Server;
        Host.ToCity(standIn);
    }

    /// <summary>Signs in as a guest on the platform and logs in on the planet, as the start and the login scene do.</summary>
    internal static void LogIn(GameServer.Server server)
    {
        // Starts from a reset engine loop and no Net instance, so the login below builds its
        // client state afresh.
        EngineLoop.Reset();
        Net.Instance = null;
        Resources.Load<QUARIZA.Setting>(QUARIZA.Setting.AssetName).Host = server.Address;
        QUARIZA.Result? signedIn = null;
        var account = new LoginAccountProcess();
        // Both callbacks make the same assignment, so the wait ends on success or failure alike.
        account.Initialize(r => account.SignUpDP("GUEST", s => signedIn = s, s => signedIn = s));
        // Wait returns without failing once its limit runs out; only the assertion on login below
        // checks the outcome.
        Wait(() => signedIn != null);
        Cdn.SetCdnServer(server.Account.CdnAddress);
        // The objects that the start makes to live across scenes, that these jobs reach.
        var root = new GameObject("singleton");
        // The placeholders are made under one root object and are only made here, after sign-in.
        foreach (Type type in new[] { typeof(valvanor.threading.Threading), typeof(LzServer), typeof(PopupManager), typeof(TrackEventSender) }) {
            EngineLoop.CreatePlaceholder(type.Name, type, root.transform);
        }
        Net.Instance.SetAddress(server.Address);
        MsgAuthLogin2Response login = null;
        // The calls chain: the planet list, then a sign-up on its first planet, then the login.
        // Each callback starts the next, and only the login callback sets login.
        Net.Instance.GetPlanetList(planets =>
            Net.Instance.SignUp(planets.Planet_list[0].Id, signup =>
                Net.Instance.LogIn(32400, res => login = res, null), null), null);
        Wait(() => login != null);
        // Wait may have given up with login still null; this assertion turns that timeout into a
        // test failure.
        Assert.NotNull(login);
    }

    /// <summary>
    /// Checks done before each round, so a condition that is already true runs no frame. Otherwise
    /// it runs up to 1000 rounds of a 10 ms sleep plus one engine frame, about ten seconds plus
    /// frame time. It reports nothing, so callers must check the condition themselves.
    /// </summary>
    internal static void Wait(Func<bool> done)
    {
        for (int i = 0; i < 1000 && !done(); i++) {
            Thread.Sleep(10);
            EngineLoop.Frame();
        }
    }

    [Fact]
    public void TheHeroListShowsTheHeroesAndTheShownOneIsPromoted()
    {
        Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.HERO.ToString());
        HeroSelectPopup list = Host.Shown<HeroSelectPopup>();
        Assert.True(Host.Wait(() => list.detailView.GetHero() != null));
        var shown = new List<string>();
        // Returning true keeps ForEach going over every cell; cells without a hero are skipped.
        list.selectViewBottom.heroGrid.ForEach<HeroSelectCell>(cell => {
            if (cell.Hero != null) {
                shown.Add(cell.Hero.Id);
            }
            return true;
        });
        // Both sides are sorted, so the grid's order doesn't matter, but the counts must match,
        // duplicates included.
        Assert.Equal(server.Account.Heroes.Select(h => h.Id).OrderBy(id => id), shown.OrderBy(id => id));
        // held is the server's own object, so it reflects the promotion once the server applies
        // it.
        MsgHero held = server.Account.Heroes.Single(h => h.Id == list.detailView.GetHero().Id);
        // Read before the upgrade: a grade of 2 must become 3, both in the client's detail view
        // and on the server.
        int grade = held.Villain_grade;

        Host.Tap(list.detailView.btnUpgradeHero);
        VillainUpgradePopup upgrade = Host.Shown<VillainUpgradePopup>();
        Host.Tap(upgrade.GetButtonObject(VillainUpgradePopup.OK_BUTTON));
        Assert.True(Host.Wait(() => list.detailView.GetHero().Villain_grade == grade + 1));
        Assert.Equal(grade + 1, held.Villain_grade);
    }

    [Fact]
    public void AHeroIsSoldFromTheListLayout()
    {
        // A copy with its own Id, so the sale removes this hero and leaves the original in place.
        var held = (MsgHero)server.Account.Heroes[0].Clone();
        held.Id = "hero-for-sale";
        server.Account.Heroes.Add(held);
        // As after a persuade task: the client's hero list is stale until the popup loads it.
        Net.Instance.GetHeroes().Invalidate();
        // The lord's food is put back at the end, so a sale's change to it doesn't carry over into
        // later tests on this account.
        int food = server.Account.Lord.Food;
        Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.HERO.ToString());
        HeroSelectPopup list = Host.Shown<HeroSelectPopup>();
        HeroSelectCell sold = null;
        Assert.True(Host.Wait(() => {
            // Each cell that doesn't match resets sold to null and returns true, so ForEach goes
            // on. A match returns false and stops it with sold set. After a pass without the hero,
            // sold is null and Wait tries again on the next frame.
            list.selectViewBottom.heroGrid.ForEach<HeroSelectCell>(cell => (sold = cell.Hero != null && cell.Hero.Id == held.Id ? cell : null) == null);
            return sold != null;
        }));
        // The hero must be selected before the sell button acts on it.
        Host.Tap(sold.button);

        Host.Tap(list.btnSell);
        Host.Tap(Host.Shown<ConfirmPopup>().GetButtonObject(ConfirmPopup.OK));
        Assert.True(Host.Wait(() => !server.Account.Heroes.Contains(held)));
        server.Account.Lord.Food = food;
    }

    [Fact]
    public void AHeroIsTrainedOnAnotherThroughTheTrainPopupsButtons()
    {
        // As the knight hall's train button (BuildingPopup, E_TRAIN) opens it.
        TrainSelectPopup.Open();
        TrainSelectPopup train = Host.Shown<TrainSelectPopup>();
        Host.Tap(train.GetButtonObject("text_btn"));
        HeroNewSelectPopup select = Host.Shown<HeroNewSelectPopup>();
        // The hero preselected in slot 0 is the training target.
        Assert.True(Host.Wait(() => select.selectView.GetSelectedHero(0) != null));
        MsgHero target = server.Account.Heroes.Single(h => h.Id == select.selectView.GetSelectedHero(0).Id);
        int level = target.Level;
        Host.Tap(select.GetButtonObject(HeroNewSelectPopup.CONFIRM_BUTTON));
        // The confirm button becomes active only once the target is chosen.
        Assert.True(Host.Wait(() => train.GetButtonObject("confirm_btn").activeInHierarchy));
        Host.Tap(train.GetButtonObject("confirm_btn"));
        HeroNewSelectCell victim = null;
        // The same select popup switches to TRAIN_CONSUME, where the hero to be used up is picked;
        // the first cell is taken.
        Assert.True(Host.Wait(() => select.data.type == HERO_SELECT_VIEW_TYPE.TRAIN_CONSUME
            && (victim = select.selectView.heroGrid.GetCellComponent<HeroNewSelectCell>(0, 0)) != null && victim.Hero != null));
        // A hero that is not selected yet, tapped as the user taps it.
        Assert.False(victim.toggle.value);
        // The Id is kept, since this hero is gone from the server afterwards.
        string victimId = victim.Hero.Id;
        // A tap on the thumbnail toggles the cell's selection; the assertions on either side show
        // it went from off to on.
        Host.Tap(victim.thumbnail);
        Assert.True(victim.toggle.value);
        Host.Tap(select.GetButtonObject(HeroNewSelectPopup.CONFIRM_BUTTON));

        GrowPopup grow = Host.Shown<GrowPopup>();
        // By the time GrowPopup shows, the server has raised the target, removed the consumed hero
        // and left no TRAIN task behind.
        Assert.True(target.Level > level);
        Assert.DoesNotContain(server.Account.Heroes, h => h.Id == victimId);
        Assert.DoesNotContain(server.Account.Tasks, t => t.Type_task == "TRAIN");
        // Its close button shows once the level bar has run; the client takes the hero as it closes.
        Assert.True(Host.Wait(() => grow.obj_btn.activeSelf));
        Host.Tap(grow.GetButtonObject(PopupBase.BTN_CLOSE));
        // The client's cached hero must match the server's level once the popup has closed.
        Assert.True(Host.Wait(() => !grow.IsVisible() && Net.Instance.GetHeroes().GetHero(target.Id).Level == target.Level));
    }

    [Fact]
    public void AHeroPickedOnTheTrainPopupsOwnGridIsTakenToTraining()
    {
        TrainSelectPopup.Open();
        TrainSelectPopup train = Host.Shown<TrainSelectPopup>();
        HeroSelectCell cell = null;
        // The first cell holding a hero that can be selected; empty or unselectable cells are
        // passed over.
        Assert.True(Host.Wait(() => (cell = train.selectView.heroGrid.GetComponentsInChildren<HeroSelectCell>()
            .FirstOrDefault(c => c.Hero != null && c.isSelectable)) != null));
        Host.Tap(cell.button);
        Assert.True(Host.Wait(() => train.GetButtonObject("confirm_btn").activeInHierarchy));
        Host.Tap(train.GetButtonObject("confirm_btn"));
        HeroNewSelectPopup select = Host.Shown<HeroNewSelectPopup>();
        Assert.True(Host.Wait(() => select.data.type == HERO_SELECT_VIEW_TYPE.TRAIN_CONSUME));
        // The hero picked on the train popup's own grid arrives in the select popup as its
        // TrainData's hero.
        Assert.Equal(cell.Hero.Id, ((TrainData)select.data.obj).hero.Id);
    }

    [Fact]
    public void TheShownHerosUnitGoesUpALevel()
    {
        Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.HERO.ToString());
        HeroSelectPopup list = Host.Shown<HeroSelectPopup>();
        Assert.True(Host.Wait(() => list.detailView.GetHero() != null));
        // The unit the shown hero leads, as the server holds it.
        MsgUnit unit = server.Account.HeroUnit(server.Account.Heroes.Single(h => h.Id == list.detailView.GetHero().Id));
        int level = unit.Level, gold = server.Account.Lord.Gold;
        Host.Tap(list.detailView.tabUnit);
        HeroUnitLevelUpView view = list.detailView.unitView.levelUpView;
        // A filled attack label shows the level-up view has loaded its unit.
        Assert.True(Host.Wait(() => view.unitAtk.text != ""));
        Assert.True(view.btnUpgrade.isEnabled);

        Host.Tap(view.btnUpgrade);
        HeroPromotionConfirmPopup confirm = Host.Shown<HeroPromotionConfirmPopup>();
        Host.Tap(confirm.GetButtonObject(HeroPromotionConfirmPopup.CONTINUE_BUTTON));
        UpgradePopup done = Host.Shown<UpgradePopup>();
        Assert.Equal(level + 1, unit.Level);
        // The cost is read at the old level's index: a unit at level 2 with 5000 gold, where
        // Level_info[2].Need_gold is 300, leaves 4700.
        Assert.Equal(gold - unit.Level_info[level].Need_gold, server.Account.Lord.Gold);
        Host.Tap(done.GetButtonObject(PopupBase.BTN_CLOSE));
        Assert.True(Host.Wait(() => !done.IsVisible()));
    }

    [Fact]
    public void ACommentIsPostedOnTheShownHeroAndLiked()
    {
        Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.HERO.ToString());
        HeroSelectPopup list = Host.Shown<HeroSelectPopup>();
        Assert.True(Host.Wait(() => list.detailView.GetHero() != null));
        // The server's comment list for the hero's card; the new comment is expected at its front.
        List<MsgHeroComment> kept = server.Account.Comments(list.detailView.GetHero().Card_id);
        int count = kept.Count;
        Host.Tap(list.detailView.tabRate);
        HeroRateView rate = list.detailView.rateView;
        // Posting needs the comment grid's model loaded and the send button enabled.
        Assert.True(Host.Wait(() => rate.ratingGrid.GetModel() != null && rate.btnSend.isEnabled));

        rate.ratingInput.value = "Strong";
        Host.Tap(rate.btnSend);
        HeroCommentCell cell = null;
        // The new comment must come first in the grid, as in the server's list.
        Assert.True(Host.Wait(() => (cell = rate.ratingGrid.GetCellComponent<HeroCommentCell>(0, 0)) != null && cell.data.Comment == "Strong"));
        Assert.Equal(count + 1, kept.Count);
        Assert.Equal("Strong", kept[0].Comment);
        // Sending clears the input field.
        Assert.Equal("", rate.ratingInput.value);

        Host.Tap(cell.likeBtn);
        // The like reaches the server's copy first; the cell's data is checked separately, since
        // it updates on its own.
        Assert.True(Host.Wait(() => kept[0].Like_count == 1));
        Assert.True(Host.Wait(() => cell.data.Like_count == 1));
    }

    [Fact]
    public void ATraitPointRaisesTheShownHerosTrait()
    {
        Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.HERO.ToString());
        HeroSelectPopup list = Host.Shown<HeroSelectPopup>();
        Assert.True(Host.Wait(() => list.detailView.GetHero() != null));
        MsgHero held = server.Account.Heroes.Single(h => h.Id == list.detailView.GetHero().Id);
        Host.Tap(list.detailView.tabSkill);
        HeroSkillView skills = list.detailView.skillView;
        HeroSkillCell cell = null;
        // The first skill cell's trait, once the upgrade button is enabled.
        Assert.True(Host.Wait(() => (cell = skills.skill_grid.GetCellComponent<HeroSkillCell>(0, 0)) != null && skills.btnUpgrade.isEnabled));
        MsgTrait trait = held.Traits.Single(t => t.Slot_id == cell.GetSkill().Slot_id);
        // Levelup_event_count holds the hero's unspent trait points; one is spent per raise, and
        // gold drops.
        int level = trait.Level, points = held.Levelup_event_count, gold = server.Account.Lord.Gold;

        Host.Tap(skills.btnUpgrade);
        Host.Shown<CompletePopup>();
        Assert.Equal(level + 1, trait.Level);
        Assert.Equal(points - 1, held.Levelup_event_count);
        Assert.True(gold > server.Account.Lord.Gold);
    }

    [Fact]
    public void ATraitOfLevelZeroShowsItsDetailsWhenTapped()
    {
        // The heroes' second traits at level zero as the lord signs in.
        int[] levels = server.Account.Heroes.Select(h => h.Traits[1].Level).ToArray();
        // Every hero's second trait is set to level zero on the server before the client loads the
        // heroes.
        foreach (MsgHero hero in server.Account.Heroes) {
            hero.Traits[1].Level = 0;
        }
        // The finally block restores the levels by index, so it relies on the heroes' order
        // staying the same.
        try {
            // Entering the city again makes the client load the changed levels.
            Host.ToCity(standIn);
            Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.HERO.ToString());
            HeroSelectPopup list = Host.Shown<HeroSelectPopup>();
            Assert.True(Host.Wait(() => list.detailView.GetHero() != null));
            Host.Tap(list.detailView.tabSkill);
            HeroSkillView skills = list.detailView.skillView;
            // The cost label fills once the skill view shows a skill.
            Assert.True(Host.Wait(() => skills.labelCost.text != ""));
            HeroSkillCell cell = null;
            // ForEach stops at the first cell whose skill is at level zero; cell holds the last
            // cell visited.
            skills.skill_grid.ForEach<HeroSkillCell>(c => (cell = c).GetSkill().Level != 0);

            Host.Tap(cell.button);
            // A level-zero trait shows "Lv.0 " before its name and no cost.
            Assert.Equal("Lv.0 " + cell.GetSkill().Name, skills.labelName.text);
            Assert.Equal("", skills.labelCost.text);
        } finally {
            for (int i = 0; i < levels.Length; i++) {
                server.Account.Heroes[i].Traits[1].Level = levels[i];
            }
        }
    }

    [Fact]
    public void TheShownHerosTraitsAreResetForRunes()
    {
        // The heroes' first traits raised a level, and the runes of the reset, before the lord signs in.
        server.Account.Lord.Rune += GameServer.Account.TraitResetRune;
        // A trait at level 1 goes to 2 and the hero loses one point for it, so the hero's points
        // plus raises stay the same.
        foreach (MsgHero hero in server.Account.Heroes.Where(h => h.Traits[0].Level == 1)) {
            hero.Traits[0].Level = 2;
            hero.Levelup_event_count--;
        }
        Host.ToCity(standIn);
        Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.HERO.ToString());
        HeroSelectPopup list = Host.Shown<HeroSelectPopup>();
        Assert.True(Host.Wait(() => list.detailView.GetHero() != null));
        MsgHero held = server.Account.Heroes.Single(h => h.Id == list.detailView.GetHero().Id);
        // Expected points after the reset are the unspent ones plus each trait's levels above 1: 3
        // unspent with traits at 2, 1 and 3 gives 3 + 1 + 0 + 2 = 6.
        int points = held.Levelup_event_count + held.Traits.Sum(t => t.Level - 1), runes = server.Account.Lord.Rune;
        Host.Tap(list.detailView.tabSkill);
        HeroSkillView skills = list.detailView.skillView;
        Assert.True(Host.Wait(() => skills.btnInit.isEnabled));

        Host.Tap(skills.btnInit);
        SkillResetPopup reset = Host.Shown<SkillResetPopup>();
        Host.Tap(reset.GetButtonObject(SkillResetPopup.RESET_BUTTON));
        Host.Shown<TitleMessagePopup>();
        // The reset brings every trait back to level 1, returns the points and charges the runes.
        Assert.All(held.Traits, t => Assert.Equal(1, t.Level));
        Assert.Equal(points, held.Levelup_event_count);
        Assert.Equal(runes - GameServer.Account.TraitResetRune, server.Account.Lord.Rune);
        Assert.False(reset.IsVisible());
    }

    /// <summary>The train popup with a hero chosen on its select popup, shown in its details.</summary>
    static TrainSelectPopup TrainChosen(out HeroNewSelectPopup select)
    {
        // As the knight hall's train button (BuildingPopup, E_TRAIN) opens it.
        TrainSelectPopup.Open();
        TrainSelectPopup train = Host.Shown<TrainSelectPopup>();
        Host.Tap(train.GetButtonObject("text_btn"));
        select = Host.Shown<HeroNewSelectPopup>();
        // A local copy, because C# lets no lambda capture an out parameter.
        HeroNewSelectPopup shown = select;
        Assert.True(Host.Wait(() => shown.selectView.GetSelectedHero(0) != null));
        return train;
    }

    [Fact]
    public void TheChosenHerosUnitAdvancesATierFromItsDetails()
    {
        HeroNewSelectPopup select;
        TrainSelectPopup train = TrainChosen(out select);
        MsgHero held = server.Account.Heroes.Single(h => h.Id == select.selectView.GetSelectedHero(0).Id);
        Host.Tap(select.GetButtonObject(HeroNewSelectPopup.CONFIRM_BUTTON));
        Assert.True(Host.Wait(() => train.detailView.unitBtn.isEnabled && train.detailView.gameObject.activeInHierarchy));
        // The hero's unit at the top level of its tier.
        MsgUnit unit = server.Account.HeroUnit(held);
        unit.Level = 3;
        string next = unit.Next_unit_ids[0];
        int gold = server.Account.Lord.Gold;

        Host.Tap(train.detailView.unitBtn);
        HeroUnitPopup units = Host.Shown<HeroUnitPopup>();
        // Single fails unless exactly one icon holds the next unit.
        HeroUnitCell cell = units.icons.Single(c => c.GetUnit() != null && c.GetUnit().Unit_id == next);
        Host.Tap(cell.button);
        Assert.True(Host.Wait(() => units.GetButton(HeroUnitPopup.ADVANCE_BUTTON).isEnabled));
        Host.Tap(units.GetButtonObject(HeroUnitPopup.ADVANCE_BUTTON));
        HeroPromotionConfirmPopup confirm = Host.Shown<HeroPromotionConfirmPopup>();
        Host.Tap(confirm.GetButtonObject(HeroPromotionConfirmPopup.CONTINUE_BUTTON));
        Host.Shown<UpgradePopup>();
        Assert.Equal(next, held.Unit.Unit_id);
        // The advanced unit starts at level 1 on the server.
        Assert.Equal(1, server.Account.HeroUnit(held).Level);
        Assert.True(gold > server.Account.Lord.Gold);
    }

    [Fact]
    public void AHeroOfTheSelectListOpensItsDetails()
    {
        HeroNewSelectPopup select;
        TrainChosen(out select);
        HeroNewSelectCell cell = select.selectView.heroGrid.GetCellComponent<HeroNewSelectCell>(0, 0);
        // Here the thumb button opens the hero's detail popup rather than toggling the cell.
        Host.Tap(cell.thumbButton);
        HeroDetailPopup detail = Host.Shown<HeroDetailPopup>();
        Assert.True(Host.Wait(() => detail.view.GetHero() != null));
        Assert.Equal(cell.Hero.Id, detail.view.GetHero().Id);
        // Each tab must load its own data in the detail popup, as it does in the hero list's
        // detail view.
        Host.Tap(detail.view.tabUnit);
        Assert.True(Host.Wait(() => detail.view.unitView.levelUpView.unitAtk.text != ""));
        Host.Tap(detail.view.tabRate);
        Assert.True(Host.Wait(() => detail.view.rateView.ratingGrid.GetModel() != null && detail.view.rateView.btnSend.isEnabled));
    }
}
