/*
 * Loads an asset bundle placed beside the plugin assembly and takes one scrap item from it. It
 * attaches the BansheegoItem behaviour to the item's spawn prefab, then registers that prefab with
 * LethalLib for network spawning and as scrap on every level type.
 */
using BepInEx;
using BepInEx.Logging;
using LethalLib.Modules;
using UnityEngine;
using System.IO;
using System.Reflection;
using LCSoundTool;

namespace AleatoriedadesCompany
{
    [BepInPlugin(modGUID, modName, modVersion)]
    public class AleatoriedadesCompanyBase : BaseUnityPlugin
    {
        private const string modGUID = "Belmelin.AleatoriedadesCompany";
        private const string modName = "AleatoriedadesCompany";
        private const string modVersion = "0.1.5";

        public static AleatoriedadesCompanyBase Instance;

        private void Awake()
        {
            // Only the first plugin instance becomes the shared static reference; any later
            // instance leaves it unchanged.
            if (Instance == null)
            {
                Instance = this;
            }

            // The bundle file is expected in the same folder as the plugin's DLL.
            string assetDir = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Aleatoriedadescompany");
            AssetBundle assetBundle = AssetBundle.LoadFromFile(assetDir);

            Item bansheegoItem = assetBundle.LoadAsset<Item>("Assets/AleatoriedadesCompany/Bansheego/BansheegoItem.asset");
            BansheegoItem bansheegoScript = bansheegoItem.spawnPrefab.AddComponent<BansheegoItem>();
            bansheegoScript.grabbable = true;
            bansheegoScript.grabbableToEnemies = true;
            bansheegoScript.itemProperties = bansheegoItem;
            bansheegoScript.scrapValue = 70;
            NetworkPrefabs.RegisterNetworkPrefab(bansheegoItem.spawnPrefab);
            Utilities.FixMixerGroups(bansheegoItem.spawnPrefab);
            // 40 is the spawn rarity weight passed to LethalLib, applied to all level types.
            Items.RegisterScrap(bansheegoItem, 40, LethalLib.Modules.Levels.LevelTypes.All);

            Logger.LogInfo($"Patched AleatoriedadesCompany");
        }
    }
}
