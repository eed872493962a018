using System.IO;
using UnityEngine;
using Xunit;

// The tests share the engine's one world, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
    [Fact]
    public void StartButton_ShowsItsPress_AndStartsPlay()
    {
        var log = new StringWriter();
        Engine.output = log;
        Engine.Begin(null);
        var floor = new GameObject("floor").AddComponent<main_handler>();
        var sound = new GameObject("sound");
        sound.AddComponent<AudioSource>();
        sound.AddComponent<sounds>().audioclip_ = new[] { new AudioClip { name = "click" } };
        var start = new GameObject("start");
        var sprite = start.AddComponent<SpriteRenderer>();
        var button = start.AddComponent<ActionBtn>();
        button.targetobject = start;
        button.methodname = "start_btn";
        button.normal = sprite.sprite = new Sprite { name = "start" };
        button.actived = new Sprite { name = "start_actived" };
        var starter = start.AddComponent<start_button>();
        starter.target = floor.gameObject;
        starter.sound_play = sound;
        Engine.Frame();

        Engine.Press(start);
        Assert.Same(button.actived, sprite.sprite);
        Engine.Release(start, true);

        Assert.Same(button.normal, sprite.sprite);
        Assert.Equal(1, floor.gamestate);
        Assert.Contains("sound click", log.ToString());
        Assert.False(start.activeSelf);
    }
}
