/*
 * Checks several separate cases, each test building only the scene parts it needs: picking a house
 * from the list again, reading audio packs for two teaching languages, printing a word in the
 * bubble for each language, reading records again after a switch to English, touch under the
 * activation panel, and the folder made on reset. Scenes are registered as builders in
 * SceneManager.Scenes and run when loaded, while Engine.Build, Step and Run advance frames before
 * the asserts. HomeTables is shared by the bubble and the English tests.
 */
using System;
using System.IO;
using System.IO.Compression;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Faults seen when the jobs were run: the house list, a second teaching language, printed-language bubbles,
/// the word after a switch back to English, touch behind the activation panel, the reset folder.</summary>
public class FaultTests : Scene
{
    [Fact]
    public void AHouseLeftByTheBackButtonCanBePickedInTheListAgain()
    {
        // The School picture exists, though it is empty; the pick below is expected to load
        // School.
        Directory.CreateDirectory(Path.Combine(Data, "_pic"));
        File.WriteAllBytes(Path.Combine(Data, "_pic", "School.png"), new byte[0]);
        Islock school = null;
        // School builds nothing; only its name in the Loaded list matters.
        SceneManager.Scenes["School"] = () => { };
        // Runs on each load of MainScene, so school points at the new Islock after every load.
        SceneManager.Scenes["MainScene"] = () =>
        {
            var cam = new GameObject("Main Camera") { tag = "MainCamera" };
            var mask = cam.AddComponent<Camera>().gameObject.AddComponent<MaskScript>();
            cam.AddComponent<TouchManage>();
            (mask.m_material, mask.The_mask) = (new Material(), new GameObject("mask"));
            var list = new GameObject("list").AddComponent<xialalan>();
            list.gameObject.AddComponent<Animator>();
            (list.bt1, list.bt2, list.image1, list.image2) = (Ui("bt1").AddComponent<Button>(), Ui("bt2").AddComponent<Button>(), Ui("image1").AddComponent<Image>(), Ui("image2").AddComponent<Image>());
            school = new GameObject("School").AddComponent<Islock>();
            (school.houseName, school.sp, school.xialalan) = ("School", new[] { new Sprite(), new Sprite() }, list);
            school.gameObject.AddComponent<Image>();
            school.gameObject.AddComponent<Animator>();
        };
        // Two rounds of loading MainScene, two steps, picking School and a second for the switch;
        // the expected Loaded list alternates, so the second pick has to go through as the first
        // did.
        for (int visit = 0; visit < 2; visit++)
        {
            SceneManager.LoadScene("MainScene");
            Engine.Step();
            Engine.Step();
            school.GoHome("School");
            Engine.Run(1);
        }
        Assert.Equal(new[] { "MainScene", "School", "MainScene", "School" }, SceneManager.Loaded);
    }

    [Fact]
    public void ASecondTeachingLanguageWhosePackIsOnDiskIsReadOnce()
    {
        (AudioLoad.GetInstance().isLoading, AssetsBundleLoad.file) = (false, new bool[11]);
        AudioLoad.GetInstance().AD.Clear();
        Directory.CreateDirectory(Path.Combine(Data, "AudioAssetsFile"));
        // Pack 9 and pack 2 each hold one empty entry, annyeong.wav and hola.wav.
        foreach (var (pack, word) in new[] { ("9", "annyeong"), ("2", "hola") })
            using (var zip = ZipFile.Open(Path.Combine(Data, "AudioAssetsFile", pack), ZipArchiveMode.Create)) zip.CreateEntry(word + ".wav");
        // Korean, Spanish and Korean again, each on a fresh engine; AD is expected to end with two
        // clips, so the second Korean run adds nothing.
        foreach (var lang in new[] { LanguageGoEductaion.bKorean, LanguageGoEductaion.bSpanish, LanguageGoEductaion.bKorean })
        {
            Engine.Reset();
            FileStartCreate.languageGoEductaion = lang;
            Make<AssetsBundleLoad>("AssetsBundleLoad");
            Engine.Run(1.2f);
        }
        Assert.Equal("annyeong", AudioLoad.GetInstance().FindAudio("annyeong").name);
        FileStartCreate.languageGoEductaion = LanguageGoEductaion.bSpanish;
        Assert.Equal("hola", AudioLoad.GetInstance().FindAudio("hola").name);
        Assert.Equal(2, AudioLoad.GetInstance().AD.Count);
    }

