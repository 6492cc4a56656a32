// Plain stand-in for the game's own item classes, which run only inside the game.
using UnityEngine;

public class Item : ScriptableObject
{
    public GameObject spawnPrefab;
    public AudioClip grabSFX, dropSFX;
}

public class GrabbableObject : MonoBehaviour
{
    public bool grabbable, grabbableToEnemies;
    public Item itemProperties;
    public int scrapValue;

    // The game plays the item's sounds on its AudioSource when it is picked up or dropped.
    public virtual void GrabItem() => GetComponent<AudioSource>().PlayOneShot(itemProperties.grabSFX, 1f);

    public virtual void DiscardItem() => GetComponent<AudioSource>().PlayOneShot(itemProperties.dropSFX, 1f);
}

public class PhysicsProp : GrabbableObject { }
