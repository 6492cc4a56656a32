// Plain stand-in for LCSoundTool, which runs only inside the game.
using System.IO;
using UnityEngine;

namespace LCSoundTool
{
    public static class SoundTool
    {
        // The file in BepInEx's plugins folder (the build output), or null where there is none.
        public static AudioClip GetAudioClip(string modFolder, string subFolder, string file) =>
            File.Exists(Path.Combine(Path.GetDirectoryName(typeof(SoundTool).Assembly.Location), modFolder, subFolder, file))
                ? new AudioClip { name = file } : null;
    }
}
