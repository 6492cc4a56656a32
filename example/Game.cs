#:project ../src/AleatoriedadesCompany.csproj
// The host's part: BepInEx starts the plug-in, then the game spawns each registered scrap item
// and runs on it the steps given as arguments: seconds on the ground, grab or drop.
using AleatoriedadesCompany;
using LethalLib.Modules;
using UnityEngine;

new GameObject().AddComponent<AleatoriedadesCompanyBase>();
foreach (var (item, rarity, levelTypes) in Items.scrapItems)
{
    GameObject spawned = UnityEngine.Object.Instantiate(item.spawnPrefab);
    var prop = spawned.GetComponent<GrabbableObject>();
    Console.WriteLine($"Spawned {item.name}: scrap value {prop.scrapValue}, rarity {rarity}, on {levelTypes}");
    foreach (string step in args)
    {
        Console.WriteLine($"> {step}");
        if (step == "grab")
            prop.GrabItem();
        else if (step == "drop")
            prop.DiscardItem();
        else
            for (int i = 0; i < int.Parse(step) * 50; i++)
                spawned.SendMessage("FixedUpdate");
    }
}
