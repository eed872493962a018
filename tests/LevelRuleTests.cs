/*
 * Checks the rule that sets each level apart by tapping start and then running timed stretches of
 * frames. In the later tests the scene index passed to Start differs from the number in the test's
 * name; Level09, for example, loads scene 8. Asserts read positions, rotations, sprite names,
 * renderer colours and log lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelRuleTests : PlayTest
{
    [Fact]
    public void Level03_TheFakeAdSlidesToTheCentre_AndDarkensItsOverlay()
    {
        Start(3);
        Engine.Run(7.1f);
        var ad = Find("fake_add");
        // By 7.1 s the ad's start position must have been logged once; the next 5 seconds bring
        // its x into the range from -0.01 to 0.
        Assert.Equal(1, Count("(-14.0, 0.0, -5.0)"));

        Engine.Run(5);

        Assert.InRange(ad.transform.position.x, -0.01f, 0);
        Assert.InRange(Find("ad_screen").renderer.material.color.a, 0.4f, 0.46f);
    }

    [Fact]
    public void Level04_ThePetStandsStillBetween2And4s()
    {
        Start(4);
        var player = Find("player").transform;
        // At 2.6 s the pet is inside its still window; 1.3 s later, at 3.9 s, x must be unchanged,
        // and by 4.4 s it has moved left.
        Engine.Run(2.6f);
        var x = player.position.x;

        Engine.Run(1.3f);
        Assert.Equal(x, player.position.x);
        Assert.Contains(Find("player").GetComponent<SpriteRenderer>().sprite.name, new[] { "walk0", "walk2" });
        Engine.Run(0.5f);
        Assert.True(player.position.x < x);
    }

    [Fact]
    public void Level05_TheFakeScreenDarkensOnlyAfter7s()
    {
        Start(5);
        var screen = Find("fake_screen").renderer.material;

        // At 6.9 s the alpha is still exactly 0; by 7.4 s it lies between 0.4 and 0.44.
        Engine.Run(6.9f);
        Assert.Equal(0, screen.color.a);
        Engine.Run(0.5f);
        Assert.InRange(screen.color.a, 0.4f, 0.44f);
    }

    [Fact]
    public void Level06_ThrowsTheBall_ThenLeavesWithBallReplace()
    {
        Start(6);
        var ball = Find("ball");
        var from = ball.transform.position;

        Engine.Run(2.1f);
        Assert.True(ball.transform.position.x > from.x);
        Assert.Equal(1, ball.rigidbody2D.gravityScale);
        // By 10.6 s the pet shows head_down; half a second later the ball is inactive and
        // ball_replace exists.
        Engine.Run(8.5f);
        Assert.Equal("head_down", Find("player").GetComponent<SpriteRenderer>().sprite.name);
        Engine.Run(0.5f);

        Assert.False(ball.activeSelf);
        Assert.NotNull(Find("ball_replace"));
    }

    [Fact]
    public void Level07_TurnsThePetRoundToChaseTheBall_AndBackCarryingIt()
    {
        Start(7);
        var player = Find("player").transform;

        // For a unit quaternion, |w| of 1 means no turn and |y| of 1 means a half turn about y, so
        // the pet faces back at 5 s and forward again by 23 s.
        Engine.Run(3);
        Assert.Equal(1, Math.Abs(player.rotation.w), 3);
        Engine.Run(2);
        Assert.Equal(1, Math.Abs(player.rotation.y), 3);
        Engine.Run(18);
        Assert.Equal(1, Math.Abs(player.rotation.w), 3);
        Assert.NotNull(Find("ball_replace"));
    }

    [Fact]
    public void Level09_SwingsTheHammerWithin20Degrees()
    {
        Start(8);
        var hammer = Find("hammer").transform;
        var angles = new List<double>();

        for (var frame = 0; frame < 200; frame++)
        {
            Engine.Frame();
            // For a rotation about z alone, the angle in degrees is 2·atan2(z, w)·180/π; the 200
            // frames cover 4 seconds of swing, and both extremes must reach ±20 to 3 places.
            angles.Add(2 * Math.Atan2(hammer.rotation.z, hammer.rotation.w) * 180 / Math.PI);
        }

        Assert.Equal(20, angles.Max(), 3);
        Assert.Equal(-20, angles.Min(), 3);
    }

    [Fact]
    public void Level10_KeepsItsObjectsHidden()
    {
        Start(9);
        var renderer = Find("player").renderer;
        Assert.False(renderer.enabled);

        // Forcing the renderer on and stepping one frame shows the level turns it off again, not
        // just once at load.
        renderer.enabled = true;
        Engine.Frame();

        Assert.False(renderer.enabled);
    }

    [Fact]
    public void Level13_CountsDownTo0BeforeThePetMoves_ThenHidesTheTimer()
    {
        Start(10);
        var player = Find("player").transform;
        var x = player.position.x;
        var timer = Find("timer").GetComponent<TextMesh>();
        var shown = new List<string>();

        // Collects each new timer text until it reads "0", for at most 200 frames (4 s), and
        // requires the pet to stay put on every frame before that.
        for (var frames = 0; timer.text != "0" && frames < 200; frames++)
        {
            Assert.Equal(x, player.position.x);
            if (shown.LastOrDefault() != timer.text)
            {
                shown.Add(timer.text);
            }
            Engine.Frame();
        }
        Engine.Run(0.5f);

        Assert.Equal(new[] { "2", "1" }, shown);
        Assert.True(player.position.x < x);
        Assert.False(timer.renderer.enabled);
    }

    [Fact]
    public void Level14_ThePetSleepsAndDreams_ThenPlayer1Crosses()
    {
        Start(11);
        var player1 = Find("player1").transform;
        var x = player1.position.x;

        // At 4.9 s sleep exists; at 5.9 s player2 has appeared while player1 has not moved; by
        // 12.4 s player2 is inactive and player1 has moved left.
        Engine.Run(4.9f);
        Assert.NotNull(Find("sleep"));
        Assert.Equal(30, Find("dream").GetComponent<SpriteRenderer>().color.a);
        Engine.Run(1);
        var player2 = Find("player2");
        Assert.NotNull(player2);
        Assert.Equal(x, player1.position.x);
        Engine.Run(6.5f);

        Assert.False(player2.activeSelf);
        Assert.True(player1.position.x < x);
    }
}
