// The start: does the engine's part of loading the scenes and passing on the player's input,
// read from standard input one command a line, until quit.
using System;
using System.Globalization;
using UnityEngine;

// Scenes must be set before Load(0), which builds index 0, the menu; Begin first clears leftover
// objects and opens the prefs file.
Engine.scenes = Scenes.list;
Engine.Begin("PlayerPrefs.txt");
Engine.Load(0);
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
    // The line splits into at most two parts, so an argument keeps its spaces: "tap big button"
    // gives command "tap" and argument "big button".
    var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
    var command = words.Length > 0 ? words[0] : "";
    var argument = words.Length > 1 ? words[1] : null;
    var target = argument == null ? null : GameObject.Find(argument);
    // A tap or press naming no active object prints a notice and runs no frame. A bare tap goes on
    // as a press on empty screen.
    if (command is "tap" or "press" && argument != null && target == null)
    {
        Console.WriteLine("no object named " + argument);
        continue;
    }
    switch (command)
    {
        case "":
            break;
        case "quit":
            Engine.quit = true;
            break;
        // The invariant culture makes "0.5" parse the same in any locale. A missing or unparsable
        // number falls through to the default case.
        case "wait" when float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
            Engine.Run(seconds);
            break;
        case "tap" when target == null:
            Engine.Press(null);
            break;
        // A tap takes two frames: the press, then a release over the object. A press instead ends
        // as if the pointer had left the object.
        case "tap":
            Engine.Press(target);
            Engine.Release(target, true);
            break;
        case "press" when target != null:
            Engine.Press(target);
            Engine.Release(target, false);
            break;
        case "key" when argument != null:
            Engine.Key(argument);
            break;
        case "show":
            Console.Write(Engine.Render());
            break;
        default:
            Console.WriteLine("unknown command: " + line);
            break;
    }
}
// This runs on quit or at the end of input, and writes the prefs back.
Engine.End();