    /// <summary>"Datas" with the Home scene's character, static object and item tables.</summary>
    static void HomeTables()
    {
        var datas = new GameObject("Datas").transform;
        // Each table reads its own text asset under Datas; the character table is flagged
        // isCharacter and the item table isItem, while the static object table takes no flag.
        foreach (var (table, set) in new (string, Action<InfoGet>)[] { ("Character", t => t.isCharacter = true), ("StaticObjectHome", t => { }), ("ItemHome", t => t.isItem = true) })
        {
            var info = new GameObject(table).AddComponent<InfoGet>();
            (info.ST, info.texts) = (SceneType.Home, Resources.Load<TextAsset>("Datas/" + table));
            set(info);
            // Parented under Datas so GameObject.Find can reach a table by path, as in
            // Datas/ItemHome.
            info.transform.parent = datas;
        }
    }

    [Theory]
    [InlineData(LanguageGoEductaion.bKorean, typeof(string_printKorean), "ko")]
    [InlineData(LanguageGoEductaion.bSpanish, typeof(string_printSpanish), "es")]
    [InlineData(LanguageGoEductaion.bRussion, typeof(string_printRussian), "ru")]
    [InlineData(LanguageGoEductaion.bPortuguese, typeof(string_printProtuguese), "pt")]
    public void EachKindOfTappedObjectGetsItsWordPrintedInTheBubble(LanguageGoEductaion lang, Type print, string prefix)
    {
        FileStartCreate.languageGoEductaion = lang;
        MainCamera(new Vector3(0, 0, -10));
        GameObject character = null, bed = null, ball = null;
        Engine.Build(() =>
        {
            // The four print types share one test, so each bubble's text child gets the language's
            // print component by type, and its text_en field is set by reflection to the child's
            // TextMesh.
            Bubble(lang.ToString().Substring(1), bubble =>
            {
                var text = new GameObject("text");
                text.transform.SetParent(bubble.transform);
                text.AddComponent<MeshRenderer>();
                print.GetField("text_en").SetValue(text.AddComponent(print), text.AddComponent<TextMesh>());
            });
            new GameObject("ShootAudio").AddComponent<AudioSource>();
            HomeTables();
        });
        Engine.Build(() =>
        {
            character = new GameObject("ARZhubiguai") { tag = "Player" };
            character.AddComponent<CharactObjectGet>().IDs = "ARZhubiguai";
            bed = new GameObject("bed") { tag = "Animation" };
            var s = bed.AddComponent<StaticObjGet>();
            (s.ID, s.ST) = ("1", SceneType.Home);
            ball = new GameObject("ball") { tag = "Item" };
            ball.AddComponent<ObjectGetInfo>();
            foreach (var g in new[] { character, bed, ball }) { g.AddComponent<BoxCollider>(); g.AddComponent<CharDiag>(); }
        });
        Engine.Step();
        // Set after one step, from the first record of the item table.
        ball.GetComponent<ObjectGetInfo>().ItemLoadInfo = GameObject.Find("Datas/ItemHome").GetComponent<InfoGet>().ItemInfos[0];
        // show is called directly, with no tap.
        foreach (var g in new[] { character, bed, ball }) g.GetComponent<CharDiag>().show();
        Engine.Step();

        // Goes from the object to its bubble, child 0, and then to the bubble's text, child 0
        // again.
        string Printed(GameObject g) => g.transform.GetChild(0).GetChild(0).GetComponent<TextMesh>().text;
        // With prefix ko the expected words are ko0301, ko1101 and ko1201, for the character, the
        // bed and the ball in that order.
        Assert.Equal(new[] { prefix + "0301", prefix + "1101", prefix + "1201" }, new[] { Printed(character), Printed(bed), Printed(ball) });
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AfterASwitchToEnglishTheSharedRecordsGiveTheEnglishWordAgain()
    {
        GameObject bed = null, ball = null;
        // Builds a fresh character in its own frame and returns its component, so the English run
        // gets a new one.
        CharactObjectGet Character() { CharactObjectGet c = null; Engine.Build(() => (c = new GameObject("ARZhubiguai").AddComponent<CharactObjectGet>()).IDs = "ARZhubiguai"); return c; }
        Engine.Build(HomeTables);
        Engine.Build(() =>
        {
            bed = new GameObject("bed");
            var s = bed.AddComponent<StaticObjGet>();
            (s.ID, s.ST) = ("1", SceneType.Home);
            ball = new GameObject("HomeI01");
            ball.AddComponent<StorePrefabs>().ST = SceneType.Home;
            ball.AddComponent<Item>().enabled = false;
            ball.AddComponent<ObjectGetInfo>().names = "HomeI01";
        });
        // No language is set here; the asserts below expect the Chinese words.
        Character();
        Engine.Step();
        ball.GetComponent<ObjectGetInfo>().get_info();
        Assert.Equal("家静物01", bed.GetComponent<StaticObjGet>().StaticLoadInfo.发音文件);
        Assert.Equal("家物品01", ball.GetComponent<Item>().loadInfo.发音文件);

        FileStartCreate.languageGoEductaion = LanguageGoEductaion.bEnglish;
        // Turning the bed off and on, and calling get_info on the ball again, is all they get
        // before their words are read a second time.
        bed.SetActive(false);
        bed.SetActive(true);
        ball.GetComponent<ObjectGetInfo>().get_info();
        var character = Character();
        Engine.Step();
        Assert.Equal("HomeS01", bed.GetComponent<StaticObjGet>().StaticLoadInfo.发音文件);
        Assert.Equal("HomeI01", ball.GetComponent<Item>().loadInfo.发音文件);
        // The new character's first record is expected to give ARZhubiguai_1.
        Assert.Equal("ARZhubiguai_1", character.PlayLoadInfo[0].发音文件);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TouchStaysOffBehindTheActivationPanel()
    {
        // Three entries left at their default, none set to the jihuo.A that CaptureTests uses for
        // the activated case.
        testhttp.jihuoArr = new jihuo[3];
        var cam = MainCamera(new Vector3(0, 0, -10)).gameObject;
        Scene_Manager manager = null;
        Engine.Build(() =>
        {
            cam.AddComponent<TouchManage>();
            var mask = cam.AddComponent<MaskScript>();
            (mask.m_material, mask.The_mask) = (new Material(), new GameObject("mask"));
            manager = cam.AddComponent<Scene_Manager>();
            manager.zhezhao = Ui("zhezhao", false);
        });
        Engine.Run(1.2f);
        Assert.True(cam.GetComponent<TouchManage>().enabled);

        // Opening the AR house is expected to show zhezhao and switch TouchManage off.
        manager._01_ar_house();
        Engine.Run(1.5f);
        Assert.True(manager.zhezhao.activeSelf);
        Assert.False(cam.GetComponent<TouchManage>().enabled);
    }

    [Fact]
    public void TheResetSceneMakesTheListsFolder()
    {
        // After one step, PrefabsData is expected to exist and _prefabsData not.
        Make<reset_con>("reset_con");
        Engine.Step();
        Assert.True(Directory.Exists(Path.Combine(Data, "PrefabsData")));
        Assert.False(Directory.Exists(Path.Combine(Data, "_prefabsData")));
    }
}
