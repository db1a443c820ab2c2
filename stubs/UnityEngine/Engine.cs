// Stand-in for the Unity engine (UnityEngine): time, input, randomness, logging, coroutine waits,
// saved preferences and the platform's leaderboard UI.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Scaled seconds since the scene started; PlayerLoop advances it each frame.
        /// </summary>
        public static float time { get; internal set; }

        public static float deltaTime { get; internal set; }

        public static float timeScale { get; set; } = 1;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        /// <summary>
        /// True during the frame after PlayerLoop.PressKey.
        /// </summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return PlayerLoop.KeyDown == key;
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        /// <summary>
        /// A whole number from min up to but not including max.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    /// <summary>
    /// The developer's log, not the player's screen: it goes to standard error.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.Error.WriteLine("warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine("error: " + message);
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// Whole numbers by key, kept in one file in the program's own folder, so a restart loads what
    /// Save wrote.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = File.Exists(path)
                        ? File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
                        : new Dictionary<string, int>();
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Values.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static void Save()
        {
            File.WriteAllLines(path, Values.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        /// <summary>
        /// Drops what was not saved, as quitting the program would.
        /// </summary>
        internal static void Reload()
        {
            values = null;
        }
    }

    /// <summary>
    /// The platform's game service; only its leaderboard UI is asked for.
    /// </summary>
    public static class Social
    {
        public static void ShowLeaderboardUI()
        {
            PlayerLoop.Show("leaderboard shown");
        }
    }
}
