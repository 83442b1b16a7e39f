/*
 * Runs whole game scenes through the test engine: the login intro and its start button, the
 * first-run language and mode pickers, PrefabsManage's spawning and list files, food dropped onto
 * mouths, bins, doors and other food, and the character's taps and drops. House writes a scene's
 * list file, registers a builder for scene "House" and loads it. Food registers prefabs that the
 * scene can spawn by name, and Drag feeds a thirteen-frame swipe. Results are read from
 * SceneManager.Loaded, animator triggers, played clips and the files under the per-test Data
 * folder, often after loading another scene so that the lists are written out.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SceneJobTests : Scene
{
    // ---- Login ----

    static void LoginStatics()
    {
        (loginSet.WaitTime, loginSet.isFrist, bucon.isFrist2, ChangeCamera.closePanel) = (7, false, false, false);
        (SelectPanel.isFirst, SelectmoshiPanel.isSecondary) = (true, false);
    }

    [Fact]
    public void StartButtonAppearsAfterTheIntroAndWithTheMarkerLoadsMainScene()
    {
        LoginStatics();
        // Three empty slots for the login step to fill, which the final assertion expects to read
        // A, none, C.
        testhttp.jihuoArr = new jihuo[3];
        // Starts as null so that the final check sees MainScene set by the start button's click.
        Global.GetInstance().LoadName = null;
        File.WriteAllText(Path.Combine(Data, "AR_Login.json"), "MTA?MTC?\n");
        GameObject button = null;
        var intro = Make<loginSet>("loginSet", l =>
        {
            (l.obv, l.pan, l.Hello) = (Ui("menu", false), Ui("intro"), Ui("Hello"));
            l.an = l.gameObject.AddComponent<Animator>();
            button = Ui("start");
            var b = button.AddComponent<bucon>();
            // The button's Animator, Image and Button start disabled, and the click at 7.1 s must
            // load nothing.
            button.AddComponent<Animator>().enabled = false;
            button.AddComponent<Image>().enabled = false;
            var bt = button.AddComponent<Button>();
            bt.enabled = false;
            bt.onClick.AddListener(b.click);
        });
        var click = button.GetComponent<Button>();

        // With the WaitTime of 7 set in LoginStatics, the menu shows and the intro hides by 7.1 s,
        // but the button is not yet ready.
        Engine.Run(7.1f);
        Assert.True(intro.obv.activeSelf);
        Assert.False(intro.pan.activeSelf);
        click.OnPointerClick(null);
        Engine.Run(1);
        Assert.Empty(SceneManager.Loaded);

        // By about 10.2 s the button's Image is on, and a click loads Loading within 0.6 s with
        // MainScene as the name to load.
        Engine.Run(2.1f);
        Assert.True(button.GetComponent<Image>().enabled);
        click.OnPointerClick(null);
        Engine.Run(0.6f);
        Assert.Equal(new[] { "Loading" }, SceneManager.Loaded);
        Assert.Equal("MainScene", Global.GetInstance().LoadName);
        Assert.Equal(new[] { jihuo.A, jihuo.none, jihuo.C }, testhttp.jihuoArr);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void LanguageAndModePickersSetTheLanguagesShowOnceAndAreStoredWhenLoginEnds()
    {
        LoginStatics();
        // Starts false so that the mode click can be seen setting it to true.
        FileStartCreate.bGoEductaion = false;
        GameObject lang = null, mode = null;
        // The builder runs on every load of Login, so the second load below makes new objects and
        // lang and mode are reassigned to them.
        SceneManager.Scenes["Login"] = () =>
        {
            var touch = new GameObject("UITouch");
            touch.AddComponent<UITouchManage>();
            lang = Ui("SelectLanguage", false);
            mode = Ui("SelectModel", false);
            var strip = new GameObject("Strip").AddComponent<StripButton>();
            (strip.selectlanguagePanel, strip.selectmoshiPanel, strip.touchGame) = (lang, mode, touch);
            strip.qb = strip.gameObject.AddComponent<QuitBtCon>();
            var sp = new GameObject("SelectPanel").AddComponent<SelectPanel>();
            (sp.Select, sp.an, sp.touchGame) = (lang, sp.gameObject.AddComponent<Animator>(), touch);
            var mp = new GameObject("SelectmoshiPanel").AddComponent<SelectmoshiPanel>();
            (mp.Select, mp.an, mp.touchGame) = (mode, mp.gameObject.AddComponent<Animator>(), touch);
            var icon = new GameObject("icon").AddComponent<Image>();
            foreach (var n in new[] { "en", "es" })
            {
                // There is one Select per language child, and its isEnglish and isSpinsh flags
                // choose which language a click sets.
                var s = Ui(n, true, lang.transform).AddComponent<Select>();
                s.gameObject.AddComponent<Image>();
                (s.yuyan, s.sb, s.isEnglish, s.isSpinsh) = (icon, strip, n == "en", n == "es");
            }
            foreach (var n in new[] { "play", "teachEnglish" })
            {
                // play sets neither flag, while teachEnglish sets both isjiaoyu and isEnglish.
                var s = Ui(n, true, mode.transform).AddComponent<Selectmoshi>();
                s.gameObject.AddComponent<Image>();
                (s.moshi, s.sb, s.isjiaoyu, s.isEnglish) = (icon, strip, n != "play", n != "play");
            }
            var cc = new GameObject("Main Camera").AddComponent<ChangeCamera>();
            (cc.Panel, cc.Ass) = (Ui("Panel"), cc.gameObject.AddComponent<AudioSource>());
        };
        SceneManager.LoadScene("Login");
        // The language panel must stay hidden at 9.9 s and show by 10.1 s, with UITouchManage
        // disabled while it is up.
        Engine.Run(9.9f);
        Assert.False(lang.activeSelf);
        Engine.Run(0.2f);
        Assert.True(lang.activeSelf);
        Assert.False(GameObject.Find("UITouch").GetComponent<UITouchManage>().enabled);

        // Choosing Spanish sets the language and hides its panel, and the mode panel shows one
        // frame later.
        lang.transform.Find("es").GetComponent<Select>().clickBt();
        Assert.Equal(Language.Spanish, FileStartCreate.language);
        Assert.False(lang.activeSelf);
        Engine.Step();
        Assert.True(mode.activeSelf);
        mode.transform.Find("teachEnglish").GetComponent<Selectmoshi>().clickBt();
        Assert.True(FileStartCreate.bGoEductaion);
        Assert.Equal(LanguageGoEductaion.bEnglish, FileStartCreate.languageGoEductaion);
        Assert.False(mode.activeSelf);

        // Loading Login again ends the first visit, after which StoreData.json holds the picks.
        SceneManager.LoadScene("Login");
        Engine.Step();
        Assert.Equal("true?2?0", Read("StoreData.json"));
        // On the second visit the language panel does not show, even after 11 s.
        Engine.Run(11);
        Assert.False(lang.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    // ---- A play scene ----

    /// <summary>The least of a play scene that PrefabsManage, TouchManage, Item and Player need (the camera with
    /// TouchManage, CameraControl and MaskScript; HouseInfo, whose box clamps y to ±4; ShootAudio; the character
    /// data; ground on layer 9 far behind), registered as scene "House" with the scene's list and loaded.</summary>
    void House(SceneType st, string list, System.Action more = null)
    {
        foreach (var dir in new[] { "PrefabsData", "item_json", "character_json" }) Directory.CreateDirectory(Path.Combine(Data, dir));
        // Enum ToString builds the file name, for example DataPrefabsToyShop.json for
        // SceneType.ToyShop. The list holds names, each followed by "?".
        File.WriteAllText(Path.Combine(Data, "PrefabsData", "DataPrefabs" + st + ".json"), list);
        SceneManager.Scenes["House"] = () =>
        {
            var cam = MainCamera(new Vector3(0, 0, -60)).gameObject;
            cam.AddComponent<CameraControl>();
            // The mask ~(1 << 2) has every bit set except bit 2, so it leaves out layer 2, the
            // layer HouseInfo is placed on.
            var tm = cam.AddComponent<TouchManage>();
            (tm.mask, tm.前置位置) = (~(1 << 2), -40);
            var m = cam.AddComponent<MaskScript>();
            (m.m_material, m.The_mask) = (new Material(), new GameObject("mask"));
            var house = new GameObject("HouseInfo") { layer = 2 };
            // The 40 × 8 box at the origin spans x from −20 to 20 and y from −4 to 4.
            house.AddComponent<BoxCollider>().size = new Vector3(40, 8, 1);
            house.AddComponent<AudioSource>();
            house.AddComponent<HouseInfo>();
            new GameObject("PrefabsManage").AddComponent<PrefabsManage>().ST = st;
            new GameObject("ShootAudio").AddComponent<AudioSource>();
            // The ground lies at z = 60 behind everything else, and its 100 × 100 box covers the
            // whole view.
            Put(new GameObject("ground") { tag = "Ground", layer = 9 }, new Vector3(0, 0, 60), new Vector3(100, 100, 1));
            var info = Ui("Character", true, new GameObject("Datas").transform).AddComponent<InfoGet>();
            (info.isCharacter, info.texts) = (true, Resources.Load<TextAsset>("Datas/Character"));
            // The test's own objects are built inside the same builder, so they are made again
            // each time House loads.
            more?.Invoke();
        };
        SceneManager.LoadScene("House");
        Engine.Run(1.1f);
    }

    static GameObject Put(GameObject g, Vector3 at, Vector3? size = null)
    {
        g.transform.position = at;
        // size ?? Vector3.one gives a unit box when no size is passed.
        g.AddComponent<BoxCollider>().size = size ?? Vector3.one;
        return g;
    }

    /// <summary>A food prefab of a house, registered under its name.</summary>
    static GameObject Food(string name, Vector3 at, SceneType house, int layer = 14)
    {
        var g = Put(new GameObject(name) { tag = "Item", layer = layer }, at);
        g.AddComponent<StorePrefabs>().ST = house;
        // RebornHouse is the house the food belongs to, which can differ from the scene it sits
        // in, as in the bin test.
        g.AddComponent<Item>().RebornHouse = house;
        return Resources.Register(name, g);
    }

    static void Drag(Vector3 from, Vector3 to)
    {
        Touch(from, TouchPhase.Began);
        // Ten Moved frames at k/10 along the line. From (−3, −2) to (3, 0.5), the first is at
        // (−2.4, −1.75) and the tenth is at the target. With Began, Ended and the empty frame, the
        // drag spans 13 frames.
        for (int k = 1; k <= 10; k++) Touch(Vector3.Lerp(from, to, k / 10f), TouchPhase.Moved);
        Touch(to, TouchPhase.Ended);
        Input.SetTouches();
        Engine.Step();
    }

    [Fact]
    public void PrefabsManageSpawnsTheListMovesNamesRespawnsAndWritesTheListsBack()
    {
        House(SceneType.ToyShop, "car?ball?", () => { Food("car", Vector3.zero, SceneType.ToyShop); Food("ball", Vector3.one, SceneType.ToyShop); });
        var car = GameObject.Find("car");
        Assert.NotNull(GameObject.Find("ball"));
        var pm = GameObject.Find("PrefabsManage").GetComponent<PrefabsManage>();

        // The car is moved from ToyShop's list to waijing's and then destroyed, leaving only ball
        // in ToyShop's list.
        car.GetComponent<StorePrefabs>().ObjMove(SceneType.ToyShop, SceneType.waijing);
        Object.Destroy(car);
        pm.FindNameToIns("car");
        // doll has no registered prefab, and asking for it must still log no error.
        pm.FindNameToIns("doll");
        // The car must be respawned between 1.9 and 2.1 s after the request, as exactly one Item
        // named car.
        Engine.Run(1.9f);
        Assert.Null(GameObject.Find("car"));
        Engine.Run(0.2f);
        Assert.Single(Object.FindObjectsOfType<Item>(), i => i.name == "car");

        SceneManager.LoadScene("Next");
        Engine.Step();
        // After the next scene loads, ToyShop's file keeps ball? and DataPrefabsWaijing.json holds
        // car?.
        Assert.Equal("ball?", Read("PrefabsData/DataPrefabsToyShop.json"));
        Assert.Equal("car?", Read("PrefabsData/DataPrefabsWaijing.json"));
        Assert.Empty(Engine.Errors);
    }

    // ---- Drag and drop ----

    [Fact]
    public void FoodDroppedOnAMouthIsEatenAndRebornInItsHouse()
    {
        mouth_con mouth = null;
        House(SceneType.Home, "cake?", () =>
        {
            Food("cake", new Vector3(-3, -2, 0), SceneType.Home);
            mouth = Put(new GameObject("mouth") { tag = "Mouth", layer = 11 }, new Vector3(3, 1, 0)).AddComponent<mouth_con>();
            (mouth.clips, mouth.obs) = (new[] { AudioClip.Create("eat", 1), AudioClip.Create("drink", 1) }, new GameObject("crumbs"));
            mouth.gameObject.AddComponent<AudioSource>();
        });
        Engine.Run(0.5f);
        Drag(new Vector3(-3, -2), new Vector3(3, 0.5f));
        // The mouth plays eat, the first of its two clips, and takes the cake as a child.
        Assert.Equal("eat", mouth.audiosource.Played.Single().name);
        Assert.Equal(mouth.transform, GameObject.Find("cake").transform.parent);
        // The cake is gone within 3 s and is reborn at its starting x of −3 two seconds later.
        Engine.Run(3);
        Assert.Null(GameObject.Find("cake"));
        Engine.Run(2);
        Assert.Equal(-3, GameObject.Find("cake").transform.position.x, 3);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void FoodThrownInTheBinGoesBackToItsOwnHousesList()
    {
        garbage_con bin = null;
        House(SceneType.School, "cup?", () =>
        {
            // The cup belongs to Home although the scene is School.
            Food("cup", new Vector3(-3, -2, 0), SceneType.Home);
            bin = Put(new GameObject("bin") { tag = "Garbage", layer = 18 }, new Vector3(3, -1, 0), new Vector3(1, 2, 1)).AddComponent<garbage_con>();
            (bin.ani, bin.As) = (bin.gameObject.AddComponent<Animator>(), bin.gameObject.AddComponent<AudioSource>());
        });
        Drag(new Vector3(-3, -2), new Vector3(3, -1));
        Engine.Run(2);
        // The bin fires turn once and plays one sound. After the next load, School's list is empty
        // and the cup is back in Home's list.
        Assert.Equal(new[] { "turn" }, bin.ani.Triggers);
        Assert.Single(bin.As.Played);
        Assert.Null(GameObject.Find("cup"));
        SceneManager.LoadScene("Next");
        Engine.Step();
        Assert.Equal("", Read("PrefabsData/DataPrefabsSchool.json"));
        Assert.Equal("cup?", Read("PrefabsData/DataPrefabsHome.json"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void FoodDroppedOnADoorMovesToTheOtherScenesList()
    {
        House(SceneType.Home, "ball?", () =>
        {
            Food("ball", new Vector3(-3, -2, 0), SceneType.Home);
            var door = Put(new GameObject("door") { tag = "Door", layer = 16 }, new Vector3(3, 0, 0), new Vector3(2, 3, 1)).AddComponent<DoorCon>();
            (door.HouseName, door.DoorST, door.OutST) = ("MainScene", SceneType.Home, SceneType.MainScene);
        });
        Engine.Run(2);
        Drag(new Vector3(-3, -2), new Vector3(3, 0));
        Engine.Run(0.9f);
        // Dropping the ball on the door loads MainScene within 0.9 s and moves ball? from Home's
        // list to MainScene's.
        Assert.Equal(new[] { "House", "MainScene" }, SceneManager.Loaded);
        Assert.Equal("", Read("PrefabsData/DataPrefabsHome.json"));
        Assert.Equal("ball?", Read("PrefabsData/DataPrefabsMainScene.json"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ADroppedFoodsPlaceIsSavedWhenTheSceneEndsAndRestored()
    {
        House(SceneType.Home, "ball?", () => Food("ball", new Vector3(-3, -2, 0), SceneType.Home));
        Drag(new Vector3(-3, -2), new Vector3(2, -1.5f));
        Engine.Run(1);
        // The drop at (2, −1.5) leaves the ball at (2, −1, −5).
        Assert.Equal(new Vector3(2, -1, -5), GameObject.Find("ball").transform.position);
        // Reloading House ends the scene, which saves the ball's place to item_ball.json, and the
        // new scene puts the ball back at the same point.
        SceneManager.LoadScene("House");
        Engine.Run(1.5f);
        Assert.Contains("\"x\":2", Read("item_json/item_ball.json"));
        Assert.Equal(new Vector3(2, -1, -5), GameObject.Find("ball").transform.position);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TwoStackableFoodsDroppedOnEachOtherInTheSuperMarketMakeAMixFood()
    {
        House(SceneType.SuperMarket, "bread?ham?", () =>
        {
            var data = Ui("ItemSuperMarket", true, GameObject.Find("Datas").transform).AddComponent<InfoGet>();
            (data.isItem, data.ST) = (true, SceneType.SuperMarket);
            // There are fifty-six entries. For example, i = 0 gives {"名字":"bread","叠加":true} and i
            // = 5 gives {"名字":"x5","叠加":false}, so only bread and ham have 叠加 set to true.
            data.texts = new TextAsset("[" + string.Join(",\n", Enumerable.Range(0, 56).Select(i =>
                $"{{\"名字\":\"{(i == 0 ? "bread" : i == 1 ? "ham" : "x" + i)}\",\"叠加\":{(i < 2 ? "true" : "false")}}}")) + "]");
            foreach (var (name, x) in new[] { ("bread", -3), ("ham", 3) })
            {
                // These foods use layer 12 instead of Food's default 14, which the MixFood prefab
                // keeps.
                var food = Food(name, new Vector3(x, -2, 0), SceneType.SuperMarket, 12);
                food.AddComponent<ObjectGetInfo>().names = name;
                food.AddComponent<SpriteRenderer>();
            }
            var mix = Resources.Register("MixFood", Put(new GameObject("MixFood") { tag = "MixFood", layer = 14 }, Vector3.zero));
            mix.AddComponent<MixfoodList>();
            mix.AddComponent<Item>();
            Resources.Register("smoke", new GameObject("smoke"));
        });
        Engine.Run(0.5f);
        Drag(new Vector3(-3, -2), new Vector3(3, -2.5f));
        Engine.Step();
        var stack = GameObject.Find("bread").transform.parent;
        Assert.StartsWith("MixFood", stack.name);
        // The mix lists bread then ham, and both become children of an object whose name starts
        // with MixFood.
        Assert.Equal(new[] { "bread", "ham" }, stack.GetComponent<MixfoodList>().FoodObject.Select(f => f.name));
        Assert.Equal(stack, GameObject.Find("ham").transform.parent);
        Assert.Empty(Engine.Errors);
    }

    // ---- The character ----

    /// <summary>A character (Zhubiguai) standing at (-3, -2), with the voice clips of its three entries and the speech bubble.</summary>
    static Player Character()
    {
        // Voice clips are registered under the language folder, and the tap test expects 角色01 and
        // 角色02 for the first two taps.
        foreach (var n in new[] { "角色01", "角色02", "角色03" }) Resources.Register("Chinese/" + n, AudioClip.Create(n, 0.5f));
        Bubble("Chinese");
        var g = Put(new GameObject("ARZhubiguai") { tag = "Player", layer = 9 }, new Vector3(-3, -2, -10));
        Ui("shadow", true, g.transform);
        // add_force is disabled so its per-frame code does not run during the test.
        g.AddComponent<add_force>().enabled = false;
        g.AddComponent<CharactObjectGet>().IDs = "ARZhubiguai";
        g.AddComponent<CharDiag>();
        g.AddComponent<StorePrefabs>().ST = SceneType.Home;
        var p = g.AddComponent<Player>();
        p.ani = g.AddComponent<Animator>();
        return p;
    }

    [Fact]
    public void ATapOnTheCharacterPlaysTou1ThenTou2WithTheirVoices()
    {
        Player p = null;
        House(SceneType.Home, "", () => p = Character());
        Tap(new Vector3(-3, -2));
        // The second tap comes 1.1 s after the first and must give tou1 then tou2, each with its
        // voice.
        Engine.Run(1.1f);
        Tap(new Vector3(-3, -2));
        Assert.Equal(new[] { "tou1", "tou2" }, p.ani.Triggers);
        Assert.Equal(new[] { "角色01", "角色02" }, GameObject.Find("ShootAudio").GetComponent<AudioSource>().Played.Select(c => c.name));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TheCharacterDroppedOnGroundOrAPlaceLandsThereAndIsRestoredThere()
    {
        Player p = null;
        Transform place = null;
        House(SceneType.Home, "", () =>
        {
            p = Character();
            place = Put(new GameObject("chair") { tag = "place", layer = 15 }, new Vector3(-4, 2, 0), new Vector3(2, 1, 1)).transform;
        });
        Drag(new Vector3(-3, -2), new Vector3(2, 1));
        Engine.Step();
        // Dropped on open ground at (2, 1), the character lands at z = 5, with fly off and no
        // triggers fired.
        Assert.Equal(new Vector3(2, 1, 5), p.transform.position);
        Assert.False(p.ani.GetBool("fly"));
        Assert.Empty(p.ani.Triggers);

        // Dropped on the chair, whose box spans y from 1.5 to 2.5, the character becomes its child
        // at y = 1.75 and z = 0.
        Drag(new Vector3(2, 1), new Vector3(-4, 2));
        Engine.Run(0.5f);
        Assert.Equal(place, p.transform.parent);
        Assert.Equal(new Vector3(-4, 1.75f, 0), p.transform.position);

        // Reloading saves y = 1.75 to the character's file and restores it with z = 5 × 1.75 =
        // 8.75. That is the same five-to-one ratio of z to y as the ground landing at (2, 1, 5).
        SceneManager.LoadScene("House");
        Engine.Run(1);
        Assert.Contains("\"y\":1.75", Read("character_json/item_ARZhubiguai.json"));
        Assert.Equal(new Vector3(-4, 1.75f, 5 * 1.75f), GameObject.Find("ARZhubiguai").transform.position);
        Assert.Empty(Engine.Errors);
    }
}
