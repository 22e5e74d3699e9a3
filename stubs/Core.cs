// Stand-in for Unity's UnityEngine core types that the game's scripts call: Vector3, Camera,
// Canvas, Display, Debug, PlayerPrefs, Application and Time. Not Unity's code, see README.md.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Only fields and a constructor; Unity's Vector3 also has arithmetic operators and static
    /// values such as zero, which this stub lacks.
    /// </summary>
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class Camera : Behaviour
    {
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
    }

    public class Canvas : Behaviour
    {
    }

    public class Display
    {
        public static Display main { get; } = new Display();

        // The screen's height in pixels, 1280 unless set.
        public int systemHeight { get; set; } = 1280;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    // Kept for the run, in memory.
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out object value) && value is int number ? number : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return values.TryGetValue(key, out object value) && value is string text ? text : defaultValue;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Application
    {
        // A folder under the user's local application data, created with its parent.
        public static string persistentDataPath
        {
            get
            {
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "System2000", "data");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        // Ends the program: the host stops at the end of the click.
        public static void Quit()
        {
            Engine.quit = true;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }
}
