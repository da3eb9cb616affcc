/*
 * Plays the example's build list through Engine's frames, input and contacts, and checks the scene
 * changes, positions, tags, velocities, constraints and active flags the scripts are expected to
 * give. The static constructor fills the build list once; each test then starts from a fresh scene
 * through Load, or LoadScene and one Frame, which replaces what the previous test left, though
 * axes carry over. Touch runs the collision handlers at once with no frame, so a test adds
 * Engine.Frame only where the effect is expected in Update or a routine.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// Engine's state is static: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One test for each thing the scripts do, through the example's build list, driven by Engine's frames, input and contacts.</summary>
public class PlayTests
{
    static PlayTests() => Program.BuildList();

    /// <summary>Loads the scene and runs its first frame.</summary>
    static void Load(string scene)
    {
        // Axes live in Engine's static dictionary and outlast a test, so a tilt left by an earlier
        // test would otherwise move the Player.
        Engine.SetAxis("Horizontal", 0);
        SceneManager.LoadScene(scene);
        // The first frame still runs the old scene's behaviours and builds the new scene at its
        // end; the second gives the new scene Start and its first Update.
        Engine.Frame();
        Engine.Frame();
    }

    static void Frames(int count)
    {
        for (; count > 0; count--) Engine.Frame();
    }

    /// <summary>
    /// First throws when no object has the name, so a misnamed object fails the test at once;
    /// inactive objects are found too, which the heart and background checks need.
    /// </summary>
    static GameObject Find(string name) => Engine.Objects.First(o => o.name == name);
    static Vector3 At(string name) => Find(name).transform.position;
    static string Scene => SceneManager.GetActiveScene().name;
    static void Touch(string a, string b) => Engine.Collide(Find(a), Find(b));

    static void Click(string name)
    {
        Find(name).GetComponent<Button>().onClick.Invoke();
        // The frame lets a scene load queued by the listener complete.
        Engine.Frame();
    }

    static void Press(string button)
    {
        Engine.Press(button);
        // The press is seen only during this frame; the next one no longer sees it.
        Engine.Frame();
    }

    [Fact]
    public void MenuStartBeginsAtTheFirstLevelAndConfigLoadsIndex7()
    {
        // A stale currentscene of 3 is set first; Start is still expected to lead to Scene1.
        Index.GlobalVariables.currentscene = 3;
        Load("Menu");
        Click("Start");
        Assert.Equal("Scene1", Scene);
        Load("Menu");
        Click("Config");
        // Config is the eighth scene BuildList adds: Menu 0, Scene1 to Scene4 1 to 4, Ending 5,
        // Credits 6, Config 7.
        Assert.Equal(7, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void MenuWalkerAndBallWalkRightUntilThePlatformPutsThemBack()
    {
        Load("Menu");
        float walker = At("Walker").x, ball = At("Ball").x;
        Frames(10);
        // 0.3 over 10 frames is 0.03 a frame, and the precision of 3 decimals absorbs float drift.
        Assert.Equal(walker + 0.3f, At("Walker").x, 3);
        Assert.Equal(ball + 0.3f, At("Ball").x, 3);
        Assert.Equal("moving", Find("Walker").GetComponent<Animator>().lastTrigger);
        Touch("Walker", "Platform");
        Touch("Ball", "Platform");
        // Load's frame already ran one Update, so walker is -5.97 if each moves 0.03; walker -
        // 0.03 is then -6, the x Make gave it.
        Assert.Equal(walker - 0.03f, At("Walker").x, 3);
        Assert.Equal(ball - 0.03f, At("Ball").x, 3);
    }

    [Fact]
    public void PlayerWalksBothWaysAndJumpsHigherFromTheJumpPad()
    {
        Load("Scene1");
        var player = Find("Player");
        float x = At("Player").x;
        Engine.SetAxis("Horizontal", 1);
        Frames(30);
        Assert.True(At("Player").x > x + 1);
        Assert.Equal(0, player.transform.eulerAngles.y, 2);
        x = At("Player").x;
        Engine.SetAxis("Horizontal", -1);
        Frames(30);
        Assert.True(At("Player").x < x - 1);
        Assert.Equal(180, player.transform.eulerAngles.y, 2);
        Engine.SetAxis("Horizontal", 0);
        var body = player.GetComponent<Rigidbody2D>();
        Touch("Player", "Ground");
        Press("Jump");
        // The stub's AddForce adds force times 0.02 to velocity, so a force of 15 shows as 0.3.
        Assert.Equal(15 * 0.02f, body.velocity.y, 4);
        Assert.Equal("jumping", player.GetComponent<Animator>().lastTrigger);
        Assert.Equal(1, player.GetComponent<AudioSource>().plays);
        Touch("Player", "JumpPad");
        Press("Jump");
        // The stub's body has no gravity, so nothing lowers the 0.3 from the first jump; 0.7 is
        // the total expected after the second.
        Assert.Equal((15 + 20) * 0.02f, body.velocity.y, 4);
    }

    [Fact]
    public void JumpNeedsAContactAndTheBoostEndsAtTheNextOne()
    {
        Load("Scene1");
        var body = Find("Player").GetComponent<Rigidbody2D>();
        Press("Jump");
        // With no contact yet, the press is expected to leave the velocity at 0.
        Assert.Equal(0, body.velocity.y);
        Touch("Player", "JumpPad");
        // The Ground contact after the JumpPad one is expected to end the pad's boost, so only 15
        // counts.
        Touch("Player", "Ground");
        Press("Jump");
        Assert.Equal(15 * 0.02f, body.velocity.y, 4);
        Engine.Separate(Find("Player"), Find("Ground"));
        Press("Jump");
        // After Separate there is no contact, so the second press is expected to add nothing to
        // the 0.3.
        Assert.Equal(15 * 0.02f, body.velocity.y, 4);
    }

    [Fact]
    public void HazardsAndDeathCostHeartsUntilGameover()
    {
        Load("Scene1");
        var player = Find("Player");
        var start = At("Player");
        // Moving the Player off its start makes the return to start on respawn visible.
        player.transform.position = new Vector3(3, 0);
        Touch("Player", "Saw");
        Engine.Frame();
        Assert.False(Find("heart1").activeSelf);
        Assert.True(Find("heart2").activeSelf);
        Assert.Equal(start, At("Player"));
        Assert.Equal("Respawn", player.tag);
        Frames(25);
        Assert.Equal("Respawn", player.tag);
        // With the hit frame included, the tag is still Respawn after 26 frames and back after 36,
        // that is between about 0.43 s and 0.6 s at 1/60 s a frame.
        Frames(10);
        Assert.Equal("Player", player.tag);
        Touch("Player", "Acid");
        Engine.Frame();
        Assert.False(Find("heart2").activeSelf);
        Touch("Player", "Saw");
        Frames(10);
        // The third hit takes the last heart; ten frames are allowed for the load to Gameover.
        Assert.Equal("Gameover", Scene);
    }

    [Fact]
    public void GoalInScene2LoadsScene3()
    {
        Load("Scene2");
        Touch("Player", "Goal");
        Engine.Frame();
        Assert.Equal("Scene3", Scene);
    }

    [Fact]
    public void GameoverRetriesTheLastLevelOrGoesToTheMenu()
    {
        Load("Scene3");
        // Loading Scene3 first gives Retry the level it is expected to return to.
        Load("Gameover");
        Click("Retry");
        Assert.Equal("Scene3", Scene);
        Load("Gameover");
        Click("Menu");
        Assert.Equal("Menu", Scene);
    }

    [Fact]
    public void CancelInALevelAndJumpInCreditsLoadTheMenu()
    {
        Load("Scene1");
        Press("Cancel");
        Assert.Equal("Menu", Scene);
        Load("Credits");
        Press("Jump");
        Assert.Equal("Menu", Scene);
    }

    [Fact]
    public void EndingPassesStraightOnToCredits()
    {
        Load("Ending");
        // Load's second frame is the only one Ending gets, so the load to Credits has to be queued
        // in it.
        Assert.Equal("Credits", Scene);
    }

    [Fact]
    public void TrapLoadsScene4()
    {
        Load("Scene1");
        Touch("Player", "Trap");
        Engine.Frame();
        Assert.Equal("Scene4", Scene);
    }

    [Fact]
    public void BlockDropsAfterATouchAndIsPutBackOnRespawn()
    {
        Load("Scene1");
        var block = Find("Block");
        var body = block.GetComponent<Rigidbody2D>();
        var start = At("Block");
        Touch("Player", "Block");
        Frames(20);
        Assert.Equal(RigidbodyConstraints2D.None, body.constraints);
        Frames(10);
        Assert.Equal(RigidbodyConstraints2D.FreezePositionX, body.constraints);
        block.transform.position = new Vector3(5, -4);
        Touch("Player", "Saw");
        Engine.Frame();
        Assert.Equal(start, At("Block"));
        Assert.Equal(RigidbodyConstraints2D.FreezeAll, body.constraints);
        // By now Collide would skip the Block once its collider is disabled, and the check follows
        // Collide with no frame, so the collider is expected off from the handlers of this
        // contact.
        Frames(31);
        Touch("Block", "Acid");
        Assert.False(block.GetComponent<BoxCollider2D>().enabled);
    }

    [Fact]
    public void SpikesTurnHazardAfterTheirDelayAndRestOnRespawn()
    {
        Load("Scene1");
        GameObject spike = Find("Spike"), spike45 = Find("Spike45");
        Vector3 start = At("Spike"), start45 = At("Spike45");
        Touch("Player", "Spike");
        Touch("Player", "Spike45");
        // The Spike turns Hazard between 16 and 21 frames after the touch, the Spike45 between 22
        // and 29.
        Frames(15);
        Assert.Equal("Untagged", spike.tag);
        Frames(6);
        Assert.Equal("Hazard", spike.tag);
        Assert.Equal("Untagged", spike45.tag);
        Frames(8);
        Assert.Equal("Hazard", spike45.tag);
        Assert.True(At("Spike").y > start.y);
        Assert.True(At("Spike45").y > start45.y && At("Spike45").x < start45.x);
        Touch("Player", "Spike");
        Engine.Frame();
        Assert.Equal(start, At("Spike"));
        Assert.Equal(start45, At("Spike45"));
        Assert.Equal("Untagged", spike.tag);
        Assert.Equal("Untagged", spike45.tag);
    }

    [Fact]
    public void MoversGoBackAndForthWithinTheirRangesAndTheSawTurns()
    {
        // LoadScene with one Frame only builds the scene, so the starts below are the built
        // positions, before any Update.
        SceneManager.LoadScene("Scene1");
        Engine.Frame();
        var movers = new (string name, bool vertical, float low, float high, float step)[]
        {
            ("Platform", false, -0.5f, 0.5f, 0.02f), ("Saw", true, -0.25f, 0.5f, 0.04f),
            ("Acid", false, -0.02f, 0.02f, 0.005f), ("Acid2", false, -0.05f, 0.05f, 0.008f),
        };
        float Along((string name, bool vertical, float, float, float) mover) => mover.vertical ? At(mover.name).y : At(mover.name).x;
        var starts = movers.Select(Along).ToArray();
        var least = starts.ToArray();
        var most = starts.ToArray();
        for (int frame = 0; frame < 120; frame++)
        {
            float angle = Find("Saw").transform.eulerAngles.z;
            Engine.Frame();
            // 3 degrees a frame; % 360 covers the wrap, as eulerAngles gives values from 0 up to
            // 360.
            Assert.Equal((angle + 3) % 360, Find("Saw").transform.eulerAngles.z, 1);
            for (int i = 0; i < movers.Length; i++)
            {
                least[i] = Math.Min(least[i], Along(movers[i]));
                most[i] = Math.Max(most[i], Along(movers[i]));
            }
        }
        for (int i = 0; i < movers.Length; i++)
        {
            // Each extreme may miss its bound by one step, plus 0.001 on the outer side for float
            // drift: for the Platform the least offset must lie between -0.521 and -0.48.
            Assert.InRange(least[i] - starts[i], movers[i].low - movers[i].step - 0.001f, movers[i].low + movers[i].step);
            Assert.InRange(most[i] - starts[i], movers[i].high - movers[i].step, movers[i].high + movers[i].step + 0.001f);
        }
    }

    [Fact]
    public void ArrowGoesBackToItsStartOnDeath()
    {
        Load("Scene1");
        var start = At("Arrow");
        Find("Arrow").transform.position = new Vector3(0, 9);
        Touch("Arrow", "Acid");
        Assert.Equal(start, At("Arrow"));
    }

    [Fact]
    public void SwitchShowsTheNextBackgroundOnEachTouch()
    {
        Load("Scene1");
        // Single fails when no background or more than one is active.
        string Shown() => new[] { "BG1", "BG2", "BG3" }.Single(name => Find(name).activeSelf);
        Assert.Equal("BG1", Shown());
        foreach (var next in new[] { "BG2", "BG3" })
        {
            Touch("Player", "Switch");
            Engine.Frame();
            Assert.Equal(next, Shown());
        }
        Touch("Player", "Switch");
        Frames(2);
        Assert.Equal("BG1", Shown());
    }

    [Fact]
    public void OneStoneBlockCopyAppearsWhenTheLevelStarts()
    {
        Load("Scene1");
        Frames(5);
        // Assert.Single also fails when a second copy appears, so one clone from the Spawner's
        // Dontdestroy is expected in all.
        Assert.Single(Engine.Objects, o => o.name == "StoneBlock(Clone)");
    }
}
