// The build's scene list. The scene files are not written: each scene is built here in code, as
// the scene files would set it up, with blank placeholder art (a Sprite or AudioClip that only
// has a name).
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// These are the pet's vertical walk bounds, given by Level to both puppy_move and the level
    /// script.
    /// </summary>
    const float upperLimit = -1, lowerLimit = -2.5f;

    /// <summary>
    /// A scene's build index is its place here, and Overlay numbers refer to it. For example,
    /// level07 passes 8, which is "level09"; level14 passes 12, which is "score"; and score passes
    /// 0, which is the menu.
    /// </summary>
    public static readonly Scene[] list =
    {
        new Scene("menu", Menu),
        new Scene("level01", Level01),
        new Scene("level02", Level02),
        new Scene("level03", Level03),
        new Scene("level04", () => Level(typeof(level04), 5)),
        new Scene("level05", Level05),
        new Scene("level06", Level06),
        new Scene("level07", Level07),
        new Scene("level09", Level09),
        new Scene("level10", Level10),
        new Scene("level13", Level13),
        new Scene("level14", Level14),
        new Scene("score", Score),
    };

    static void Menu()
    {
        App();
        new GameObject("time_mange").AddComponent<time_record>();
        var play = Button("play", 0, 0);
        play.levelName = "level01";
        play.sfxButton = Clip("click");
        Button("toggle", 0, -2).dontreturnnormalstate = true;
    }

    static void Level01()
    {
        // Made before the floor, so that the gun sees the tap in the frame that ends play.
        var gun = Make("gun", 7, -2, Art("gun"));
        // Make takes world coordinates even for a child, so the shot sits at (6, -2) beside the
        // gun at (7, -2), and then moves with it.
        var shot = Make("shot", 6, -2, Art("shot"), gun);
        shot.renderer.enabled = false;
        // Level must come before the Find calls below, because it makes the "player" and "sound"
        // objects they look up.
        var level = Level(typeof(level01), 2);
        var fire = gun.AddComponent<gun_act>();
        fire.target = level.gameObject;
        fire.target1 = GameObject.Find("player");
        fire.sound_play = GameObject.Find("sound");
        fire.shot = shot;
        // Arts gives the sprites "fire_0", "fire_1" and "fire_2".
        fire.fire_ = Arts("fire_", 3);
        fire.time_to_change = 0.05f;
    }

    static void Level02()
    {
        var level = Level(typeof(level02), 3);
        // The fake start is made after Level, so it comes later in the object list, and its
        // renderer starts hidden.
        var fake = Make("fake_start", 6, 3, Art("start"));
        fake.renderer.enabled = false;
        fake.AddComponent<fake_start_button>().floor = level.gameObject;
    }

    static void Level03()
    {
        // The overlay and the ad both start inactive; the ad is handed to the level script through
        // its field "fake_add".
        var overlay = Make("ad_screen", 0, 0, Art("black"));
        overlay.SetActive(false);
        var ad = Make("fake_add", -14, 0, Art("ad"));
        ad.AddComponent<add_appeare>().screen = overlay;
        ad.SetActive(false);
        Level(typeof(level03), 4, ("fake_add", ad));
    }

    static void Level05()
    {
        // The value is a boxed float. A boxed int 8 would make FieldInfo.SetValue throw
        // ArgumentException on a float field.
        var level = Level(typeof(level05), 6, ("time_limit", 8f));
        var fake = Make("fake_screen", 0, 0, Art("black"));
        // Vector4 converts implicitly to Color. Alpha 0 leaves the overlay transparent, and Render
        // prints it with "alpha 0.00".
        fake.renderer.material.color = new Vector4(0, 0, 0, 0);
        fake.AddComponent<fake_screen_disappear>().floor = level.gameObject;
    }

    static void Level06()
    {
        var level = Level(typeof(level06), 7, ("ball", Ball(-1.5f)), ("head_down", Art("head_down")));
        // BallReplace looks up "player", so it can only run after Level has made the pet; that is
        // why this second Set follows.
        Set(level, ("ball_replace", BallReplace()));
    }

    static void Level07()
    {
        // Custom fields are set after the common ones, so this speedx of 1 replaces the common 2,
        // and the ball starts further left than in level06.
        var level = Level(typeof(level07), 8, ("ball", Ball(-3)), ("speedx", 1f));
        Set(level, ("ball_replace", BallReplace()));
    }

    static void Level09()
    {
        var hammer = Make("hammer", 0, 2, Art("hammer"));
        // Set at the -20 end of its swing.
        hammer.transform.Rotate(new Vector3(0, 0, -20));
        hammer.SetActive(false);
        Level(typeof(level09), 9, ("hammer", hammer));
    }

    static void Level10()
    {
        var level = Level(typeof(level10), 10);
        // The player's renderer is the SpriteRenderer that Make added for its "walk0" sprite.
        Set(level, ("objects", new[] { GameObject.Find("player").renderer }));
        var skip = Make("skip", 7, -4, Art("skip"));
        skip.renderer.enabled = false;
        skip.AddComponent<skip_button>().floor = level.gameObject;
    }

    static void Level13()
    {
        // With a null sprite Make adds no SpriteRenderer. The plain Renderer lets Render show the
        // TextMesh text in quotes.
        var timer = Make("timer", 0, 2, null);
        timer.AddComponent<Renderer>();
        var text = timer.AddComponent<TextMesh>();
        text.text = "3";
        timer.SetActive(false);
        // The level script receives the TextMesh component, not its object.
        Level(typeof(level13), 11, ("timer", text));
    }

    static void Level14()
    {
        var player1 = Make("player1", 10, -2, Art("walk0"));
        var player2 = Make("player2", 3, 2, Art("walk0"));
        player2.SetActive(false);
        var dream = Make("dream", 0, 2, Art("dream"));
        // The dream script is given the object's own SpriteRenderer.
        dream.AddComponent<dream>().sleep_background = dream.GetComponent<SpriteRenderer>();
        dream.SetActive(false);
        var level = Level(typeof(level14), 12, ("player1", player1), ("player2", player2), ("dream", dream),
            ("sleep_sprite", Art("sleep")), ("upper_limit2", 3f), ("lower_limit2", 1.5f));
        // The sleep marker is a child of the pet, so it follows the pet's moves from its world
        // start of (5.5, -1).
        var sleep = Make("sleep", 5.5f, -1, Art("zzz"), GameObject.Find("player"));
        sleep.SetActive(false);
        Set(level, ("sleep", sleep));
    }

    static void Score()
    {
        App();
        var sound = Sound();
        var board = new GameObject("board").AddComponent<score_board>();
        // Each text is a child of the board, stacked from y 3 ("win") down to -1 ("total_time").
        board.level_score_txt = Text("level_score", 2, board);
        board.high_level_score_txt = Text("high_level_score", 1, board);
        board.time_txt = Text("time", 0, board);
        board.total_time_txt = Text("total_time", -1, board);
        board.win = Text("win", 3, board);
        board.win.text = "win";
        board.win.renderer.enabled = false;
        var replay = Make("replay", 0, -3, Art("replay"));
        var button = replay.AddComponent<ActionBtn>();
        button.targetobject = replay;
        button.methodname = "reply_button";
        var replayer = replay.AddComponent<replay_button>();
        replayer.sound_play = sound;
        // Overlay(0) leads back to the menu.
        replayer.screen = Overlay(0);
    }

    /// <summary>
    /// What every level has: the pet, its death, the sounds, the start button, the title, the
    /// screen that leads to the next scene, and the floor with the level's script, whose common
    /// fields are set, then the given ones.
    /// </summary>
    static Component Level(Type script, int next, params (string field, object value)[] fields)
    {
        // Every level scene makes its own app and sound objects, as the menu and score do.
        App();
        var sound = Sound();
        var player = Make("player", 5, -2, Art("walk0"));
        var walk = player.AddComponent<puppy_move>();
        walk.walk = Arts("walk", 4);
        walk.upper_limit = upperLimit;
        walk.lower_limit = lowerLimit;
        // Both effect sprites start at the pet's position as hidden children, so they move with
        // it.
        Make("Aash", 5, -2, Art("aash"), player).renderer.enabled = false;
        var current = Make("current", 5, -2, Art("current"), player);
        current.renderer.enabled = false;
        // The overlay loads build index next once it is shown.
        var screen = Overlay(next);

        var floor = new GameObject("floor");
        floor.AddComponent<main_handler>();
        var level = floor.AddComponent(script);
        var first = floor.AddComponent<puppy_current>();
        // The two animation scripts start disabled; Engine.Frame runs only enabled scripts, so
        // neither gets Start or Update until something enables it.
        first.enabled = false;
        first.die = Arts("current", 3);
        first.time_to_change = 0.2f;
        first.current = current;
        var second = floor.AddComponent<puppy_die>();
        second.enabled = false;
        second.die = Arts("die", 3);
        second.time_to_change = 0.2f;
        second.puppy = player;
        second.sound_play = sound;
        second.screen = screen;

        var start = Button("start", 0, 0);
        // The start button names itself as its target, with the method "start_btn".
        start.targetobject = start.gameObject;
        start.methodname = "start_btn";
        var starter = start.gameObject.AddComponent<start_button>();
        starter.target = floor;
        starter.sound_play = sound;
        // The title sprite takes the script's type name, for example "level01", and is shrunk to
        // 0.02.
        var title = Make("title", 0, 1.2f, Art(script.Name));
        title.transform.localScale = new Vector3(0.02f, 0.02f, 1);
        title.AddComponent<level_appear>();
        new GameObject("admob");

        // Every level script must declare all eight of these public fields, or Set fails. The
        // given fields follow the common ones, so they can override them.
        Set(level, ("player", player), ("start", start.gameObject), ("sound_play", sound), ("screen", screen),
            ("speedx", 2f), ("speedy", 3f), ("upper_limit", upperLimit), ("lower_limit", lowerLimit));
        Set(level, fields);
        // Callers use the returned script's gameObject as the floor.
        return level;
    }

    static void App()
    {
        new GameObject("app").AddComponent<App_activities>();
    }

    /// <summary>Clips 0 click, 1 shot, 2 landing.</summary>
    static GameObject Sound()
    {
        var sound = new GameObject("sound");
        sound.AddComponent<AudioSource>();
        // The order matters: index 0 is click, 1 is shot and 2 is landing.
        sound.AddComponent<sounds>().audioclip_ = new[] { Clip("click"), Clip("shot"), Clip("landing") };
        return sound;
    }

    /// <summary>The black overlay that fades in and loads the scene of the given index.</summary>
    static GameObject Overlay(int level)
    {
        var screen = Make("screen", 0, 0, Art("black"));
        // The overlay stays inactive, invisible to Find and Render, until something activates it.
        screen.AddComponent<screen_disappear>().level = level;
        screen.SetActive(false);
        return screen;
    }

    static ActionBtn Button(string name, float x, float y)
    {
        // The button's sprite names follow its name, for example "play" when normal and
        // "play_actived" when pressed.
        var button = Make(name, x, y, Art(name)).AddComponent<ActionBtn>();
        button.normal = button.GetComponent<SpriteRenderer>().sprite;
        button.actived = Art(name + "_actived");
        return button;
    }

    static GameObject Ball(float x)
    {
        var ball = Make("ball", x, -2.3f, Art("ball"));
        // A gravity scale of 0 means Step adds no downward speed, so the ball moves only under
        // forces.
        ball.AddComponent<Rigidbody2D>().gravityScale = 0;
        // A new PhysicsMaterial2D has a bounciness of 0.
        ball.AddComponent<Collider2D>().sharedMaterial = new PhysicsMaterial2D();
        return ball;
    }

    /// <summary>The ball that the pet carries off, made after the pet.</summary>
    static GameObject BallReplace()
    {
        // The ball is a child of the pet at (4.5, -2), half a unit left of it, and starts
        // inactive.
        var ball = Make("ball_replace", 4.5f, -2, Art("ball"), GameObject.Find("player"));
        ball.SetActive(false);
        return ball;
    }

    static TextMesh Text(string name, float y, Component parent)
    {
        // The text object gets a null sprite and a plain Renderer, so Render prints its text.
        var text = Make(name, 0, y, null, parent.gameObject);
        text.AddComponent<Renderer>();
        return text.AddComponent<TextMesh>();
    }

    static GameObject Make(string name, float x, float y, Sprite sprite, GameObject parent = null)
    {
        var gameObject = new GameObject(name);
        // The parent is set before the position; the position is a world point in either case,
        // since Transform stores world coordinates.
        gameObject.transform.parent = parent?.transform;
        gameObject.transform.position = new Vector3(x, y, 0);
        // Without a sprite no renderer is added, so hiding such an object needs a renderer added
        // afterwards.
        if (sprite != null)
        {
            gameObject.AddComponent<SpriteRenderer>().sprite = sprite;
        }
        return gameObject;
    }

    /// <summary>Sets the script's public fields by name, as a scene file does.</summary>
    static void Set(Component script, params (string field, object value)[] fields)
    {
        foreach (var (field, value) in fields)
        {
            // GetField finds only public fields. An unknown name gives null and a
            // NullReferenceException, and a value of the wrong type throws ArgumentException.
            script.GetType().GetField(field).SetValue(script, value);
        }
    }

    /// <summary>
    /// Each call makes a new Sprite, so two Art("ball") results are separate objects that share one
    /// name.
    /// </summary>
    static Sprite Art(string name) => new Sprite { name = name };

    /// <summary>
    /// Arts("walk", 4) gives "walk0" to "walk3"; the pet's first sprite, Art("walk0"), matches
    /// walk[0] by name only.
    /// </summary>
    static Sprite[] Arts(string name, int count) => Enumerable.Range(0, count).Select(i => Art(name + i)).ToArray();

    static AudioClip Clip(string name) => new AudioClip { name = name };
}
