/*
 * Drives the game's scripts from a console. Build lays out a level's objects and sends each one
 * Start. Frame advances 1/60 s by sending Update to every object, then lands each two-second-old
 * ball on the side the box faces. Command turns one input line into a tap or half a second of
 * frames and returns a status line, which Main prints. Static fields keep the level, sides, box
 * and texts between calls, and Frame rebuilds the scene when a script loads another level.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Does the engine's part: builds each level's objects as its scene would, runs the frames, lands the balls
/// and reads taps from standard input, one command a line.
/// </summary>
public static class start
{
    static readonly string[] colours = { "red", "green", "blue", "yellow" };
    /// <summary>
    /// Seconds each ball has existed, counted by Frame and cleared on every Build.
    /// </summary>
    static readonly Dictionary<GameObject, float> ages = new Dictionary<GameObject, float>();
    static string level;
    /// <summary>
    /// The four sides in colours order; null on the menu level, where there is nothing to land on
    /// or score.
    /// </summary>
    static GameObject[] sides;
    static Transform box;
    static Text points;
    static Text highscore;

    public static void Main(string[] args)
    {
        Build(args.Length > 0 ? args[0] : "1");
        string line;
        while ((line = System.Console.ReadLine()) != null)
        {
            System.Console.WriteLine(Command(line));
        }
    }

    static GameObject Add(string name, string tag = "Untagged")
    {
        var added = new GameObject { name = name, tag = tag };
        Object.scene.Add(added);
        return added;
    }

    /// <summary>
    /// These four are kept out of the scene, so Balls finds only their copies, named with (Clone).
    /// </summary>
    static GameObject[] Prefabs() => colours.Select(c => new GameObject { name = c, tag = c }).ToArray();

    public static void Build(string name)
    {
        Application.loadedLevelName = level = name;
        Object.scene.Clear();
        ages.Clear();
        sides = null;
        if (name == "0")
        {
            Add("launcher").AddComponent<launch>().balls = Prefabs();
        }
        else
        {
            BuildGame();
        }
        // Start goes out only after every object is built and wired, so each script sees its
        // references set.
        foreach (var o in Object.FindObjectsOfType<GameObject>())
        {
            o.SendMessage("Start");
        }
    }

    static void BuildGame()
    {
        var sound = Add("soundmanager").AddComponent<soundmanager>();
        sound.colliderSound = sound.gameObject.AddComponent<AudioSource>();
        sound.colliderClip = new AudioClip { name = "catch" };
        sound.gameovered = new AudioClip { name = "game over" };
        sound.buttonsound = new AudioClip { name = "tap" };
        var manager = Add("gamemanager").AddComponent<gamemanager>();
        manager.balls = Prefabs();
        manager.points = Add("points");
        points = manager.points.AddComponent<Text>();
        points.text = "0";
        manager.highscores = Add("highscore");
        highscore = manager.highscores.AddComponent<Text>();
        var rotate = Add("box").AddComponent<leftrotatebox>();
        rotate.soundManager = sound;
        box = rotate.transform;
        // Side i is cube(i+1) and takes colour i, so sides[i].tag equals colours[i].
        sides = colours.Select((c, i) => Add("cube" + (i + 1), c)).ToArray();
        foreach (var side in sides)
        {
            var collide = side.AddComponent<collisions>();
            collide.gameManager = manager;
            collide.soundManager = sound;
        }
        rotate.cube1 = sides[0];
        rotate.cube2 = sides[1];
        rotate.cube3 = sides[2];
        rotate.cube4 = sides[3];
    }

    public static GameObject[] Balls() => Object.scene.Where(o => o.name.EndsWith("(Clone)")).ToArray();

    public static GameObject Facing()
    {
        // For a turn of θ about the vertical axis, y is sin(θ/2) and w is cos(θ/2), so atan2 gives
        // θ/2 in radians and 360/π turns that into θ in degrees.
        var yaw = System.Math.Atan2(box.rotation.y, box.rotation.w) * 360 / System.Math.PI;
        // Each quarter turn moves one side, and the double modulo keeps negative yaw in range: -90
        // gives floor -1 and index 3, yellow.
        return sides[((int)System.Math.Floor(yaw / 90) % 4 + 4) % 4];
    }

    public static void Frame()
    {
        Time.deltaTime = 1f / 60;
        foreach (var o in Object.FindObjectsOfType<GameObject>())
        {
            o.SendMessage("Update");
        }
        foreach (var ball in Balls())
        {
            ages.TryGetValue(ball, out var age);
            ages[ball] = age + Time.deltaTime;
            // A ball lands only in the frame where its age passes two seconds, on whichever side
            // faces then.
            if (sides != null && age < 2 && age + Time.deltaTime >= 2)
            {
                Facing().SendMessage("OnCollisionEnter", new Collision { gameObject = ball });
            }
        }
        // A level loaded during this frame is built only after all of the frame's work is done.
        if (Application.loadedLevelName != level)
        {
            Build(Application.loadedLevelName);
        }
    }

    public static string Command(string line)
    {
        var tap = line == "l" || line == "r";
        Input.mouseDown = tap;
        Input.mousePosition.x = line == "l" ? 0 : Screen.width - 1;
        // A tap runs one frame with the button down; any other line, empty included, runs 30
        // frames, half a second.
        for (var i = tap ? 29 : 0; i < 30; i++)
        {
            Frame();
            Input.mouseDown = false;
        }
        var status = "level " + level + (sides == null ? "" : " | facing " + Facing().tag) + string.Concat(Balls().Select(b => " | ball " + b.name));
        if (sides == null)
        {
            return status;
        }
        status += " | points " + points.text;
        // The best-score text is shown only while enabled, and is called green when its green part
        // outweighs its blue.
        return highscore.enabled ? status + " | " + highscore.text + (highscore.color.g > highscore.color.b ? " in green" : " in blue") : status;
    }
}
