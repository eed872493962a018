// Stand-in for the Unity engine's runtime services: Input, Time, Application, PlayerPrefs and
// Debug, fed and run by Engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Input
    {
        /// <summary>
        /// Only button 0 can report a press in this stub; any other button index always gives
        /// false, unlike Unity, which tracks each mouse button.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && Engine.mouseDown;

        public static bool GetKeyUp(string name) => Engine.keyUp == name;
    }

    public static class Time
    {
        /// <summary>
        /// A fixed step of 0.02 seconds in this stub, unlike Unity, where deltaTime changes from
        /// frame to frame.
        /// </summary>
        public const float deltaTime = 0.02f;
    }

    public static class Application
    {
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(int index)
        {
            Engine.pending = index;
        }

        public static void LoadLevel(string name)
        {
            var index = Array.FindIndex(Engine.scenes, scene => scene.name == name);
            if (index < 0)
            {
                Engine.Log("error: no scene named " + name);
            }
            else
            {
                LoadLevel(index);
            }
        }

        public static void Quit()
        {
            Engine.Log("quit");
            Engine.quit = true;
        }
    }

    /// <summary>Kept in memory; Engine.Begin reads the named file and Engine.End writes it.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var value) && value is int number ? number : defaultValue;

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var value) && value is string text ? text : defaultValue;

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        // Each line is the type, the key and the value, split by tabs.
        internal static void Open(string path)
        {
            values.Clear();
            file = path;
            if (path == null || !File.Exists(path))
            {
                return;
            }
            foreach (var parts in File.ReadAllLines(path).Select(line => line.Split('\t')))
            {
                values[parts[1]] = parts[0] == "int" ? int.Parse(parts[2]) : parts[2];
            }
        }

        internal static void Save()
        {
            if (file != null)
            {
                File.WriteAllLines(file, values.Select(pair => (pair.Value is int ? "int\t" : "string\t") + pair.Key + "\t" + pair.Value));
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Log(message?.ToString());
        }
    }
}
