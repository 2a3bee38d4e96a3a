// Stand-in for BepInEx, Unity and the game, which can't be had here.
using System.Collections;
using System.Collections.Generic;
namespace BepInEx
{
    public class BepInPlugin : System.Attribute { public BepInPlugin(string guid, string name, string version) { } }
    public abstract class BaseUnityPlugin { }
}
namespace UnityEngine
{
    /// <summary>
    /// This stub prints to standard output; Unity's Debug.Log writes to the Unity console and log
    /// file instead.
    /// </summary>
    public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }
}
namespace DiskCardGame
{
    public enum Trait { NoPile }
    public class Singleton<T> { public static T Instance; }
    public class CardSlot { public PlayableCard Card; }
    public class BoardManager { public List<CardSlot> PlayerSlotsCopy = new(); }
    public class CardInfo { public List<Trait> Traits = new(); public bool HasTrait(Trait trait) => Traits.Contains(trait); }
    public class PlayableCard { public CardInfo Info = new(); public List<PlayableCard> AttackersCancelled = new(); }
    public class CardDrawPiles
    {
        public List<PlayableCard> Deck = new(), PlayerDiscard = new();
        public bool Starved;
        public IEnumerator MoveAllFromDiscardPile() { Deck.AddRange(PlayerDiscard); PlayerDiscard.Clear(); yield break; }
        public IEnumerator ExhaustedSequence() { Starved = true; yield break; }
    }
}
