/*
 * Checks a level's start button: while pressed it shows its actived sprite, and release restores
 * normal, sets the floor's gamestate to 1, logs the click and hides the button. A tap before start
 * must leave the pet, the state and puppy_current untouched.
 */
using UnityEngine;
using Xunit;

public class StartTests : PlayTest
{
    [Fact]
    public void StartButton_ShowsItsPress_AndStartsPlay()
    {
        Engine.Load(1);
        Engine.Frame();
        var start = Find("start");
        var button = start.GetComponent<ActionBtn>();
        var sprite = start.GetComponent<SpriteRenderer>();

        Engine.Press(start);
        Assert.Same(button.actived, sprite.sprite);
        Engine.Release(start, true);

        Assert.Same(button.normal, sprite.sprite);
        Assert.Equal(1, Find("floor").GetComponent<main_handler>().gamestate);
        Assert.Equal(1, Count("sound click"));
        Assert.False(start.activeSelf);
    }

    [Fact]
    public void TapBeforeTheStart_ChangesNothing()
    {
        Engine.Load(2);
        Engine.Frame();
        var player = Find("player").transform;
        var before = player.position;

        // A press on no object is the tap that kills the pet during play, so it must do nothing
        // here.
        Engine.Press(null);
        Engine.Run(1);

        Assert.Equal(before, player.position);
        Assert.Equal(0, Find("floor").GetComponent<main_handler>().gamestate);
        Assert.False(Find("floor").GetComponent<puppy_current>().enabled);
        Assert.True(Find("start").activeSelf);
    }
}
