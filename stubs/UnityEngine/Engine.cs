// Stand-in for the Unity engine's own player loop: the build's scenes, frames of a fixed time
// step, the player's taps and keys, the log, and the renderer, which gives the screen as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    /// <summary>A scene of the build: its index is its place in Engine.scenes.</summary>
    public sealed record Scene(string name, Action build);

    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static int pending = -1;
        internal static bool mouseDown;
        internal static string keyUp;

        /// <summary>The scenes in build order.</summary>
        public static Scene[] scenes = new Scene[0];
        public static TextWriter output = Console.Out;
        /// <summary>The index of the scene loaded last.</summary>
        public static int level = -1;
        public static bool quit;

        /// <summary>Starts a run on an empty world, with the PlayerPrefs of the named file, if any.</summary>
        public static void Begin(string prefsFile)
        {
            foreach (var gameObject in objects.ToList())
            {
                Object.Destroy(gameObject);
            }
            pending = level = -1;
            quit = false;
            PlayerPrefs.Open(prefsFile);
        }

        /// <summary>Ends a run, writing the PlayerPrefs to their file.</summary>
        public static void End()
        {
            PlayerPrefs.Save();
        }

        /// <summary>Every object not kept by DontDestroyOnLoad goes, then the scene is built.</summary>
        public static void Load(int index)
        {
            pending = -1;
            foreach (var gameObject in objects.Where(o => o.transform.parent == null && !o.kept).ToList())
            {
                Object.Destroy(gameObject);
            }
            level = index;
            Log($"scene {index} {scenes[index].name}");
            scenes[index].build();
        }

        public static void Run(float seconds)
        {
            for (var frames = (int)Math.Round(seconds / Time.deltaTime); frames > 0 && !quit; frames--)
            {
                Frame();
            }
        }

        /// <summary>A press on the object, or on empty screen when it is null, for one frame.</summary>
        public static void Press(GameObject target)
        {
            mouseDown = true;
            Frame(target, "OnMouseDown");
        }

        /// <summary>The release, over the object or after the pointer left it, for one frame.</summary>
        public static void Release(GameObject target, bool over)
        {
            Frame(target, over ? "OnMouseUpAsButton" : "OnMouseExit");
        }

        /// <summary>A key released, for one frame.</summary>
        public static void Key(string name)
        {
            keyUp = name;
            Frame();
        }

        public static void Frame()
        {
            Frame(null, null);
        }

        /// <summary>
        /// Start for each script newly enabled on an active object, then the input's message to the
        /// object under the pointer, then Update for the started scripts, then physics, then the
        /// scene load that was asked for.
        /// </summary>
        static void Frame(GameObject target, string message)
        {
            var live = objects.ToList();
            foreach (var script in live.SelectMany(Scripts))
            {
                if (!script.started)
                {
                    script.started = true;
                    Call(script, "Start");
                }
            }
            target?.SendMessage(message);
            foreach (var script in live.SelectMany(Scripts))
            {
                if (script.started)
                {
                    Call(script, "Update");
                }
            }
            foreach (var gameObject in live.Where(o => o.activeInHierarchy))
            {
                gameObject.rigidbody2D?.Step();
            }
            mouseDown = false;
            keyUp = null;
            if (pending >= 0)
            {
                Load(pending);
            }
        }

        /// <summary>The screen as text: a line for each active object and what it draws.</summary>
        public static string Render()
        {
            var text = new StringBuilder();
            foreach (var gameObject in objects.Where(o => o.activeInHierarchy))
            {
                var transform = gameObject.transform;
                var renderer = gameObject.renderer;
                text.Append(gameObject.name).Append(' ').Append(Format(transform.position.x, transform.position.y, transform.position.z));
                if (renderer != null)
                {
                    var sprite = renderer as SpriteRenderer;
                    var drawn = sprite != null ? sprite.sprite?.name : "\"" + gameObject.GetComponent<TextMesh>()?.text + "\"";
                    text.Append(' ').Append(renderer.enabled ? drawn : "hidden");
                    var alpha = renderer.material.color.a * (sprite?.color.a ?? 1);
                    if (alpha < 1)
                    {
                        text.Append(" alpha ").Append(alpha.ToString("F2", CultureInfo.InvariantCulture));
                    }
                }
                var scale = transform.localScale;
                if (scale.x != 1 || scale.y != 1 || scale.z != 1)
                {
                    text.Append(" scale ").Append(Format(scale.x, scale.y, scale.z));
                }
                var rotation = transform.rotation;
                if (Math.Abs(rotation.w) < 0.99999f)
                {
                    text.Append(" rotation ").Append(Format(rotation.x, rotation.y, rotation.z, rotation.w));
                }
                text.AppendLine();
            }
            return text.ToString();
        }

        internal static void Log(string line)
        {
            output.WriteLine(line);
        }

        static IEnumerable<Behaviour> Scripts(GameObject gameObject) =>
            gameObject.components.OfType<MonoBehaviour>().ToList().Where(script => !script.destroyed && script.enabled && !gameObject.destroyed && gameObject.activeInHierarchy);

        /// <summary>Calls the named method, private ones too, where the component has it.</summary>
        internal static void Call(Component component, string method)
        {
            component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        static string Format(params float[] values) =>
            "(" + string.Join(", ", values.Select(value => value.ToString("F2", CultureInfo.InvariantCulture))) + ")";
    }
}
