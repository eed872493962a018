using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the engine's one world, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a run on play's scene list, with empty prefs, keeping the log.</summary>
public abstract class PlayTest
{
    protected readonly StringWriter log = new StringWriter();

    protected PlayTest()
    {
        Engine.scenes = Scenes.list;
        Engine.output = log;
        Engine.Begin(null);
    }

    protected static GameObject Find(string name) => GameObject.Find(name);

    protected static void Tap(string name)
    {
        Engine.Press(Find(name));
        Engine.Release(Find(name), true);
    }

    /// <summary>Loads the scene and taps its start button.</summary>
    protected static void Start(int level)
    {
        Engine.Load(level);
        Engine.Frame();
        Tap("start");
    }

    /// <summary>Runs frames until the condition holds, for at most the given seconds.</summary>
    protected static bool RunUntil(Func<bool> condition, float seconds)
    {
        for (var frames = seconds / Time.deltaTime; frames > 0 && !condition(); frames--)
        {
            Engine.Frame();
        }
        return condition();
    }

    protected int Count(string line) => log.ToString().Split(Environment.NewLine).Count(logged => logged == line);
}
