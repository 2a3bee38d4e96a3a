/*
 * Hooks the game's deck-exhausted coroutine with a Harmony pass-through postfix. If a player slot
 * holds a NoPile card, that card's AttackersCancelled cards go into the player's discard pile,
 * which MoveAllFromDiscardPile then handles; otherwise the original sequence runs unchanged.
 */
using BepInEx;
using HarmonyLib;
using UnityEngine;
using DiskCardGame;
using System.Collections;
using System.Collections.Generic;
namespace SmallTweak_DeckShuffl
{
    [BepInPlugin(PluginGuid, PluginName, PluginVersion)]
    internal class Plugin : BaseUnityPlugin
    {
        private const string PluginGuid = "talmerel.inscryption.deckshuffle";
        private const string PluginName = "DeckShuffler";
        private const string PluginVersion = "0.0.1";
        private void Awake()
        {
            // PatchAll applies every HarmonyPatch-marked class in this assembly, so the nested
            // patch needs no separate registration.
            var harmony = new Harmony(PluginGuid);
            harmony.PatchAll();
        }
        [HarmonyPatch(typeof(CardDrawPiles), "ExhaustedSequence")]
        public class ReplaceStarvation
        {
            [HarmonyPostfix]
            public static IEnumerator Postfix(IEnumerator enumerator, CardDrawPiles __instance)
            {
                Debug.Log("-------------------------- final step");
                List<PlayableCard> discardPile = __instance.PlayerDiscard;
                // Find returns null when no slot matches; only the first match is used.
                CardSlot occupiedSlot = Singleton<BoardManager>.Instance.PlayerSlotsCopy.Find(x => x.Card != null && x.Card.Info.HasTrait(Trait.NoPile));
                if (occupiedSlot != null)
                {
                    // The Contains check keeps cards already discarded from being added twice.
                    foreach (PlayableCard card in occupiedSlot.Card.AttackersCancelled)
                        if (!discardPile.Contains(card))
                            discardPile.Add(card);
                    occupiedSlot.Card.AttackersCancelled.Clear();
                    yield return __instance.MoveAllFromDiscardPile();
                    // Ending here means the original enumerator is never advanced, so its steps
                    // are skipped.
                    yield break;
                }
                // Without a matching slot, each original step is yielded in order.
                while (enumerator.MoveNext())
                {
                    yield return enumerator.Current;
                }
            }
        }

    }
}
