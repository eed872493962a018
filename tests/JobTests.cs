/*
 * Drives whole scenes through Engine to check the game from the player's side: menu buttons, each
 * level's escape to the next scene, taps during play, the score board, play-time totals, replay,
 * quitting and sounds. Each test starts from PlayTest's fresh run with empty prefs, loads a scene
 * by index, then steps single frames or whole seconds. It then reads objects found by name,
 * PlayerPrefs values and counts of exact lines in the captured log.
 */
using UnityEngine;
using Xunit;

public class JobTests : PlayTest
{
    [Fact]
    public void Menu_PlayLoadsLevel01_AndToggleOnlySwapsItsSprite()
    {
        Engine.Load(0);
        Engine.Frame();
        var toggle = Find("toggle");
        var button = toggle.GetComponent<ActionBtn>();
        var sprite = toggle.GetComponent<SpriteRenderer>();

        // One tap leaves the toggle on its normal sprite and the next puts it on actived, so each
        // tap flips the sprite; a press still shrinks it, release restores scale 1, and the level
        // stays 0.
        Tap("toggle");
        Assert.Same(button.normal, sprite.sprite);
        Assert.Equal(1, toggle.transform.localScale.x);
        Tap("toggle");
        Assert.Same(button.actived, sprite.sprite);
        Engine.Press(toggle);
        Assert.True(toggle.transform.localScale.x < 1);
        Engine.Release(toggle, false);
        Assert.Equal(1, toggle.transform.localScale.x);
        Assert.Same(button.actived, sprite.sprite);
        Assert.Equal(0, Engine.level);

        // With no actived sprite a press shrinks the button, and release or exit restores its size.
        button.dontreturnnormalstate = false;
        button.actived = null;
        Tap("toggle");
        Assert.Equal(1, toggle.transform.localScale.x);
        Engine.Press(toggle);
        Engine.Release(toggle, false);
        Assert.Equal(1, toggle.transform.localScale.x);

        var play = Find("play");
        Engine.Press(play);
        Assert.Equal("play_actived", play.GetComponent<SpriteRenderer>().sprite.name);
        // Releasing inside play moves to scene 1, and "scene 0 menu" logged just once shows the
        // menu was not loaded a second time.
        Engine.Release(play, true);
        Assert.Equal(1, Engine.level);
        Assert.Equal(1, Count("scene 0 menu"));
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    [InlineData(6)]
    [InlineData(7)]
    [InlineData(8)]
    [InlineData(9)]
    [InlineData(10)]
    [InlineData(11)]
    public void ThePetEscapes_AndTheNextSceneLoads(int level)
    {
        // Seeds a score of 1000 so the result tells which way the level treated it: later levels
        // add 1 to reach 1001, while level01 ends at 1.
        PlayerPrefs.SetInt("level score", 1000);
        Start(level);

        // 80 seconds is 4000 frames at 0.02 s each; the wait ends as soon as the level index
        // changes, and the next assert requires exactly the following scene.
        Assert.True(RunUntil(() => Engine.level != level, 80));

        Assert.Equal(level + 1, Engine.level);
        // level01 starts the score again from 0.
        Assert.Equal(level == 1 ? 1 : 1001, PlayerPrefs.GetInt("level score"));
    }

    [Fact]
    public void TapDuringPlay_KillsThePet_AndLoadsLevel1()
    {
        Start(2);
        Engine.Run(1);
        var player = Find("player");
        var at = player.transform.position;

        // A press on no object counts as a tap during play; the pet then shows its Aash child and
        // the die2 sprite without moving, and scene 1 follows within 3 seconds.
        Engine.Press(null);
        Assert.True(RunUntil(() => player.transform.FindChild("Aash").gameObject.renderer.enabled, 3));
        Assert.True(RunUntil(() => Engine.level == 1, 3));

        Assert.Equal(at, player.transform.position);
        Assert.Equal("die2", player.GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void TapInLevel01_FiresTheGun_AndReloadsAfter1_8s()
    {
        Start(1);
        Engine.Run(0.5f);

        // One shot sound at the tap; the second "scene 1 level01" line is still absent at 1.7 s
        // and present by 1.85 s, which brackets a reload at 1.8 s.
        Engine.Press(null);
        Assert.Equal(1, Count("sound shot"));
        Engine.Run(1.7f);
        Assert.Equal(1, Count("scene 1 level01"));
        Engine.Run(0.15f);
        Assert.Equal(2, Count("scene 1 level01"));
    }

    /// <summary>
    /// First row: 15 beats a best of 10, so 15 is saved and shown and the win sign is on. Second
    /// row: 14 loses to 16, the saved best stays 16, the board shows 15 and the win sign is off.
    /// </summary>
    [Theory]
    [InlineData(15, 10, 15, "15", true)]
    [InlineData(14, 16, 16, "15", false)]
    public void ScoreBoard_ShowsTheScores_SavesABeatenBest_AndTheWinFrom15(int score, int best, int savedBest, string shownBest, bool win)
    {
        Engine.Load(0);
        Engine.Frame();
        PlayerPrefs.SetInt("level score", score);
        PlayerPrefs.SetInt("high level score", best);
        PlayerPrefs.SetString("time", "0:1:2");
        PlayerPrefs.SetString("total time", "1:2:3");

        // Scene 12 is the score board; the prefs set while the menu was loaded are still there
        // because PlayerPrefs is static state.
        Engine.Load(12);
        Engine.Frame();

        Assert.Equal(score.ToString(), Find("level_score").GetComponent<TextMesh>().text);
        Assert.Equal(shownBest, Find("high_level_score").GetComponent<TextMesh>().text);
        Assert.Equal(savedBest, PlayerPrefs.GetInt("high level score"));
        Assert.Equal("0:1:2", Find("time").GetComponent<TextMesh>().text);
        Assert.Equal("1:2:3", Find("total_time").GetComponent<TextMesh>().text);
        Assert.Equal(win, Find("win").renderer.enabled);
        Assert.Null(Find("time_mange"));
    }

    [Fact]
    public void PlayTime_CountsThisRun_AndTheTotalGoesOnAcrossScenes()
    {
        // The saved total of 2 min 59 s plus this run of 1 min 1 s gives 0:4:0, since 59 + 1
        // seconds carries a minute and 2 + 1 + 1 makes 4; the 64 s wait covers the 61 s mark.
        PlayerPrefs.SetInt("total time mint", 2);
        PlayerPrefs.SetInt("total time sec", 59);
        Engine.Load(0);
        Engine.Run(1);
        Tap("play");

        Assert.True(RunUntil(() => PlayerPrefs.GetString("time") == "0:1:1", 64));

        Assert.Equal(1, Engine.level);
        Assert.Equal("0:4:0", PlayerPrefs.GetString("total time"));
    }

    [Fact]
    public void Replay_PlaysTheClick_AndLoadsTheMenu()
    {
        Engine.Load(12);
        Engine.Frame();

        Tap("replay");

        Assert.Equal(1, Count("sound click"));
        Assert.NotNull(Find("screen"));
        Assert.True(RunUntil(() => Engine.level == 0, 2));
    }

    [Fact]
    public void EscapeKey_Quits_AndTheScreenStaysAwake()
    {
        // Setting -2 first means the -1 read after one frame can only come from the menu scene
        // itself.
        Screen.sleepTimeout = -2;
        Engine.Load(0);
        Engine.Frame();
        Assert.Equal(-1, Screen.sleepTimeout);

        Engine.Key("escape");

        Assert.True(Engine.quit);
        Assert.Equal(1, Count("quit"));
    }

    [Fact]
    public void Others_PlaysThatClip()
    {
        Engine.Load(1);

        // Others is called directly, with no tap, and index 1 must log the shot clip.
        Find("sound").GetComponent<sounds>().Others(1);

        Assert.Equal(1, Count("sound shot"));
    }

    /// <summary>
    /// Scene 2 hides fake_start and scene 9 hides skip until the start tap; in both, the title has
    /// reached full scale after 1 second.
    /// </summary>
    [Theory]
    [InlineData(2, "fake_start")]
    [InlineData(9, "skip")]
    public void TheTitlePopsIn_AndTheFakeButtonShowsOncePlayStarts(int level, string name)
    {
        Engine.Load(level);
        Engine.Run(1);
        Assert.True(Find("title").transform.localScale.x >= 1);
        Assert.False(Find(name).renderer.enabled);

        Tap("start");

        Assert.True(Find(name).renderer.enabled);
    }
}
