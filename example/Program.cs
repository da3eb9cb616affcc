// The example: it plays the host's part that Unity's player would, building the scenes of the build list in code
// and playing them from commands typed on standard input, one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>The build list, each scene in its plainest form, with what an inspector would set.</summary>
    public static void BuildList()
    {
        // The order of these AddScene calls fixes the build indices: Menu 0, Scene1 to Scene4 1 to
        // 4, Ending 5, Credits 6, Config 7, Gameover 8.
        Engine.AddScene("Menu", () =>
        {
            // Each menu button is tagged with its own name, at x 0 and the height given beside it.
            foreach (var (name, y) in new[] { ("Start", 1f), ("Config", -1f) })
            {
                var button = Make(name, 0, y, name);
                // The Button sits on the same object as menu and is handed to its yourButton, as
                // an inspector would; the "click" command finds it by object name and invokes its
                // onClick.
                button.AddComponent<menu>().yourButton = button.AddComponent<Button>();
            }
            var walker = Make("Walker", -6, -2);
            walker.AddComponent<walkmenu>().animator = walker.AddComponent<Animator>();
            Make("Ball", -6, -3).AddComponent<Ball>();
            // The Platform at x 6 is what the tests touch Walker and Ball against.
            Make("Platform", 6, -3, "Platform");
        });
        // All four levels share one builder, so Scene1 to Scene4 hold the same objects at the same
        // places.
        for (int level = 1; level <= 4; level++)
            Engine.AddScene("Scene" + level, BuildLevel);
        Engine.AddScene("Ending", () => Make("Ending", 0, 0).AddComponent<startgame>());
        Engine.AddScene("Credits", () => Make("Credits", 0, 0).AddComponent<Credits>());
        Engine.AddScene("Config", () => Make("Config", 0, 0).AddComponent<Menustage>());
        Engine.AddScene("Gameover", () =>
        {
            // Here the tag differs from the name: Retry carries the "Start" tag and Menu the
            // "Menu" tag.
            foreach (var (name, y, tag) in new[] { ("Retry", 1f, "Start"), ("Menu", -1f, "Menu") })
            {
                var button = Make(name, 0, y, tag);
                button.AddComponent<Gameover>().yourButton = button.AddComponent<Button>();
            }
        });
    }

    static void BuildLevel()
    {
        var player = Make("Player", 0, 0, "Player");
        player.AddComponent<Player>();
        player.AddComponent<Collision>();
        player.AddComponent<Animator>();
        player.AddComponent<SpriteRenderer>();
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<AudioSource>();
        // The three hearts stand at x -8, -7 and -6, at y 5.
        for (int heart = 1; heart <= 3; heart++)
            Make("heart" + heart, heart - 9, 5);
        Make("Ground", 0, -1);
        Make("JumpPad", 2, -1, "Jump");
        Make("Goal", 9, 0).AddComponent<Nextstage>();
        Make("Spike", 3, -1).AddComponent<Spikemove>();
        Make("Spike45", 4, -1).AddComponent<Spikemove45>();
        var block = Make("Block", 5, 1);
        block.AddComponent<Gravity>();
        block.AddComponent<Rigidbody2D>();
        block.AddComponent<BoxCollider2D>();
        // The Saw is tagged "Hazard" and both acids "Death", so they differ by tag as well as by
        // name.
        var saw = Make("Saw", 6, 0, "Hazard");
        saw.AddComponent<Saw>();
        saw.AddComponent<Sawmove>();
        Make("Acid", 7, -2, "Death").AddComponent<acidmove>();
        Make("Acid2", 8, -2, "Death").AddComponent<acidmove2>();
        Make("Platform", 1, 2, "Platform").AddComponent<Platformmove>();
        var arrow = Make("Arrow", -3, 1);
        arrow.AddComponent<Arrow>();
        arrow.AddComponent<Rigidbody2D>();
        Make("Trap", -4, -1).AddComponent<death>();
        Make("Switch", -5, 0).AddComponent<backgroundswitch>();
        for (int background = 1; background <= 3; background++)
            Make("BG" + background, 0, 10 + background);
        Make("StoneBlock", -6, 1);
        Make("Spawner", -7, 0).AddComponent<Dontdestroy>();
        Make("Pause", -8, 3).AddComponent<Menustage>();
    }

    /// <summary>
    /// The GameObject constructor adds the object to Engine's list at once; Frame clears that list
    /// just before it calls a scene's builder, so objects made inside a builder land in that scene.
    /// Called elsewhere, the object joins whatever scene is loaded. z is always 0.
    /// </summary>
    static GameObject Make(string name, float x, float y, string tag = "Untagged")
    {
        var gameObject = new GameObject(name) { tag = tag };
        gameObject.transform.position = new Vector3(x, y);
        return gameObject;
    }

    public static void Main()
    {
        BuildList();
        // LoadScene only queues the load; nothing is built until a frame ends.
        SceneManager.LoadScene("Menu");
        Step(); // the frame at whose end the Menu loads
        // This second frame gives the Menu's behaviours their Start and first Update before any
        // command is read.
        Step();
        // The loop ends when standard input does, as ReadLine then gives null.
        for (string line; (line = Console.ReadLine()) != null;)
        {
            // Empty entries are dropped, so repeated spaces add no words; a blank line gives no
            // words and runs no command and no frame.
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            try
            {
                if (words.Length > 0 && Run(words)) Step();
            }
            catch (FormatException)
            {
                // Only a bad number in "frames" or "axis" reaches here; the command is dropped and
                // no frame follows.
                Console.WriteLine($"not a number: {line}");
            }
        }
    }

    /// <summary>Carries out one command; true when a frame is to follow it.</summary>
    static bool Run(string[] words)
    {
        // Name and word count are matched together, so a known name with the wrong count falls to
        // default: "press" alone prints unknown command.
        switch (words[0], words.Length)
        {
            case ("show", 1):
                Show();
                return false;
            case ("frames", 2):
                // "frames" steps by itself and returns false, so no extra frame follows; a count
                // of 0 or less runs none.
                for (int count = int.Parse(words[1]); count > 0; count--) Step();
                return false;
            case ("axis", 3):
                // The invariant culture makes "." the decimal point whatever the machine's
                // settings; Engine keeps the value until the axis is set again.
                Engine.SetAxis(words[1], float.Parse(words[2], CultureInfo.InvariantCulture));
                return true;
            case ("press", 2):
                // Press only queues the button; the following Frame moves it into the set
                // GetButtonDown reads, so that one frame alone sees it.
                Engine.Press(words[1]);
                return true;
            case ("release", 2):
                Engine.Release(words[1]);
                return true;
            case ("click", 2):
                // Named has already printed why, and no frame follows.
                if (Named(words[1]) is not { } clicked) return false;
                if (clicked.GetComponent<Button>() is not { } button)
                {
                    Console.WriteLine($"{words[1]} has no Button");
                    return false;
                }
                // Listeners run at once; a scene load they queue completes at the end of the frame
                // that follows.
                button.onClick.Invoke();
                return true;
            case ("touch" or "part", 3):
                // The || stops at the first missing name, so the second is then neither looked up
                // nor reported.
                if (Named(words[1]) is not { } a || Named(words[2]) is not { } b) return false;
                // "touch" sends Enter then Stay to both sides, and nothing when either has a
                // disabled BoxCollider2D; "part" sends Exit.
                if (words[0] == "touch") Engine.Collide(a, b);
                else Engine.Separate(a, b);
                return true;
            default:
                Console.WriteLine($"unknown command: {string.Join(' ', words)}");
                return false;
        }
    }

    static GameObject Named(string name)
    {
        // Engine.Objects includes inactive objects, unlike GameObject.Find, and the first object
        // made wins when names repeat.
        var found = Engine.Objects.FirstOrDefault(o => o.name == name);
        if (found == null) Console.WriteLine($"no object {name} in {SceneManager.GetActiveScene().name}");
        return found;
    }

    /// <summary>Runs one frame and prints the scene's name when a load changes it.</summary>
    static void Step()
    {
        // Only a change of index is printed, so reloading the same scene prints nothing; before
        // the first load the index is -1, so the Menu's arrival prints.
        int before = SceneManager.GetActiveScene().buildIndex;
        Engine.Frame();
        var scene = SceneManager.GetActiveScene();
        if (scene.buildIndex != before) Console.WriteLine($"scene: {scene.name}");
    }

    static void Show()
    {
        var scene = SceneManager.GetActiveScene();
        Console.WriteLine($"{scene.name} ({scene.buildIndex})");
        foreach (var o in Engine.Objects)
        {
            var position = o.transform.position;
            var angles = o.transform.eulerAngles;
            // Inactive objects are listed too, with active=False.
            var line = $"  {o.name} tag={o.tag} active={o.activeSelf} position={V(position.x, position.y, position.z)} angles={V(angles.x, angles.y, angles.z)}";
            if (o.GetComponent<Rigidbody2D>() is { } body)
                line += $" velocity={V(body.velocity.x, body.velocity.y)} constraints={body.constraints}";
            if (o.GetComponent<Animator>() is { } animator)
                line += $" trigger={animator.lastTrigger}";
            Console.WriteLine(line);
        }
    }

    /// <summary>
    /// "0.##" gives at most two decimals and drops trailing zeros: 0.3f prints "0.3", -6 prints
    /// "-6", 1.239f prints "1.24".
    /// </summary>
    static string V(params float[] values) =>
        "(" + string.Join(", ", values.Select(v => v.ToString("0.##", CultureInfo.InvariantCulture))) + ")";
}
