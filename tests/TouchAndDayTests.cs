/*
 * Two groups of touch tests share one static day state. The Login tests build a scene with
 * UITouchManage and two tagged characters and check which one reacts to a touch; the sun tests
 * build a sky with TouchManage, AmtSun, day_con and two light_con lamps, then tap the sun to
 * switch between day and night. The constructor and Dispose both set day_con.isSun to day so the
 * tests can run in any order, and BuildSky sets it again for its own starting phase.
 */
using System;
using Spine.Unity;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Taps on the Login scene's characters (UITouchManage).
/// The day/night switch, tapped through TouchManage → AmtSun.ani_play → day_con.day_change,
/// which turns the lamps with light_con.light_change(bTurnOn: ...).
/// </summary>
public class TouchAndDayTests : Scene, IDisposable
{
    // day_con.isSun is static: each test starts from day and leaves day behind.
    public TouchAndDayTests() { day_con.isSun = true; }

    /// <summary>
    /// Declared new and listed with IDisposable again, so this is the Dispose xUnit calls; it
    /// restores day and then runs the base cleanup.
    /// </summary>
    public new void Dispose()
    {
        day_con.isSun = true;
        base.Dispose();
    }

    // ---------------- the Login scene ----------------

    static readonly Vector3 BoyAt = new Vector3(-3, 0, 0), DragonAt = new Vector3(3, 0, 0), Nothing = new Vector3(0, 3, 0);
    /// <summary>
    /// Clips 1.5 s long, so a voice is still playing right after the touch.
    /// </summary>
    readonly AudioClip boyClip = AudioClip.Create("boy", 1.5f), dragonClip = AudioClip.Create("dragon", 1.5f);
    Animator boy;
    SkeletonAnimation dragon;

    /// <summary>
    /// playOnAwake is off so the voice is only heard when a script plays it, and Played lists only
    /// the touch-driven plays.
    /// </summary>
    static AudioSource Voice(GameObject go, AudioClip clip)
    {
        var a = go.AddComponent<AudioSource>();
        a.playOnAwake = false;
        a.clip = clip;
        return a;
    }

    /// <summary>Loads "Login" as FileStartCreate does: a main camera, UITouchManage, a character
    /// tagged "Respawn" (Animator) and one tagged "Finish" (Spine), each with a box collider and a voice.</summary>
    void LoadLogin()
    {
        // Registered as Login's builder; LoadScene runs it, so boy and dragon are only set after
        // the load.
        SceneManager.Scenes["Login"] = () =>
        {
            var cam = new GameObject("Main Camera") { tag = "MainCamera" };
            // An orthographic camera at z = -10, so touches at world x,y points land on the
            // colliders placed there.
            cam.transform.position = new Vector3(0, 0, -10);
            var c = cam.AddComponent<Camera>();
            c.orthographic = true;

            new GameObject("UITouchManage").AddComponent<UITouchManage>();

            var b = new GameObject("boy") { tag = "Respawn" };
            b.transform.position = BoyAt;
            b.AddComponent<BoxCollider>();
            boy = b.AddComponent<Animator>();
            Voice(b, boyClip);

            var d = new GameObject("dragon") { tag = "Finish" };
            d.transform.position = DragonAt;
            d.AddComponent<BoxCollider>();
            dragon = d.AddComponent<SkeletonAnimation>();
            Voice(d, dragonClip);

            // A collider with no tag the script knows: a tap on it does nothing either.
            var wall = new GameObject("wall");
            wall.transform.position = new Vector3(0, -3, 0);
            wall.AddComponent<BoxCollider>();
        };
        SceneManager.LoadScene("Login");
        // One step records the load; a second gives the scene a full frame before any touch.
        Engine.Step();
        Assert.Equal(new[] { "Login" }, SceneManager.Loaded);
        Engine.Step();
    }

    AudioSource BoyVoice => boy.GetComponent<AudioSource>();
    AudioSource DragonVoice => dragon.GetComponent<AudioSource>();

