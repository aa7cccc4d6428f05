// Stand-in for UnityEngine's static services (Debug, Random, Time, Application, Input, PlayerPrefs,
// SystemInfo) and value types: a plain replacement for the Unity engine, which can't be had here.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.Json;

namespace UnityEngine
{
    public static class Debug
    {
        /// <summary>
        /// Fixed at true in this stub; Unity gives false in a release build.
        /// </summary>
        public static bool isDebugBuild { get { return true; } }

        public static void Log(object message)
        {
            Host.Print(Convert.ToString(message));
        }

        public static void LogWarning(object message)
        {
            Host.Print("[Warning] " + message);
        }

        public static void LogError(object message)
        {
            Host.Print("[Error] " + message);
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        // The maximum is exclusive for ints, as in Unity.
        public static int Range(int minInclusive, int maxExclusive)
        {
            lock (random)
                return maxExclusive <= minInclusive ? minInclusive : random.Next(minInclusive, maxExclusive);
        }

        public static float Range(float minInclusive, float maxInclusive)
        {
            // NextDouble stays below 1, so this stub never returns maxInclusive itself, while
            // Unity's float Range can return it.
            lock (random)
                return minInclusive + (float)random.NextDouble() * (maxInclusive - minInclusive);
        }
    }

    // The loop clock: deltaTime moves only with the frames; realtimeSinceStartup is real time.
    public static class Time
    {
        private static readonly Stopwatch sinceStartup = Stopwatch.StartNew();

        public static float deltaTime { get; private set; }

        public static float realtimeSinceStartup { get { return (float)sinceStartup.Elapsed.TotalSeconds; } }

        internal static void Reset()
        {
            deltaTime = 0;
        }

        internal static void Advance(float seconds)
        {
            deltaTime = seconds;
        }
    }

    public enum RuntimePlatform
    {
        WindowsEditor,
        IPhonePlayer,
        Android
    }

    public static class Application
    {
        // Set by the host program: the Player reports the phone it stands in for.
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.WindowsEditor;

        public static int targetFrameRate { get; set; } = -1;

        public static void OpenURL(string url)
        {
            // Only printed in this stub; Unity hands the URL to the system to open.
            Host.Print("[OpenURL] " + url);
        }
    }

    public static class Input
    {
        public static bool multiTouchEnabled { get; set; } = true;
    }

    public static class SystemInfo
    {
        /// <summary>
        /// Built from a hash of the host machine's name in this stub; Unity gives an identifier of
        /// the device itself.
        /// </summary>
        public static string deviceUniqueIdentifier { get { return Environment.MachineName.GetHashCode().ToString("x8"); } }

        public static string deviceModel { get { return RuntimeInformation.OSDescription; } }
    }

    // Saved settings, written through to a file in the data folder on every change.
    public static class PlayerPrefs
    {
        private static Dictionary<string, JsonElement> values = new Dictionary<string, JsonElement>();
        private static string path;

        internal static void Load(string dataDir)
        {
            Directory.CreateDirectory(dataDir);
            path = Path.Combine(dataDir, "PlayerPrefs.json");
            values = File.Exists(path)
                ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path))
                : new Dictionary<string, JsonElement>();
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out JsonElement v) && v.ValueKind == JsonValueKind.Number && v.TryGetInt32(out int i) ? i : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0)
        {
            return values.TryGetValue(key, out JsonElement v) && v.ValueKind == JsonValueKind.Number ? v.GetSingle() : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return values.TryGetValue(key, out JsonElement v) && v.ValueKind == JsonValueKind.String ? v.GetString() : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value);
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value);
        }

        public static void SetString(string key, string value)
        {
            Set(key, value);
        }

        public static void DeleteAll()
        {
            values.Clear();
            Save();
        }

        private static void Set(string key, object value)
        {
            values[key] = JsonSerializer.SerializeToElement(value);
            // Every set is written to disk at once in this stub; Unity keeps changes in memory
            // until PlayerPrefs.Save is called or the app quits.
            Save();
        }

        private static void Save()
        {
            File.WriteAllText(path, JsonSerializer.Serialize(values));
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero { get { return new Vector2(0, 0); } }
    }

    public struct Vector3
    {
    }

    public struct Quaternion
    {
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public Vector2 position { get { return new Vector2(x, y); } }

        public Vector2 size { get { return new Vector2(width, height); } }
    }
}
