// The host's part: starts the plugin and runs out the draw piles.
#:project ../src/Plugin.csproj
#:property PublishAot=false
using System.Collections;
using DiskCardGame;
using HarmonyLib;
var plugin = Type.GetType("SmallTweak_DeckShuffl.Plugin, Plugin")!;
// Awake is called by reflection on a new instance, as the host would call it, before any pile
// routine runs.
AccessTools.Method(plugin, "Awake").Invoke(Activator.CreateInstance(plugin), null);
// The holder gets one AttackersCancelled card per command-line argument, and it gets the NoPile
// trait only if there is at least one argument.
var holder = new PlayableCard { AttackersCancelled = args.Select(_ => new PlayableCard()).ToList() };
if (args.Length > 0)
    holder.Info.Traits.Add(Trait.NoPile);
Singleton<BoardManager>.Instance = new BoardManager { PlayerSlotsCopy = { new CardSlot(), new CardSlot { Card = holder } } };
var piles = new CardDrawPiles();
Run(piles.ExhaustedSequence());
Console.WriteLine($"Deck: {piles.Deck.Count} cards, starved: {piles.Starved}");

// Drains a coroutine, running any yielded IEnumerator to its end first; other yielded values are
// skipped.
static void Run(IEnumerator routine)
{
    while (routine.MoveNext())
        if (routine.Current is IEnumerator nested)
            Run(nested);
}
