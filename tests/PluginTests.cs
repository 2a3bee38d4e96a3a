/*
 * Checks what running out the draw piles does to the deck, the Starved flag and the holder's
 * AttackersCancelled list, with and without NoPile on the holder. The plugin's Awake runs once,
 * from the static constructor, before either case.
 */
using System;
using System.Collections;
using DiskCardGame;
using HarmonyLib;
using Xunit;
public class PluginTests
{
    static PluginTests()
    {
        var plugin = Type.GetType("SmallTweak_DeckShuffl.Plugin, Plugin");
        AccessTools.Method(plugin, "Awake").Invoke(Activator.CreateInstance(plugin), null);
    }
    static void Run(IEnumerator routine)
    {
        while (routine.MoveNext())
            if (routine.Current is IEnumerator nested)
                Run(nested);
    }
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void PilesRunOut(bool noPile)
    {
        var held = new PlayableCard();
        var holder = new PlayableCard { AttackersCancelled = { held, new PlayableCard() } };
        if (noPile)
            holder.Info.Traits.Add(Trait.NoPile);
        Singleton<BoardManager>.Instance = new BoardManager { PlayerSlotsCopy = { new CardSlot(), new CardSlot { Card = holder } } };
        // The held card is both in the discard pile and in the holder's list.
        var piles = new CardDrawPiles { PlayerDiscard = { held } };
        Run(piles.ExhaustedSequence());
        // With NoPile, two cards are expected in the deck, Starved false and the holder's list
        // empty. Without NoPile, the deck stays empty and Starved is true.
        Assert.Equal(noPile ? 2 : 0, piles.Deck.Count);
        Assert.Equal(!noPile, piles.Starved);
        Assert.Equal(noPile, holder.AttackersCancelled.Count == 0);
    }
}
