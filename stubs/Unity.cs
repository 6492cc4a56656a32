// Plain stand-in for the Unity engine, which runs only inside the game.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Copies the GameObject with its components, then wakes each copy.
        public static GameObject Instantiate(GameObject original)
        {
            // The copy keeps a null name, where Unity names it after the original with "(Clone)"
            // added.
            var copy = new GameObject();
            foreach (Component component in original.components)
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            copy.SendMessage("Awake");
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName)
        {
            foreach (Component component in components)
                Call(component, methodName);
        }

        static void Call(object component, string methodName) =>
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class ScriptableObject : Object { }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public AudioClip lastPlayed;
        public int playCount;

        /// <summary>
        /// This stub only prints the clip's name and counts the call, where Unity plays the clip
        /// and keeps no such fields.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volume) => Console.WriteLine($"plays {(lastPlayed = clip).name} ({++playCount})");
    }

    public class Animator : Component
    {
        public string state;

        public void Play(string stateName) => Console.WriteLine($"shows {state = stateName}");
    }

    /// <summary>
    /// Unity's Time.deltaTime equals the fixed step only inside FixedUpdate and varies elsewhere,
    /// where this stub returns 0.02 everywhere.
    /// </summary>
    public static class Time
    {
        // The fixed physics step, as read in FixedUpdate.
        public static float deltaTime => 0.02f;
    }

    public static class Random
    {
        static readonly System.Random random = new();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    // Placeholder bundle: a text file, a line an asset: its path, then its spawn prefab's components.
    public class AssetBundle
    {
        string[] lines;

        public static AssetBundle LoadFromFile(string path) =>
            File.Exists(path) ? new AssetBundle { lines = File.ReadAllLines(path) } : null;

        public T LoadAsset<T>(string name) where T : Object
        {
            string[] words = lines.Select(line => line.Split(' ')).FirstOrDefault(line => line[0] == name);
            if (words == null)
                return null;
            var item = new Item { name = Path.GetFileNameWithoutExtension(name), spawnPrefab = new GameObject() };
            foreach (string component in words.Skip(1))
                item.spawnPrefab.AddComponent(Type.GetType("UnityEngine." + component));
            return item as T;
        }
    }
}