    [Fact]
    public void TouchOnRespawnSetsItsGoTriggerAndPlaysItsSound()
    {
        LoadLogin();

        Touch(BoyAt, TouchPhase.Began);

        // A Respawn touch sets only the go trigger and plays the boy's clip; the dragon stays
        // untouched.
        Assert.Equal(new[] { "go" }, boy.Triggers);
        Assert.Equal(new[] { boyClip }, BoyVoice.Played);
        Assert.True(BoyVoice.isPlaying);
        Assert.Empty(dragon.state.Animations);
        Assert.Empty(DragonVoice.Played);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TouchOnFinishStartsItsSpineRunOnce()
    {
        LoadLogin();

        Touch(DragonAt, TouchPhase.Began);

        // Finish starts the Spine "run" animation without looping and plays the dragon's clip.
        Assert.Equal("run", dragon.state.Animations[0]);
        Assert.False(dragon.state.Loops[0]);
        Assert.Equal(new[] { dragonClip }, DragonVoice.Played);
        Assert.Empty(boy.Triggers);
        Assert.Empty(BoyVoice.Played);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TouchOnNothingOrOnAnUntaggedColliderDoesNeither()
    {
        LoadLogin();

        Tap(Nothing);
        Tap(new Vector3(0, -3, 0));

        Assert.Empty(boy.Triggers);
        Assert.Empty(BoyVoice.Played);
        Assert.Empty(dragon.state.Animations);
        Assert.Empty(DragonVoice.Played);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AHeldFingerFiresOnceAndTheNextTapFiresAgain()
    {
        LoadLogin();

        // Holding the finger for a second of frames fires once; after it ends and the touches are
        // cleared, a new tap on the boy fires again and a tap on the dragon starts its run.
        Touch(BoyAt, TouchPhase.Began);
        Engine.Run(1);                       // held: the touch stays Stationary
        Assert.Equal(new[] { "go" }, boy.Triggers);

        Touch(BoyAt, TouchPhase.Ended);
        Input.SetTouches();
        Engine.Step();
        Tap(BoyAt);
        Tap(DragonAt);

        Assert.Equal(new[] { "go", "go" }, boy.Triggers);
        Assert.Equal(new[] { boyClip, boyClip }, BoyVoice.Played);
        Assert.Equal("run", dragon.state.Animations[0]);
        Assert.Empty(Engine.Errors);
    }

    // ---------------- the day/night switch ----------------

    static readonly Vector3 SunAt = new Vector3(2, 2, 0);
    /// <summary>
    /// The background colours the sun tests compare with == after each switch.
    /// </summary>
    static readonly Color Night = new Color(0.0078f, 0.478f, 0.764f), Day = new Color(1f, 1f, 1f);
    readonly AudioClip dayClip = AudioClip.Create("day", 2), nightClip = AudioClip.Create("night", 2), click = AudioClip.Create("click", 0.5f);
    day_con day;
    light_con[] lamps;
    SpriteRenderer[] lights;
    Animator sunAni, clock;
    AudioSource house, sunVoice;
    BoxCollider sunBox;

    /// <summary>The main scene's parts of the switch: a camera with TouchManage, the sun (tagged
    /// "Animation", AmtSun with SunObjs = the day_con object), HouseInfo's AudioSource, and two lamps
    /// (one with two lights) with an empty slot in day_con.deng between them.</summary>
    void BuildSky(bool night)
    {
        // isSun is set before building so the sky starts in the wanted phase; lit is the alpha of
        // the lamp lights and of zhezhao, 1 at night and 0 by day.
        day_con.isSun = !night;
        float lit = night ? 1 : 0;
        Engine.Build(() =>
        {
            var cam = MainCamera(new Vector3(0, 0, -10));
            cam.gameObject.AddComponent<TouchManage>().mask = 1; // the Default layer

            house = Voice(new GameObject("HouseInfo"), null);

            lights = new SpriteRenderer[3];
            for (int i = 0; i < 3; i++)
            {
                lights[i] = new GameObject("light" + i).AddComponent<SpriteRenderer>();
                lights[i].color = new Color(1, 1, 0.6f, lit);
            }
            var lamp1 = new GameObject("deng1").AddComponent<light_con>();
            lamp1.the_light = lights[0];
            lamp1.turn_on = night;
            var lamp2 = new GameObject("deng2").AddComponent<light_con>();
            (lamp2.the_light, lamp2.the_light2) = (lights[1], lights[2]);
            lamp2.turn_on = night;
            lamps = new[] { lamp1, lamp2 };

            sunAni = new GameObject("riyue").AddComponent<Animator>();
            clock = new GameObject("clock").AddComponent<Animator>();
            var bg = new GameObject("bg").AddComponent<SpriteRenderer>();
            bg.color = night ? Night : Day;
            var zhezhao = new GameObject("zhezhao").AddComponent<SpriteRenderer>();
            zhezhao.color = new Color(1, 1, 1, lit);

            day = new GameObject("day").AddComponent<day_con>();
            day.sun_ani = sunAni;
            day.clock_ani = clock;
            day.bg_renderer = bg;
            day.zhezhao_renderer = zhezhao;
            // No errors may be logged, so the null entry must be passed over when the lamps are
            // switched.
            day.deng = new[] { lamp1.gameObject, null, lamp2.gameObject };
            // The tap test expects ACs[0] to be played on switching to day and ACs[1] on switching
            // to night.
            day.ACs = new[] { dayClip, nightClip };

            var sun = new GameObject("sun") { tag = "Animation" };
            sun.transform.position = SunAt;
            sunBox = sun.AddComponent<BoxCollider>();
            sunVoice = Voice(sun, click);
            // SunObjs links the sun's AmtSun to the day_con object, which carries the tap on to
            // day_change.
            sun.AddComponent<AmtSun>().SunObjs = day.gameObject;
        });
        Engine.Step();
        // After one frame the sun Animator's sun flag must match the phase, and its state must be
        // the one the phase starts in.
        Assert.Equal(!night, sunAni.GetBool("sun"));
        Assert.Equal(night ? "riyue_night" : "ruyue_start", sunAni.State);
    }

    /// <summary>
    /// On means turn_on set and every light fully opaque (alpha &gt;= 1); off means every alpha
    /// &lt;= 0; the two lamps carry three lights.
    /// </summary>
    void AssertLamps(bool on)
    {
        foreach (var l in lamps) Assert.Equal(on, l.turn_on);
        foreach (var l in lights)
            if (on) Assert.True(l.color.a >= 1f, "lamp light alpha " + l.color.a + " should be lit");
            else Assert.True(l.color.a <= 0f, "lamp light alpha " + l.color.a + " should be dark");
    }

    /// <summary>
    /// The zhezhao alpha is compared to three decimal places, the background colour exactly.
    /// </summary>
    void AssertDay(bool isDay)
    {
        Assert.Equal(isDay, day_con.isSun);
        Assert.Equal(isDay, sunAni.GetBool("sun"));
        Assert.Equal(isDay ? 0f : 1f, day.zhezhao_renderer.color.a, 3);
        Assert.True(day.bg_renderer.color == (isDay ? Day : Night), "bg " + day.bg_renderer.color);
    }

    [Fact]
    public void TappingTheSunAtNightTurnsTheLampsOffThenOnAgainAndChangesTheSound()
    {
        BuildSky(night: true);
        AssertLamps(on: true);

        Tap(SunAt);                          // night → day
        // The switch to day plays dayClip on HouseInfo and the click on the sun, triggers the
        // clock and disables the sun's collider at once.
        Assert.Same(dayClip, house.clip);
        Assert.Equal(new[] { dayClip }, house.Played);
        Assert.True(house.isPlaying);
        Assert.Equal(new[] { click }, sunVoice.Played);
        Assert.Equal(new[] { "go" }, clock.Triggers);
        Assert.False(sunBox.enabled);
        // Two seconds of frames let the lamps fade out and the sky settle into day.
        Engine.Run(2);
        AssertLamps(on: false);
        AssertDay(true);

        Tap(SunAt);                          // within 3.2 s the sun's collider is off: no switch
        Assert.Equal(new[] { dayClip }, house.Played);
        AssertDay(true);

        Engine.Run(1.5f);                    // the collider comes back
        // Two seconds plus 1.5 s puts this 3.5 s after the first tap, past the 3.2 s the collider
        // stays off.
        Assert.True(sunBox.enabled);
        Tap(SunAt);                          // day → night
        Assert.Same(nightClip, house.clip);
        Assert.Equal(new[] { dayClip, nightClip }, house.Played);
        Assert.Equal(new[] { click, click }, sunVoice.Played);
        Assert.Equal(new[] { "go", "go" }, clock.Triggers);
        Engine.Run(2);
        // The switch to night lights the lamps again and leaves no logged errors.
        AssertLamps(on: true);
        AssertDay(false);
        Assert.Empty(Engine.Errors);
    }
}
