/*
 * xUnit tests start the plug-in through a throwaway GameObject, take the last entry of
 * Items.scrapItems and check its registration, its timed cries on the ground, and the sounds and
 * animator states on grab and drop. Each test starts the plug-in again on the shared static
 * registries, so the tests read only the last scrap entry.
 */
using System.Linq;
using AleatoriedadesCompany;
using LethalLib.Modules;
using UnityEngine;
using Xunit;

public class BansheegoTests
{
    // Starts the plug-in and spawns its item, as the example does.
    static GameObject Spawn()
    {
        new GameObject().AddComponent<AleatoriedadesCompanyBase>();
        return UnityEngine.Object.Instantiate(Items.scrapItems.Last().item.spawnPrefab);
    }

    static void OnGround(GameObject item, int seconds)
    {
        // Fifty FixedUpdate calls make one second at the stub's fixed 0.02-second Time.deltaTime,
        // so 19 seconds is 950 calls.
        for (int i = 0; i < seconds * 50; i++)
            item.SendMessage("FixedUpdate");
    }

    [Fact]
    public void PluginRegistersBansheegoAsNetworkedScrap()
    {
        new GameObject().AddComponent<AleatoriedadesCompanyBase>();

        var (item, rarity, levelTypes) = Items.scrapItems.Last();
        var bansheego = item.spawnPrefab.GetComponent<BansheegoItem>();
        Assert.True(bansheego.grabbable && bansheego.grabbableToEnemies);
        Assert.Same(item, bansheego.itemProperties);
        Assert.Equal((70, 40, Levels.LevelTypes.All), (bansheego.scrapValue, rarity, levelTypes));
        Assert.Contains(item.spawnPrefab, NetworkPrefabs.networkPrefabs);
    }

    [Fact]
    public void CriesOnceEveryTwentySecondsOnTheGround()
    {
        GameObject item = Spawn();
        var audio = item.GetComponent<AudioSource>();

        // 19 seconds stays under the twenty-second period and 2 more cross it, so exactly one cry
        // falls between the two checks.
        OnGround(item, 19);
        Assert.Equal(0, audio.playCount);
        OnGround(item, 2);
        Assert.Equal(1, audio.playCount);
        Assert.Matches("Ahnn|AlguemAe", audio.lastPlayed.name);
    }

    [Fact]
    public void GrabPlaysOiiAndStopsTheCries()
    {
        GameObject item = Spawn();

        item.GetComponent<BansheegoItem>().GrabItem();
        Assert.Equal("Bansheego_Oii.mp3", item.GetComponent<AudioSource>().lastPlayed.name);
        Assert.Equal("BeingHeld", item.GetComponent<Animator>().state);
        OnGround(item, 30);
        Assert.Equal(1, item.GetComponent<AudioSource>().playCount);
    }

    [Fact]
    public void DropPlaysADropSoundAndRestartsTheTwentySeconds()
    {
        GameObject item = Spawn();
        var audio = item.GetComponent<AudioSource>();

        // Time on the ground before the grab must not count towards the next cry.
        OnGround(item, 15);
        item.GetComponent<BansheegoItem>().GrabItem();
        item.GetComponent<BansheegoItem>().DiscardItem();
        Assert.Matches("Ahnn|NaoMeDeixa", audio.lastPlayed.name);
        Assert.Equal("OnGround", item.GetComponent<Animator>().state);
        // After the drop the count is 2, from the grab and drop sounds; 19 more seconds add no
        // cry, so the timer restarted at the drop instead of going on from the earlier 15.
        OnGround(item, 19);
        Assert.Equal(2, audio.playCount);
        OnGround(item, 2);
        Assert.Equal(3, audio.playCount);
    }
}
