// Stand-in for the Unity engine (UnityEngine): time, input, logging, the device and its stored
// preferences, and the value types that the game's scripts use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Game time, moved on by the host's frames.</summary>
    public static class Time
    {
        public static float time;
        public static float timeScale = 1;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogFormat(string format, params object[] args)
        {
            Console.WriteLine(format, args);
        }
    }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        /// <summary>True in the one frame after the host pressed that key.</summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return Host.down == key;
        }
    }

    public static class Application
    {
        /// <summary>A folder beside the running program.</summary>
        public static string persistentDataPath { get { return Path.Combine(AppContext.BaseDirectory, "persistentData"); } }

        public static void Quit()
        {
            Host.Quitting = true;
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            // A float never reaches max here, as NextDouble stays below 1, while Unity's float
            // Random.Range can return max.
            return min + (float)random.NextDouble() * (max - min);
        }
    }

    /// <summary>No screen is rebuilt: its size is 0 by 0.</summary>
    public static class Screen
    {
        public static int width, height;
    }

    public static class SystemInfo
    {
        /// <summary>
        /// Gives the DEVICE_MODEL environment variable, or a fixed "iPhone" when it is unset, not
        /// the model of the running device.
        /// </summary>
        public static string deviceModel { get { return Environment.GetEnvironmentVariable("DEVICE_MODEL") ?? "iPhone"; } }
    }

    /// <summary>Ints kept in a file under Application.persistentDataPath, read again by the next launch.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> prefs;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        static Dictionary<string, int> Prefs
        {
            get
            {
                if (prefs == null)
                {
                    prefs = File.Exists(FilePath)
                        ? File.ReadAllLines(FilePath).Select(line => line.Split('=')).ToDictionary(kv => kv[0], kv => int.Parse(kv[1]))
                        : new Dictionary<string, int>();
                }
                return prefs;
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Prefs.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            // A value reaches the file only through Save; Unity also writes preferences when the
            // application quits, but this stub does not, so a Reload drops unsaved values.
            Prefs[key] = value;
        }

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllLines(FilePath, Prefs.Select(kv => kv.Key + "=" + kv.Value));
        }

        /// <summary>A new launch reads the file again.</summary>
        internal static void Reload()
        {
            prefs = null;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }

        public override string ToString()
        {
            return FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public static Color gray { get { return new Color { r = 0.5f, g = 0.5f, b = 0.5f, a = 1 }; } }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }
}
