/*
 * Xunit tests that play the menu and Level 1 through Levels.Build and the engine classes, with no
 * rendering or physics. Each test starts by loading its scene, which destroys every object and
 * rebuilds the level, so no test has to undo an earlier one. The tests drive the game with
 * Host.Press, Levels.Click, collision messages sent by hand and Host.Step. They assert on what the
 * scripts change: region colours, joint state, velocities, particle counts, positions and the
 * active scene.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static, so these tests share one class and run one at a time.
public class GameTests
{
    /// <summary>
    /// A static constructor runs once, so Build is subscribed once; a second subscription would
    /// build every scene twice.
    /// </summary>
    static GameTests() => SceneManager.sceneLoaded += Levels.Build;

    static void Load(string level)
    {
        // LoadScene destroys all objects and calls Build at once; the step then gives Awake, Start
        // and a first Update to the new scripts.
        SceneManager.LoadScene(level);
        Host.Step(0.1f);
    }

    static GameObject Find(string name) => GameObject.Find(name);
    static HingeJoint2D Hinge => Find("Arm").GetComponent<HingeJoint2D>();
    static Color RegionColor(string region) => Find(region).GetComponent<SpriteRenderer>().color;
    /// <summary>
    /// No physics is involved: each script on thing gets OnCollisionEnter2D, with other as the
    /// colliding object.
    /// </summary>
    static void Touch(string thing, string other) => Find(thing).SendMessage("OnCollisionEnter2D", new Collision2D(Find(other)));

    [Fact]
    public void LeftClickFlashesRedAndDrivesTheLimbForHalfASecond()
    {
        Load("Level 1");
        var own = RegionColor("Arm Brain");
        // With the camera at (0, 0, -10), this ray starts at (30, 30, -10), far from every region
        // box near y = 10, so nothing may change.
        Input.mousePosition = new Vector3(30, 30, 0);
        Host.Press("Fire1");
        Host.Step(0.1f);
        Assert.Equal(own, RegionColor("Arm Brain"));
        Assert.False(Hinge.useMotor);

        Levels.Click("Fire1", Find("Arm Brain"));
        var audio = Find("Arm Brain").GetComponent<AudioSource>();
        Assert.True(audio.isPlaying);
        Assert.Contains(audio.clip.name, new[] { "Squish 1", "Squish 2", "Squish 3", "Squish 4" });
        Assert.Equal(Color.red, RegionColor("Arm Brain"));
        Assert.Equal(100, Hinge.motor.motorSpeed);
        Assert.True(Hinge.useMotor);

        // The 0.6 s passes the half second of driving, after which the colour and the motor are
        // expected back at rest.
        Host.Step(0.6f);
        Assert.Equal(own, RegionColor("Arm Brain"));
        Assert.False(Hinge.useMotor);
    }

    [Fact]
    public void RightClickFlashesGreenAndDrivesTheLimbBackward()
    {
        Load("Level 1");
        Levels.Click("Fire1", Find("Arm Brain"));
        Host.Step(0.6f);
        Levels.Click("Fire2", Find("Arm Brain"));
        Assert.Equal(Color.green, RegionColor("Arm Brain"));
        Assert.Equal(-100, Hinge.motor.motorSpeed);
        Assert.True(Hinge.useMotor);
    }

    [Fact]
    public void ClickOnTheTorsoRegionPushesAlongTheTorsosOwnUp()
    {
        Load("Level 1");
        var body = Find("Torso").GetComponent<Rigidbody2D>();
        // At rotation 90, AddRelativeForce turns the up vector (0, 1) into (-1, 0), so x changes
        // by -20 and y stays near 0; the precision of 3 absorbs the float cosine of 90 degrees,
        // which is not exactly 0.
        body.rotation = 90;
        Levels.Click("Fire1", Find("Torso Brain"));
        Assert.Equal(-20, body.velocity.x, 3);
        Assert.Equal(0, body.velocity.y, 3);

        Levels.Click("Fire1", Find("Torso2 Brain"));
        Assert.Equal(Color.red, RegionColor("Torso2 Brain"));
    }

    [Fact]
    public void LeftClickOnTheFartRegionMakesACopyThatLastsOneSecond()
    {
        Load("Level 1");
        // A right click makes no copy; copies carry "(Clone)" after the prefab's name, and the
        // inactive prefabs themselves are never found.
        Levels.Click("Fire2", Find("Torso Brain"));
        Assert.Null(Find("Fart(Clone)") ?? Find("Fart2(Clone)"));

        Levels.Click("Fire1", Find("Torso Brain"));
        // The copy's scripts get Awake and Start on this step; the 1.1 s step then passes the one
        // second the copy is meant to last.
        Host.Step(0.1f);
        Assert.NotNull(Find("Fart(Clone)") ?? Find("Fart2(Clone)"));
        Host.Step(1.1f);
        Assert.Null(Find("Fart(Clone)") ?? Find("Fart2(Clone)"));
    }

    [Fact]
    public void TheHazardTearsOffALimbAndShutsItsRegion()
    {
        Load("Level 1");
        Touch("Saw", "Goal");
        Assert.True(Find("Saw").GetComponent<AudioSource>().isPlaying);
        Touch("Saw", "Arm");
        Assert.Equal(Color.black, RegionColor("Arm Brain"));
        Assert.False(Hinge.enabled);
        // A particle count only grows, so 30 here and 60 for Torso2 below are the totals emitted
        // since the load.
        Assert.Equal(30, Find("Arm").GetComponent<ParticleSystem>().particleCount);
        Assert.True(Find("Saw").GetComponent<AudioSource>().isPlaying);

        Levels.Click("Fire1", Find("Arm Brain"));
        Assert.Equal(Color.black, RegionColor("Arm Brain"));
        Assert.False(Hinge.useMotor);
    }

    [Fact]
    public void TheHazardBleedsTheTorsoAndLosingTheHeadEndsTheGame()
    {
        Load("Level 1");
        var torso2 = Find("Torso2");
        Touch("Saw", "Torso2");
        Assert.Equal(60, torso2.GetComponent<ParticleSystem>().particleCount);
        Assert.False(torso2.GetComponent<SpringJoint2D>().enabled);
        Assert.False(torso2.GetComponent<RelativeJoint2D>().enabled);
        // Losing Torso2's joints keeps the level running, while losing the head loads "GameOver",
        // a scene for which Build creates nothing.
        Assert.Equal("Level 1", SceneManager.GetActiveScene().name);

        Touch("Saw", "Head");
        Assert.Equal("GameOver", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void TouchingTheGoalLoadsTheNextScene()
    {
        Load("Level 1");
        Touch("Goal", "Torso");
        Assert.Equal("Level Selection", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void MenuButtonsLoadTheLevelOrQuit()
    {
        int quits = 0;
        Application.quitting += () => quits++;
        Load("Level Selection");
        Find("Quit Button").GetComponent<Button>().onClick.Invoke();
        Assert.Equal(1, quits);
        Assert.Equal("Level Selection", SceneManager.GetActiveScene().name);

        Find("Level 1 Button").GetComponent<Button>().onClick.Invoke();
        Assert.Equal("Level 1", SceneManager.GetActiveScene().name);
        Assert.NotNull(Find("Torso"));
    }

    [Fact]
    public void SpaceRestartsTheLevelAndEscapeBacksOutThenQuits()
    {
        int quits = 0;
        Application.quitting += () => quits++;
        Load("Level 1");
        Touch("Saw", "Arm");
        Host.Step(1);
        Host.Press("space");
        Host.Step(0.1f);
        // The hinge is on again because the restart made a new arm; timeSinceLevelLoad reads 0
        // because the reload inside Update reset it after the step had added its 0.1.
        Assert.True(Hinge.enabled);
        Assert.Equal(0, Time.timeSinceLevelLoad);

        Host.Step(0.1f);
        Host.Press("escape");
        Host.Step(0.1f);
        Assert.Equal("Level Selection", SceneManager.GetActiveScene().name);
        // The first escape only leaves Level 1; the second, handled by the menu's Restart, quits.
        Assert.Equal(0, quits);
        Host.Step(0.1f);
        Host.Press("escape");
        Host.Step(0.1f);
        Assert.Equal(1, quits);
    }

    [Fact]
    public void TheGuillotineFlipsItsGravityEveryThreeSeconds()
    {
        Load("Level 1");
        var body = Find("Guillotine").GetComponent<Rigidbody2D>();
        // Load left 0.1 s on the level clock, so this step reaches 3.0 s and the next 3.2 s,
        // bracketing the first flip; the 3.1 s step then reaches 6.3 s, past the second flip at 6
        // s.
        Host.Step(2.9f);
        Assert.Equal(1, body.gravityScale);
        Host.Step(0.2f);
        Assert.Equal(-1, body.gravityScale);
        Host.Step(3.1f);
        Assert.Equal(1, body.gravityScale);
    }

    [Fact]
    public void TheTrampolineDipsLaunchesTheBodyAndComesBack()
    {
        Load("Level 1");
        var start = Find("Trampoline").transform.position;
        Touch("Trampoline", "Torso");
        Assert.Equal(start.y - 3, Find("Trampoline").transform.position.y);
        Assert.True(Find("Torso").GetComponent<Rigidbody2D>().velocity.y > 0);
        Host.Step(0.4f);
        Assert.Equal(start, Find("Trampoline").transform.position);
    }

    [Fact]
    public void CameraAndBackgroundFollowTheTorso()
    {
        Load("Level 1");
        Find("Torso").transform.position = new Vector3(3, 4, 0);
        Host.Step(0.1f);
        Assert.Equal(new Vector3(3, 4, -10), Find("Main Camera").transform.position);
        Assert.Equal(new Vector3(3, 4, 0), Find("Background").transform.position);
    }

    [Fact]
    public void TheSunMovesToTheTorso()
    {
        Load("Level 1");
        float start = Vector3.Distance(Find("Sun").transform.position, Find("Torso").transform.position);
        Host.Step(1);
        float left = Vector3.Distance(Find("Sun").transform.position, Find("Torso").transform.position);
        // After 1 s the sun must be at least 0.1 closer and still at least 0.1 away; after 15 s
        // more it must sit exactly on the torso.
        Assert.InRange(left, 0.1f, start - 0.1f);
        Host.Step(15);
        Assert.Equal(Find("Torso").transform.position, Find("Sun").transform.position);
    }

    [Fact]
    public void HitByRayAndTestWriteTheirLines()
    {
        var log = new StringWriter();
        // Redirecting Console.Out catches the lines the two methods write; removing "\r" makes the
        // check independent of the platform's line ending.
        Console.SetOut(log);
        var thing = new GameObject("Thing");
        thing.AddComponent<HitByRay>().hitByRay();
        thing.AddComponent<Test>().test();
        Assert.Equal("I was hit by a Ray\ntest succesfull\n", log.ToString().Replace("\r", ""));
    }
}
