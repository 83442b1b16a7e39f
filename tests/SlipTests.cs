/*
 * Regression tests that each build only the objects one script needs, step frames and check one
 * behaviour: the play timer and quit, a tap after a long press, a language picture, saved scene
 * lists and monster positions, a spoken item, the guide, and item positions read back from
 * item_json. Files are written under Data beforehand to play the part of earlier runs.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The jobs whose slips were mended.</summary>
public class SlipTests : Scene
{
    /// <summary>A folder under persistentDataPath, made as the first run makes it.</summary>
    string Folder(string name) => Directory.CreateDirectory(Path.Combine(Data, name)).FullName;

    [Fact]
    public void PlayTimeCountsDownFromTheChosenTimeAndQuitsAtTheEnd()
    {
        (PublicStaticTime.startNumber, PublicStaticTime.imageNumber, PublicStaticTime.lastTime) = (0, 0, 0);
        Text clock = null, left = null;
        TimeStart1 start = null;
        Engine.Build(() =>
        {
            var go = new GameObject("TimeStart");
            go.AddComponent<Image>();
            go.AddComponent<Button>();
            var timer = go.AddComponent<Timer>();
            (timer.time, timer.image) = (clock = new GameObject("time").AddComponent<Text>(), new GameObject("clock"));
            start = go.AddComponent<TimeStart1>();
            var end = new GameObject("TimeOut").AddComponent<TimeOut>();
            (end.PreGameObject, end.text) = (new GameObject("pre"), left = new GameObject("left").AddComponent<Text>());
        });
        Engine.Step();
        start.TimeButton1();
        start.StartOrStopTime();
        Engine.Run(0.5f);
        // Half a second after starting, both texts read 14:59, so the chosen time counts down from
        // 15:00.
        Assert.Equal("14:59", clock.text);
        Assert.Equal("14:59", left.text);
        Engine.Run(897, 1);
        // The app must not quit before close to the end, and must quit within the next two seconds
        // of frames.
        Assert.False(Application.QuitCalled);
        Engine.Run(2);
        Assert.True(Application.QuitCalled);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AQuickTapAfterALongPressOnNothingStillActs()
    {
        MainCamera(new Vector3(0, 0, -10));
        Make<TouchManage>("TouchManage");
        var padlock = Make<BoxCollider>("lock", c =>
        {
            (c.gameObject.tag, c.gameObject.layer) = ("lock", 22);
            c.gameObject.AddComponent<Animator>();
            c.gameObject.AddComponent<lock_h1>();
        });
        // A touch that begins, stays still for 15 frames and ends on empty space, followed by a
        // quick tap on the padlock at the origin; the tap must still fire exactly one "turn"
        // trigger.
        var nothing = new Vector3(3, 0, 0);
        Touch(nothing, TouchPhase.Began);
        for (int i = 0; i < 15; i++) Touch(nothing, TouchPhase.Stationary);
        Touch(nothing, TouchPhase.Ended);
        Tap(Vector3.zero);
        Assert.Equal(new[] { "turn" }, padlock.GetComponent<Animator>().Triggers);
    }

    [Fact]
    public void EnglishConShowsTheSpanishPictureOnPChild()
    {
        FileStartCreate.language = Language.Spanish;
        var spr = Enumerable.Range(0, 11).Select(_ => new Sprite()).ToArray();
        var picture = Make<Image>("picture");
        // With Spanish chosen, the picture is expected to take spr[2] on the first frame; eleven
        // sprites are given.
        Make<EnglishCon>("EnglishCon", e => (e.spr, e.PChild) = (spr, picture.gameObject));
        Engine.Step();
        Assert.Same(spr[2], picture.overrideSprite);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ASceneEmptiedOfItsObjectsStaysEmptyAfterItIsWrittenAndReadBack()
    {
        // The saved Home list holds one entry, "ball?".
        File.WriteAllText(Path.Combine(Folder("PrefabsData"), "DataPrefabsHome.json"), "ball?");
        // A ball resource carrying StorePrefabs is registered under the name the list uses.
        Resources.Register("ball", new GameObject("ball")).AddComponent<StorePrefabs>();
        SceneManager.Scenes["Home"] = () => new GameObject("PrefabsManage").AddComponent<PrefabsManage>().ST = SceneType.Home;
        SceneManager.LoadScene("Home");
        Engine.Run(0.1f);
        // Moving the ball from Home to MainScene must keep it out of Home when Home is reloaded
        // and put its entry into the MainScene list.
        GameObject.Find("ball").GetComponent<StorePrefabs>().ObjMove(SceneType.Home, SceneType.MainScene);
        SceneManager.LoadScene("Home");
        Engine.Run(0.1f);
        Assert.Null(GameObject.Find("ball"));
        Assert.Equal("ball?", Read("PrefabsData/DataPrefabsMainScene.json"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ACreatureMovedOutOfItsSceneIsNotReadBackThere()
    {
        // Home's saved list holds a single dog entry.
        File.WriteAllText(Path.Combine(Folder("PrefabsData"), "DataPrefabsHome.json"), "dog?");
        var monsters = Make<MonsterDataPrefabs>("MonsterDataPrefabs");
        Engine.Step();
        monsters.ObjMove(SceneType.Home, SceneType.School, "dog");
        // The manager is destroyed and built again, so the move must outlive the instance that
        // made it.
        UnityEngine.Object.Destroy(monsters.gameObject);
        Engine.Step();
        monsters = Make<MonsterDataPrefabs>("MonsterDataPrefabs");
        Engine.Step();
        Assert.Equal(SceneType.School, monsters.FindMonster("dog"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AnItemPutBackInAnEmptiedSlotIsSpoken()
    {
        MainCamera(new Vector3(0, 0, -10));
        var voice = Make<AudioSource>("ShootAudio");
        // The clip is registered under Chinese/apple for the word's sound-file name, apple.
        Resources.Register("Chinese/apple", AudioClip.Create("apple", 1));
        var word = Make<CharDiag>("word", d =>
        {
            var info = d.gameObject.AddComponent<StaticObjGet>(); // its word as the data lists would give it
            (info.enabled, info.StaticLoadInfo) = (false, new StaticObjectInfo { 发音文件 = "apple" });
        });
        // The slot's Place_con points at the word whose CharDiag does the speaking.
        var slot = Make<BoxCollider>("slot", c => c.gameObject.AddComponent<Place_con>().child = word.gameObject);
        var apple = new GameObject("apple").transform;
        // The apple goes into the slot, out of it and back in, two seconds each; two plays means
        // the return to the emptied slot is spoken too.
        foreach (var parent in new[] { slot.transform, null, slot.transform })
        {
            apple.SetParent(parent);
            Engine.Run(2);
        }
        Assert.Equal(2, voice.Played.Count);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TheGuideShowsOnAFirstEducationVisitAfterAPlayVisit()
    {
        Folder("_pic");
        GameObject guide = null;
        SceneManager.Scenes["Home"] = () =>
        {
            guide = new GameObject("guide");
            guide.AddComponent<Animator>();
            guide.AddComponent<Spine.Unity.SkeletonAnimator>();
            guide.SetActive(false);
            var y = new GameObject("Yindao").AddComponent<Yindao>();
            (y.yindao, y.SceneName, y.As) = (new[] { guide }, "Home", y.gameObject.AddComponent<AudioSource>());
        };
        // Home is loaded first with bGoEductaion false, where the guide must stay hidden, then
        // with it true, where it must show.
        FileStartCreate.bGoEductaion = false;
        SceneManager.LoadScene("Home");
        Engine.Run(0.2f);
        Assert.False(guide.activeSelf);
        FileStartCreate.bGoEductaion = true;
        SceneManager.LoadScene("Home");
        Engine.Run(0.2f);
        Assert.True(guide.activeSelf);
    }

    [Theory]
    [InlineData(typeof(Item))]
    [InlineData(typeof(Itemtuoba))]
    public void AnItemWhoseCarrierIsGoneRestoresAtItsSavedPosition(Type type)
    {
        Folder("item_json");
        // The saved position has bChange set and a carrier named boy that the scene does not
        // contain.
        new ItemPos { position = new Vector3(2, 3, 0), bChange = true, ParName = "boy" }.SaveInfo("apple");
        MainCamera(Vector3.zero).gameObject.AddComponent<CameraControl>();
        Make<PrefabsManage>("PrefabsManage");
        Make<BoxCollider>("HouseInfo", c => c.gameObject.AddComponent<HouseInfo>());
        GameObject apple = null;
        Engine.Build(() => (apple = new GameObject("apple")).AddComponent(type));
        Engine.Step();
        // The item must still come back at (2,3), with z placed at -50, for both Item and
        // Itemtuoba.
        Assert.Equal(new Vector3(2, 3, -50), apple.transform.position);
        Assert.Empty(Engine.Errors);
    }
}
