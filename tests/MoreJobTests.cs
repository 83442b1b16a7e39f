/*
 * Drives the game's touch, scene-loading and prop scripts through the test engine and checks what
 * each leaves behind: props toggled by taps, camera panning and clamping, door-triggered loads,
 * parent-page pictures, a long-press data reset, gift boxes, and several single-component
 * behaviours. Most tests build a play scene with Room and wait out Settle so touches are accepted.
 * They then add props with Prop and feed input through the base class's Tap and Touch helpers,
 * each of which steps the engine itself. Game statics that outlive a test are reset in the
 * constructor, and most tests end by asserting that the engine logged no errors.
 */
using System;
using System.IO;
using HighlightingSystem;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;

public class MoreJobTests : Scene
{
    /// <summary>MaskScript keeps touches off for the first second of a scene, and uncovers it by about 1.6 s.</summary>
    const float Settle = 2;

    public MoreJobTests()
    {
        // xUnit makes a new instance for each test, but static fields keep their values across
        // tests. The Scene base constructor resets only the engine, the resources and the
        // FileStartCreate settings, so these game statics are put back to a known state here.
        CameraControl.ST = SceneType.MainScene;
        ImaCon.isRefesh = false;
        wawaji.ques.Clear();
        // Set to an empty string so that the "1ui" checked after Escape in the main scene must
        // come from the key press and not from an earlier test.
        Global.GetInstance().LoadName = "";
    }

    /// <summary>A play scene as TouchManage needs it: "Main Camera" with CameraControl, TouchManage and MaskScript; a
    /// 100-unit ground "HouseInfo" with its looping music; PrefabsManage for the scene type; the saved-data folders.</summary>
    void Room(SceneType st = SceneType.MainScene)
    {
        // These folders sit under the per-test Data directory that Scene exports as GAME_DATA, so
        // they exist before any script in the room writes its files.
        Directory.CreateDirectory(Path.Combine(Data, "item_json"));
        Directory.CreateDirectory(Path.Combine(Data, "PrefabsData"));
        Engine.Build(() =>
        {
            var cam = MainCamera(new Vector3(0, 0, -60)).gameObject;
            cam.AddComponent<CameraControl>();
            // ~0 sets all 32 bits, so no layer is left out of the touch mask.
            cam.AddComponent<TouchManage>().mask = ~0;
            var m = cam.AddComponent<MaskScript>();
            (m.m_material, m.The_mask, m.rollSpeed) = (new Material(), new GameObject("mask"), 0.04f);
            var ground = new GameObject("HouseInfo") { tag = "Ground" };
            ground.transform.position = new Vector3(0, 0, 10);
            // The ground sits at z = 10 behind the props, and its 100 × 20 box spans x from −50 to
            // 50 and y from −10 to 10. The right edge at x = 50 is what the pan clamp in the swipe
            // test is measured from.
            ground.AddComponent<BoxCollider>().size = new Vector3(100, 20, 1);
            // This looping clip on the ground is the music that the tapped radio is expected to
            // stop and start.
            var music = ground.AddComponent<AudioSource>();
            (music.clip, music.loop) = (AudioClip.Create("bgm", 60), true);
            ground.AddComponent<HouseInfo>();
            // The scene type passed to Room reaches PrefabsManage here, so a Home or waijing room
            // differs from the main one only in this field.
            new GameObject("PrefabsManage").AddComponent<PrefabsManage>().ST = st;
        });
    }

    /// <summary>A tagged unit box at x on the z = 0 plane, with the script T.</summary>
    static T Prop<T>(string tag, float x, Action<T> set) where T : Component => Make<T>(tag, c =>
    {
        c.tag = tag;
        c.transform.position = new Vector3(x, 0, 0);
        // AddComponent<BoxCollider> with no size gives the default 1 × 1 × 1 box, so props at x =
        // −6, −2 and 2 stay apart and never overlap.
        c.gameObject.AddComponent<BoxCollider>();
        set(c);
    });

