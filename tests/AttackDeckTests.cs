/*
 * Saves the same four heroes to the arena and explore decks at slots 0, 2, 4 and 5, then reads
 * both decks back after locking one hero and dropping another from the owned list.
 */
using System.Collections.Generic;
using Xunit;

[Collection("UnityEngine")]
public class AttackDeckTests
{
    [Fact]
    public void ASavedDeckComesBackAtItsSlotsWithoutHeroesGoneOrLockedSinceButExploreKeepsLockedOnes()
    {
        var a = new MsgHero { Id = "deck-a" };
        var b = new MsgHero { Id = "deck-b" };
        var c = new MsgHero { Id = "deck-c" };
        var d = new MsgHero { Id = "deck-d" };
        var slots = new List<int> { 0, 2, 4, 5 };
        try
        {
            AttackPopup.SeveDack(AttackPopup.DECK.E_DECK_ARENA, new List<MsgHero> { a, b, c, d }, slots);
            AttackPopup.SeveDack(AttackPopup.DECK.E_DECK_EXPLORE, new List<MsgHero> { a, b, c, d }, slots);
            // Locking b after both saves is what sets the decks apart: arena empties b's slot 2,
            // while explore keeps it.
            b.Is_locked = true;
            // d is not owned any more, so neither deck gives it back.
            var owned = new List<MsgHero> { a, b, c };

            Assert.Equal(new[] { a, null, null, null, c }, AttackPopup.GetDeckInfo(AttackPopup.DECK.E_DECK_ARENA, owned));
            Assert.Equal(new[] { a, null, b, null, c }, AttackPopup.GetDeckInfo(AttackPopup.DECK.E_DECK_EXPLORE, owned));
        }
        finally
        {
            // Removing the GamePrefs entries named after each deck keeps these saved decks from
            // reaching other tests.
            config.ex.GamePrefs.Remove(AttackPopup.DECK.E_DECK_ARENA.ToString());
            config.ex.GamePrefs.Remove(AttackPopup.DECK.E_DECK_EXPLORE.ToString());
        }
    }
}
