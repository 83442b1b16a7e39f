/*
 * Builds AR scenes out of plain GameObjects, tells a Vuforia target it is found or lost, presses
 * the back button in code and checks the town scene it lands in. ArScene fills target, and Town
 * registers a builder that fills thing and lockButton only when SceneManager later loads that
 * scene, so the asserts read objects made after the test began. The static activation entry that
 * one test sets is put back on disposal.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Vuforia;
using Xunit;

public class CaptureTests : Scene, IDisposable
{
    /// <summary>
    /// Set when ArScene runs; Found and Lost on it reach the TargetEventHandler added beside it.
    /// </summary>
    TrackableBehaviour target;
    /// <summary>
    /// Set only when a Town builder runs, so it holds the object of whichever town was loaded last.
    /// </summary>
    GameObject thing;
    Islock lockButton;

    /// <summary>
    /// The first test writes its house picture into the _pic folder made here.
    /// </summary>
    public CaptureTests()
    {
        Directory.CreateDirectory(Path.Combine(Data, "_pic"));
        Directory.CreateDirectory(Path.Combine(Data, "PrefabsData"));
    }

    /// <summary>
    /// The third test sets the first activation entry to jihuo.A, and the static array outlives the
    /// test, so it is reset here before Dispose runs.
    /// </summary>
    void IDisposable.Dispose() { testhttp.jihuoArr[0] = default; Dispose(); }

    /// <summary>An AR scene: "GameManage" with the scene's Scene_change and the back button, slot 1 with the
    /// figure and the capture, and the image target with the game's handler.</summary>
    void ArScene<T>(string targetName, string picture, SceneType st) where T : Scene_change
    {
        // The slot is named after the picture and sits at x 2; the ToonMagic copy in the first
        // test keeps that x, at (2, 128, 0).
        var slot = new GameObject(picture);
        slot.transform.position = new Vector3(2, 0, 0);
        new GameObject("figure").AddComponent<AR_show>().transform.SetParent(slot.transform, false);
        // The capture camera renders into a texture 360 wide and 480 high; the first test expects
        // 480 back as the width of the town material's texture.
        var region = new GameObject("Region_Capture").AddComponent<Camera>();
        region.targetTexture = new RenderTexture(360, 480, 24);
        var capture = slot.AddComponent<MyGetTexture_1>();
        (capture.Region_Capture, capture.myMat) = (region.gameObject, new Material());
        // ARChar holds slot0 and then the slot, so the slot is index 1, the same index given to
        // the back button's num below, and isGet has one flag for each entry.
        var sc = new GameObject("GameManage").AddComponent<T>();
        (sc.Housename, sc.ARChar, sc.isGet) = ("jia", new[] { new GameObject("slot0"), slot }, new bool[2]);
        // Registered under ToonMagic; the tests look for its copy as ToonMagic(Clone).
        sc.ToonMagic = Resources.Register("ToonMagic", new GameObject("ToonMagic"));
        // Starts hidden; the second test expects it shown when the house picture is missing.
        sc.UISet = Ui("UISet", false);
        var back = sc.gameObject.AddComponent<Load_Tex>();
        (back.st, back.num, back.MD) = (st, 1, sc.gameObject.AddComponent<MonsterDataPrefabs>());
        target = new GameObject(targetName).AddComponent<TrackableBehaviour>();
        target.TrackableName = targetName;
        target.gameObject.AddComponent<TargetEventHandler>();
    }

    /// <summary>The town scene the back button loads: the camera with ARMainData, the captured object and a lock button on its picture.</summary>
    void Town(string scene, string picture) => SceneManager.Scenes[scene] = () =>
    {
        // Runs only when this scene is loaded; the camera's (0, 0, -10) is where the third test
        // expects the captured object to end up.
        var cam = new GameObject("Main Camera") { tag = "MainCamera" };
        cam.transform.position = new Vector3(0, 0, -10);
        cam.AddComponent<Camera>().orthographic = true;
        var data = cam.AddComponent<ARMainData>();
        // Both smoke fields share one registered object, looked for afterwards as smoke(Clone).
        data.smokes = data.smoke3 = Resources.Register("smoke", new GameObject("smoke"));
        thing = new GameObject(picture);
        thing.transform.position = new Vector3(0, 3, 0);
        // Child 0 of the object, which the first test expects to be active after the return.
        new GameObject("picture").transform.SetParent(thing.transform, false);
        thing.AddComponent<should_show>().names = picture;
        var tex = thing.AddComponent<AssignTexture>();
        (tex.texname, tex.mat) = (picture, new Material());
        lockButton = new GameObject("lock").AddComponent<Islock>();
        (lockButton.houseName, lockButton.sp) = (picture, new[] { new Sprite(), new Sprite() });
        lockButton.gameObject.AddComponent<Image>();
    };

    [Fact]
    public void AFoundHomeTargetPopsItsFigureAndTheBackButtonShowsTheCaptureInTheHome()
    {
        // Named after Housename jia; with this file present the found target pops the figure,
        // while the second test, without it, gets UISet instead.
        File.WriteAllText(Path.Combine(Data, "_pic", "jia.png"), ""); // the house was captured before
        // Registered before the AR scene is built, so the back button has a Home to load.
        Town("Home", "xiyiji");
        Engine.Build(() => ArScene<HomeChange>("ar_xiyiji_01", "xiyiji", SceneType.Home));
        Engine.Step();
        Transform slot = GameObject.Find("xiyiji").transform, figure = slot.GetChild(0);

        // Four seconds after Found, the ToonMagic copy is expected under the slot and the figure
        // at full scale.
        target.Found();
        Engine.Run(4);
        Assert.Equal(slot, GameObject.Find("ToonMagic(Clone)").transform.parent);
        Assert.Equal(new Vector3(2, 128, 0), GameObject.Find("ToonMagic(Clone)").transform.position);
        Assert.Equal(Vector3.one, figure.localScale);

        target.Lost();
        Engine.Run(0.1f);
        Assert.True(LostScript.GetInstance().isLost);
        Assert.Equal(Vector3.zero, figure.localScale);

        // Only Home is expected to load, and the captured texture is expected on the town object's
        // material.
        GameObject.Find("GameManage").GetComponent<Load_Tex>().getBack();
        Engine.Run(0.5f);
        Assert.Equal(new[] { "Home" }, SceneManager.Loaded);
        Assert.Same(thing, Camera.main.GetComponent<ARMainData>().target);
        Assert.True(thing.activeSelf && GameObject.Find("smoke(Clone)") != null);
        Assert.Equal(new Vector3(0, 3, 0), thing.transform.position);
        Assert.True(thing.transform.GetChild(0).gameObject.activeSelf);
        Assert.Same(lockButton.sp[0], lockButton.GetComponent<Image>().sprite);
        Assert.Equal(480, thing.GetComponent<AssignTexture>().mat.mainTexture.width);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void WithoutTheHousePictureAFoundTargetAsksForItInstead()
    {
        Engine.Build(() => ArScene<HomeChange>("ar_xiyiji_01", "xiyiji", SceneType.Home));
        Engine.Step();
        target.Found();
        Engine.Step();
        Assert.True(GameObject.Find("UISet").activeSelf);
        Assert.Null(GameObject.Find("ToonMagic(Clone)"));
    }

    [Fact]
    public void ACreatureCapturedOnAVisitFromTheMainSceneComesBackThereAtTheScreenCentre()
    {
        (ARBack.isHouse, ARBack.HouseName) = (true, "Home"); // left by an earlier visit from the home
        // Cleared again in Dispose.
        testhttp.jihuoArr[0] = jihuo.A;                      // activated
        MainCamera(Vector3.zero);
        var manager = Make<Scene_Manager>("Scene_Manager", s => s.pm = s.gameObject.AddComponent<PrefabsManage>());
        SceneManager.Scenes["ar_monster"] = () => ArScene<MonsterChange>("AR_BigBig", "BigBig", SceneType.MainScene);
        // Both towns are registered and both name the object BigBig, so only the Loaded list shows
        // which one the back button chose, even though ARBack still names Home.
        Town("MainScene", "BigBig");
        Town("Home", "BigBig");

        manager._01_ar_character();
        Engine.Run(1);
        target.Found();
        Engine.Step();
        GameObject.Find("GameManage").GetComponent<Load_Tex>().getBack();
        Engine.Run(0.5f);

        Assert.Equal(new[] { "ar_monster", "MainScene" }, SceneManager.Loaded);
        // (0, 0, -10) is the town camera's position, the screen centre, not the (0, 3, 0) the
        // object is built at.
        Assert.Equal(new Vector3(0, 0, -10), thing.transform.position);
        Assert.True(thing.activeSelf);
        Assert.Empty(Engine.Errors);
    }
}
