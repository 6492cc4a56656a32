// Plain stand-in for LethalLib, which runs only inside the game: it keeps what it is given for the game.
using System.Collections.Generic;
using UnityEngine;

namespace LethalLib.Modules
{
    public static class NetworkPrefabs
    {
        public static List<GameObject> networkPrefabs = new();

        public static void RegisterNetworkPrefab(GameObject prefab) => networkPrefabs.Add(prefab);
    }

    public static class Items
    {
        public static List<(Item item, int rarity, Levels.LevelTypes levelTypes)> scrapItems = new();

        public static void RegisterScrap(Item item, int rarity, Levels.LevelTypes levelTypes) => scrapItems.Add((item, rarity, levelTypes));
    }

    public static class Levels
    {
        public enum LevelTypes { All }
    }

    public static class Utilities
    {
        // The game's audio mixer is not rebuilt, so there are no groups to fix.
        public static void FixMixerGroups(GameObject prefab) { }
    }
}
