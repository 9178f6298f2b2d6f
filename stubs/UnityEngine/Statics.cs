// A plain stand-in for the Unity engine's static services, not the engine: only what the scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>0.02 s times the timeScale in force when the frame started.</summary>
        public static float deltaTime { get; internal set; }

        public static float timeScale { get; set; } = 1f;
    }

    /// <summary>A portrait phone.</summary>
    public static class Screen
    {
        public static int width => 1080;

        public static int height => 1920;
    }

    /// <summary>The frame's key goes down and up in that one frame.</summary>
    public static class Input
    {
        internal static KeyCode key;

        public static bool GetKeyDown(KeyCode k) => k == key;

        public static bool GetKeyUp(KeyCode k) => k == key;
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        /// <summary>Both ends included.</summary>
        public static float Range(float min, float max) => min + (max - min) * (float)(random.NextInt64((long)int.MaxValue + 1) / (double)int.MaxValue);

        /// <summary>The maximum excluded.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    /// <summary>KEY=VALUE lines in PlayerPrefs.txt in the working directory: read at first use and
    /// written on each change.</summary>
    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.txt";
        private static Dictionary<string, int> prefs;

        private static Dictionary<string, int> Prefs => prefs ??= Read();

        private static Dictionary<string, int> Read()
        {
            Dictionary<string, int> read = new Dictionary<string, int>();
            foreach (string[] pair in File.Exists(FileName) ? File.ReadAllLines(FileName).Select(l => l.Split('=')) : new string[0][])
            {
                if (pair.Length == 2 && int.TryParse(pair[1].Trim(), out int value))
                {
                    read[pair[0].Trim()] = value;
                }
            }
            return read;
        }

        public static int GetInt(string key) => Prefs.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            if (Prefs.TryGetValue(key, out int old) && old == value)
            {
                return;
            }
            Prefs[key] = value;
            Console.WriteLine("prefs " + key + " = " + value);
            Write();
        }

        public static void DeleteAll()
        {
            Prefs.Clear();
            Write();
        }

        private static void Write()
        {
            File.WriteAllLines(FileName, Prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>The scene is dropped and scene index built at the end of the frame.</summary>
        public static void LoadLevel(int index)
        {
            Engine.levelToLoad = index;
        }

        /// <summary>The run ends at the end of the frame.</summary>
        public static void Quit()
        {
            if (!Engine.quitting)
            {
                Console.WriteLine("quit");
            }
            Engine.quitting = true;
        }
    }
}