    [Fact]
    public void TappedPropsToggleTheLightAndTheMusicAndCycleTheSprites()
    {
        Room();
        Engine.Run(Settle);
        var lamp = Prop<AmtLight>("Animation", -6, a =>
        {
            a.back_time = 0.5f;
            // The light_con's light is the lamp's own SpriteRenderer, which is the renderer whose
            // alpha the test reads back.
            a.gameObject.AddComponent<light_con>().the_light = a.gameObject.AddComponent<SpriteRenderer>();
        });
        var radio = Prop<AmtMusic>("Animation", -2, a => { a.back_time = 0.5f; a.gameObject.AddComponent<Animator>(); });
        Sprite s0 = new Sprite(), s1 = new Sprite();
        var poster = Prop<AmtChangeSprite>("Animation", 2, a => { a.sprites = new[] { s0, s1 }; a.gameObject.AddComponent<SpriteRenderer>(); });
        var light = lamp.GetComponent<SpriteRenderer>();
        var bgm = GameObject.Find("HouseInfo").GetComponent<AudioSource>();
        // Each Tap spans three frames: finger down, finger up, then no touch. The one second after
        // the three taps lets anything the props run on a timer finish before the assertions.
        void TapAll() { foreach (Component c in new Component[] { lamp, radio, poster }) Tap(c.transform.position); Engine.Run(1); }

        TapAll();
        // The first round turns things off: the light's alpha drops to 0 or below, the room music
        // stops, and the poster shows the first sprite.
        Assert.True(light.color.a <= 0);
        Assert.False(bgm.isPlaying);
        Assert.Same(s0, poster.GetComponent<SpriteRenderer>().sprite);
        TapAll();
        // The second round turns them back: alpha above 0.99, music playing, second sprite.
        Assert.True(light.color.a > 0.99f);
        Assert.True(bgm.isPlaying);
        Assert.Same(s1, poster.GetComponent<SpriteRenderer>().sprite);
        // A third tap on the poster alone, checked with no extra time run, wraps the two-sprite
        // cycle back to s0.
        Tap(poster.transform.position);
        Assert.Same(s0, poster.GetComponent<SpriteRenderer>().sprite);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ASwipeOnTheGroundPansTheCameraWithinItsClampsAndCoastsAfterRelease()
    {
        Room();
        Engine.Run(Settle);
        var cam = Camera.main.transform;
        // The touch point is 3 units below the camera, well inside the ground box's y range of −10
        // to 10, so the swipe lands on the ground.
        Vector3 p = cam.position + Vector3.down * 3;
        float start = cam.position.x;
        Touch(p, TouchPhase.Began);
        // Three Moved frames with an x delta of −100 pixels each, a leftward finger motion, must
        // pan the camera right by more than 4 units.
        for (int i = 0; i < 3; i++) Touch(p, TouchPhase.Moved, new Vector2(-100, 0));
        // This is read before Ended, so released holds the dragged position alone and the next
        // assertion measures only the coasting during the 3 s after release.
        float released = cam.position.x;
        Touch(p, TouchPhase.Ended);
        Engine.Run(3);
        Assert.True(released > start + 4, $"{start} -> {released}");
        Assert.True(cam.position.x > released + 4, $"{released} -> {cam.position.x}");

        p = cam.position + Vector3.down * 3;
        Touch(p, TouchPhase.Began);
        // A −10000 pixel delta in one frame would carry the camera far past the ground, so it must
        // stop at its right clamp.
        Touch(p, TouchPhase.Moved, new Vector2(-10000, 0));
        Touch(p, TouchPhase.Ended);
        Engine.Run(1);
        // The clamp is expected at 50 − 9.6 = 40.4, which is 9.6 units inside the ground's right
        // edge at x = 50, checked to three decimal places.
        Assert.Equal(50 - 9.6f, cam.position.x, 3);

        // The same physical swipe pans the camera as far on any screen density.
        float Pan(float dpi, float pixels)
        {
            UnityEngine.Screen.dpi = dpi;
            float x = cam.position.x;
            Vector3 q = cam.position + Vector3.down * 3;
            Touch(q, TouchPhase.Began);
            Touch(q, TouchPhase.Moved, new Vector2(pixels, 0));
            // moved is taken before Ended so that coasting is left out of the comparison. The
            // Run(3) afterwards lets any coasting end before the next call reads its starting x.
            float moved = cam.position.x - x;
            Touch(q, TouchPhase.Ended);
            Engine.Run(3);
            return moved;
        }
        // Arguments are evaluated left to right, so the 326 dpi pan runs first. 100 px at 326 dpi
        // and 50 px at 163 dpi are both about 0.307 inch. Positive deltas move the camera left,
        // away from the right clamp where the previous step left it, so neither pan is cut short.
        // The finally block puts dpi back to 160 even when the assertion throws.
        try { Assert.Equal(Pan(326, 100), Pan(163, 50), 3); }
        finally { UnityEngine.Screen.dpi = 160; }
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ATappedDoorMasksTheScreenAndLoadsItsHouseWithTheCameraByThatDoor()
    {
        // Registering MainScene as a plain Room gives the door's load a real scene to build. The
        // current room is Home, which is the door's DoorST, and HouseName names the scene to load.
        SceneManager.Scenes["MainScene"] = () => Room();
        Room(SceneType.Home);
        Engine.Run(Settle);
        var door = Prop<DoorCon>("Door", 3, d => (d.HouseName, d.DoorST) = ("MainScene", SceneType.Home));
        var mask = Camera.main.GetComponent<MaskScript>().The_mask;
        Assert.False(mask.activeSelf);

        Tap(door.transform.position);
        // One frame after the tap, the mask must already be showing.
        Engine.Step();
        Assert.True(mask.activeSelf);
        // The load is expected between 0.6 and 0.8 s after that: nothing is loaded at 0.6 s, and
        // MainScene is loaded by 0.8 s.
        Engine.Run(0.6f);
        Assert.Empty(SceneManager.Loaded);
        Engine.Run(0.2f);
        Assert.Equal(new[] { "MainScene" }, SceneManager.Loaded);
        // The camera is checked one frame after the load and must stand at x = −20.
        Engine.Step();
        Assert.Equal(-20, Camera.main.transform.position.x);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void OnlyTheRightPictureOpensTheParentsNextPage()
    {
        // num is static and picks which picture counts as right. With 1 here, the picture whose
        // nums is 1 opens the next page and the one with 0 does not.
        ParentChoose.num = 1;
        GameObject page = null, next = null;
        // next starts inactive, so only a click that opens it can make it active.
        Engine.Build(() => { page = new GameObject("page"); next = Ui("next", false); });
        ParentClick Picture(int n) => Make<ParentClick>("picture", p =>
        {
            (p.nums, p.parents, p.nextParents, p.clips) = (n, page, next, new[] { AudioClip.Create("yes", 1), AudioClip.Create("no", 1) });
            (p.MyAni, p.AuSou) = (p.gameObject.AddComponent<Animator>(), p.gameObject.AddComponent<AudioSource>());
        });
        ParentClick wrong = Picture(0), right = Picture(1);

        wrong.click();
        Engine.Run(1);
        Assert.True(page.activeSelf);
        Assert.False(next.activeSelf);
        // The wrong picture fires its animator's isTri trigger, and after a full second both pages
        // are unchanged.
        Assert.Equal(new[] { "isTri" }, wrong.MyAni.Triggers);
        right.click();
        // The right picture swaps the pages within 0.4 s.
        Engine.Run(0.4f);
        Assert.False(page.activeSelf);
        Assert.True(next.activeSelf);
    }

    [Fact]
    public void AThreeSecondPressOnTheParentsPanelResetsTheSavedData()
    {
        string saved = Path.Combine(Data, "item_json", "item_ball.json");
        Directory.CreateDirectory(Path.GetDirectoryName(saved));
        // This saved item file is the data the reset is expected to delete.
        File.WriteAllText(saved, "{}");
        // refresh sits on a "Main Camera" object so that GameObject.Find can reach it later. Only
        // TA2 carries text, so finding "bed?" in DataPrefabsHome.json shows that TA2 became the
        // home list.
        Make<refresh>("Main Camera", r => (r.TA1, r.TA2, r.TA3, r.TA4) = (new TextAsset(""), new TextAsset("bed?"), new TextAsset(""), new TextAsset("")));
        var ui = Make<LoadUI>("LoadUI", l =>
        {
            (l.objs, l.parent, l.child, l.ScrollCon) = (new GameObject("lock"), new GameObject("left"), new GameObject("right"), new GameObject("scroll"));
            l.parent.AddComponent<RectTransform>();
            l.child.AddComponent<RectTransform>();
            l.ScrollCon.AddComponent<UnityEngine.UI.ScrollRect>();
        });

        ui.OnPointerDown(new PointerEventData());
        ui.OnPressSet(); // what the long-press event calls in the scene
        // At 2.9 s the file still exists and by 4.6 s it is gone, so the reset completes between
        // the two.
        Engine.Run(2.9f);
        Assert.True(File.Exists(saved));
        Engine.Run(1.7f);
        Assert.False(File.Exists(saved));
        Assert.Equal("bed?", Read("PrefabsData/DataPrefabsHome.json"));
        Assert.False(ui.gameObject.activeSelf);
        // Calling refresh_ a second time must leave the same home list.
        GameObject.Find("Main Camera").GetComponent<refresh>().refresh_();
        Assert.Equal("bed?", Read("PrefabsData/DataPrefabsHome.json"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AGiftBoxTappedThreeTimesOpensAGiftThatTakesItsPlaceInTheWaijingList()
    {
        Room(SceneType.waijing);
        Engine.Run(Settle);
        var list = GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().StoreStringWaijing;
        // The list is seeded by hand with the box's name so the test can see the gift's name take
        // its place.
        list.Add("liwuhe");
        GameObject gift = null;
        var box = Prop<Itemliwuhe_03>("Item", 0, b =>
        {
            b.name = "liwuhe";
            gift = new GameObject("liwu_car");
            gift.transform.SetParent(b.transform);
            gift.AddComponent<Itemliwu_03>();
            // The gift starts as an inactive child of the box and must become active only once the
            // box opens.
            gift.SetActive(false);
            (b.islianji, b.WaitTime, b.smoke, b.pos, b.ChildObj) = (true, 0.5f, new GameObject("smoke"), b.gameObject, new[] { gift });
            b.psPar = new GameObject("sparks").transform;
        });
        Engine.Step();

        Tap(box.transform.position);
        Tap(box.transform.position);
        // Two taps and a second of waiting still leave the gift hidden, so this box needs a third
        // tap.
        Engine.Run(1);
        Assert.False(gift.activeSelf);
        Tap(box.transform.position);
        Engine.Run(0.6f);
        // The third tap opens the box within 0.6 s. The list entry "liwuhe" is replaced by the
        // gift's name, not joined by it.
        Assert.True(gift.activeSelf);
        Assert.Equal(new[] { "liwu_car" }, list);
        Engine.Run(1);
        // Unity's overloaded == makes a destroyed object compare equal to null, which is how these
        // tests check that something was destroyed.
        Assert.True(box == null);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AGiftBoxOpensOnceAndGivesOnlyAGiftNotYetInTheScene()
    {
        Room(SceneType.waijing);
        Engine.Run(Settle);
        var list = GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>().StoreStringWaijing;
        // Each box takes its name from x and gets its gifts as inactive children made by Ui, each
        // carrying Itemliwu_02.
        Itemliwuhe_02 Box(float x, params string[] gifts) => Prop<Itemliwuhe_02>("Item", x, b =>
        {
            b.name = "liwuhe" + x;
            b.ChildObj = Array.ConvertAll(gifts, n => Ui(n, false, b.transform));
            foreach (var g in b.ChildObj) g.AddComponent<Itemliwu_02>();
            (b.WaitTime, b.smoke, b.pos, b.psPar) = (0.5f, new GameObject("smoke"), b.gameObject, new GameObject("sparks").transform);
        });
        var first = Box(-2, "liwu_car", "liwu_doll");
        Engine.Step();

        Tap(first.transform.position);
        // Two taps open this kind of box.
        Tap(first.transform.position);
        Engine.Run(2);
        Assert.True(first == null);
        string given = Assert.Single(list);
        // GameObject.Find returns only active objects. Finding the given name, and exactly one of
        // the two names, shows that one gift alone was activated and that it is the one written to
        // the list.
        Assert.NotNull(GameObject.Find(given));
        Assert.Single(Array.FindAll(new[] { "liwu_car", "liwu_doll" }, n => GameObject.Find(n) != null));

        // The second box offers only the gift that is already in the scene.
        var second = Box(2, given);
        Engine.Step();
        // Running the tap on a worker thread with a ten-second Wait turns a box that never
        // finishes opening into a failed assertion rather than a hung test run.
        Assert.True(System.Threading.Tasks.Task.Run(() => { Tap(second.transform.position); Engine.Run(2); }).Wait(10000), "the box never finished opening");
        Assert.True(second == null);
        // The list keeps only the earlier gift, so the second box added nothing.
        Assert.Equal(new[] { given }, list);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ADrinkSentBackGrowsToItsFullSizeUnderAScaledShelf()
    {
        Room();
        Engine.Run(Settle);
        var shelf = new GameObject("binggui").transform;
        // A scale of 2 on the shelf doubles every child's world size.
        shelf.localScale = new Vector3(2, 2, 2);
        var drink = Make<ItemColo>("cola", d => d.transform.SetParent(shelf));
        Engine.Step();
        drink.transform.localScale = Vector3.zero;
        drink.Reborn();
        Engine.Run(1);
        Assert.Equal(Vector3.one, drink.transform.lossyScale);
        // Full size is judged in world space. A lossyScale of 1 under a parent scaled by 2 needs a
        // localScale of 1 / 2 = 0.5 on each axis.
        Assert.Equal(new Vector3(0.5f, 0.5f, 0.5f), drink.transform.localScale);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TheDestroyingTriggerTakesARootObjectButNotAPropUnderDaoju()
    {
        // Destory is a trigger box at the origin. leaf is a root object and guitar sits under an
        // object named daoju, and both overlap the trigger.
        Make<Destory>("Destory", d => d.gameObject.AddComponent<BoxCollider>().isTrigger = true);
        var leaf = Make<BoxCollider>("leaf");
        var guitar = Make<BoxCollider>("guitar", c => c.transform.SetParent(new GameObject("daoju").transform));
        Engine.Step();
        Engine.Step();
        Assert.True(leaf == null);
        Assert.False(guitar == null);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TheSpinningDogRunsOnToItsEndAndStartsAgainAtItsBirthPlace()
    {
        // The dog is born at x = −3 turned 180° about y, and its end_place is 3.
        var born = new GameObject("born").transform;
        (born.position, born.rotation) = (new Vector3(-3, 0, 0), Quaternion.Euler(0, 180, 0));
        var dog = Make<dog_con>("dog", d =>
        {
            (d.speed, d.r_speed, d.end_place, d.born_place) = (0.1f, 5, 3, born);
            (d.transform.position, d.transform.rotation) = (born.position, born.rotation);
        });
        float farthest = float.MinValue;
        int restarts = 0;
        for (int i = 0; i < 100; i++)
        {
            float x = dog.transform.position.x;
            Engine.Step();
            farthest = Mathf.Max(farthest, dog.transform.position.x);
            // A drop of more than 1 unit in a single frame counts as a jump back to the birth
            // place.
            if (dog.transform.position.x < x - 1) restarts++;
        }
        // Over 100 frames the dog must pass x = 2.5 and restart exactly once.
        Assert.True(farthest > 2.5f, $"farthest {farthest}");
        Assert.Equal(1, restarts);
    }

    [Fact]
    public void TheClawMachineKeepsAtMostNineteenBears()
    {
        var machine = Make<wawaji>("wawaji", w => (w.ins_pos, w.bear_doll) = (w.transform, new GameObject("bear")));
        // ins_pos is the machine's own transform, so after 25 inserts, with a frame after each,
        // the child count is the number of bears kept.
        for (int i = 0; i < 25; i++) { machine.ins_doll(); Engine.Step(); }
        Assert.Equal(19, machine.transform.childCount);
    }

    [Fact]
    public void FlashingStartsAfterItsDelayAndConstantHighlightingAtOnce()
    {
        var flashing = Make<FlashingController>("star", f => f.flashingDelay = 1);
        var constant = Make<ConstantHighlighting>("tree");
        Engine.Step();
        // One frame is enough for constant highlighting, while flashing must wait for its
        // flashingDelay of 1 s.
        Assert.True(constant.GetComponent<Highlighter>().constant);
        Assert.False(flashing.GetComponent<Highlighter>().flashing);
        Engine.Run(1);
        Assert.True(flashing.GetComponent<Highlighter>().flashing);
    }

    [Fact]
    public void EscapeInTheMainSceneGoesToLoadingForTheMenu()
    {
        Make<MainQuitCon>("MainQuitCon");
        Engine.Step();
        Input.PressKey(KeyCode.Escape);
        Engine.Step();
        // One frame after the key press, Loading must be loaded with "1ui" recorded as the name to
        // load.
        Assert.Equal(new[] { "Loading" }, SceneManager.Loaded);
        Assert.Equal("1ui", Global.GetInstance().LoadName);
    }

    [Fact]
    public void EscapeOpensTheQuitBoxAndASecondEscapeClosesIt()
    {
        OpenScroll.MainScroll = false;
        GameObject box = null, touch = null;
        Make<QuitBtCon>("Strip", q =>
        {
            (box, touch) = (new GameObject("Quit"), new GameObject("UITouch"));
            (q.QuitBt, q.Quit, q.UITouch) = (box, box, touch);
            (q.obs, q.zhezhao1, q.zhezhao2, q.parentObj, q.parents) = (Ui("obs", false), Ui("zhezhao1", false), Ui("zhezhao2", false), Ui("parentObj", false), Ui("parents", false));
            (box.AddComponent<QuitScri>().Quit, box.GetComponent<QuitScri>().UITouch) = (box, touch);
            // The quit box starts hidden, and QuitBt and Quit are the same object here.
            box.SetActive(false);
        });
        Engine.Step();
        Input.PressKey(KeyCode.Escape);
        Engine.Step();
        Assert.True(box.activeSelf);
        // The first Escape shows the box and hides UITouch, and the second Escape reverses both.
        Assert.False(touch.activeSelf);
        Input.PressKey(KeyCode.Escape);
        Engine.Step();
        Assert.False(box.activeSelf);
        Assert.True(touch.activeSelf);
    }

    [Fact]
    public void ATapPutsOutTheFountainAndTheNextTapAfterItsParticlesHaveDiedStartsIt()
    {
        Room();
        Engine.Run(Settle);
        var fountain = Prop<AmtParticle>("Animation", 0, a =>
        {
            // The fountain's water is a child ParticleSystem, and its looping sound is already
            // playing before the first tap.
            new GameObject("water").AddComponent<ParticleSystem>().transform.SetParent(a.transform);
            var sound = a.gameObject.AddComponent<AudioSource>();
            (sound.clip, sound.loop) = (AudioClip.Create("water", 2), true);
            sound.Play();
        });
        var water = fountain.GetComponentInChildren<ParticleSystem>();
        Engine.Step();

        Tap(fountain.transform.position);
        // The tap silences the sound at once, without any extra frames being run.
        Assert.False(fountain.AudioS.isPlaying);
        // Five seconds let the remaining particles die out before the second tap.
        Engine.Run(5);
        Assert.True(water.isStopped);
        Tap(fountain.transform.position);
        // A tap after the water has stopped starts both the water and the sound again.
        Assert.True(water.isPlaying);
        Assert.True(fountain.AudioS.isPlaying);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void YesInTheQuitBoxQuits()
    {
        var box = Make<QuitScri>("QuitScri", q => (q.Quit, q.UITouch) = (new GameObject("Quit"), new GameObject("UITouch")));
        box.YesClick();
        // The Scene constructor clears QuitCalled, so true here must come from YesClick within 0.3
        // s.
        Engine.Run(0.3f);
        Assert.True(Application.QuitCalled);
    }
}
