/*
 * Builds a Home scene from a data table, a shared audio source and a tappable bed, taps the bed
 * and checks which clip the source played and where the bubble appeared. The constructor clears
 * the static audio state so that each test starts with nothing loaded.
 */
using System.IO;
using System.IO.Compression;
using UnityEngine;
using Xunit;

/// <summary>Tapping a static object of the Home scene: its bubble and its word in the teaching language.</summary>
public class DialogTests : Scene
{
    AudioSource shoot;
    GameObject bed;

    public DialogTests()
    {
        // The audio store and the pack flags are static, so clips and flags from an earlier test
        // are dropped here.
        AudioLoad.GetInstance().AD.Clear();
        AudioLoad.GetInstance().isLoading = false;
        AssetsBundleLoad.file = new bool[11];
    }

    /// <summary>A Home scene part: camera with TouchManage, the data table, the shared source and a tappable bed (record 1).</summary>
    void Home(LanguageGoEductaion lang)
    {
        FileStartCreate.languageGoEductaion = lang;
        MainCamera(new Vector3(0, 0, -10)).gameObject.AddComponent<TouchManage>().mask = 1;
        Engine.Build(() =>
        {
            // bChinese gives Chinese, the part after the leading b; the bubble is then expected as
            // DisChinese(Clone).
            string type = lang.ToString().Substring(1);
            Bubble(type);
            var table = new GameObject("StaticObjectHome").AddComponent<InfoGet>();
            (table.ST, table.texts) = (SceneType.Home, Resources.Load<TextAsset>("Datas/StaticObjectHome"));
            table.transform.parent = new GameObject("Datas").transform;
            shoot = new GameObject("ShootAudio").AddComponent<AudioSource>();
            new GameObject("AssetsBundleLoad").AddComponent<AssetsBundleLoad>();
        });
        // The bed is built in a second pass, after the table, the source and the loader exist.
        Engine.Build(() =>
        {
            bed = new GameObject("bed") { tag = "Animation" };
            bed.AddComponent<BoxCollider>();
            bed.AddComponent<Animator>();
            var info = bed.AddComponent<StaticObjGet>();
            (info.ID, info.ST) = ("1", SceneType.Home);
            bed.AddComponent<CharDiag>();
            bed.AddComponent<AmtChangeState>().box = new BoxCollider[0];
        });
        Engine.Run(1.5f);
    }

    [Theory]
    [InlineData(LanguageGoEductaion.bChinese, "家静物01")]
    [InlineData(LanguageGoEductaion.bEnglish, "HomeS01")]
    [InlineData(LanguageGoEductaion.bSpanish, "1101")]
    public void TapShowsTheBubbleAboveAndPlaysTheRecordsWordInTheTeachingLanguage(LanguageGoEductaion lang, string clip)
    {
        Directory.CreateDirectory(Path.Combine(Data, "AudioAssetsFile"));
        // Pack 2 holds the English HomeS01 sound under the entry name 1101.wav; the Spanish case
        // expects that entry's name as the clip.
        using (var pack = ZipFile.Open(Path.Combine(Data, "AudioAssetsFile", "2"), ZipArchiveMode.Create))
            pack.CreateEntryFromFile(Path.Combine(Resources.Root, "Resources/English/HomeS01.wav"), "1101.wav");
        Home(lang);

        Tap(Vector3.zero);
        Engine.Run(0.6f);

        Assert.Equal(new[] { clip }, shoot.Played.ConvertAll(c => c.name));
        Assert.True(shoot.isPlaying);
        Transform bubble = bed.transform.GetChild(0);
        Assert.Equal("Dis" + lang.ToString().Substring(1) + "(Clone)", bubble.name);
        // The bed stays at the origin, so the bubble is expected 2 above it, at z -49.
        Assert.Equal(new Vector3(0, 2, -49), bubble.position);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void SecondTapWhileTheWordPlaysDoesNotRestartItButOneAfterItEndsDoes()
    {
        Home(LanguageGoEductaion.bChinese);

        // Two taps in one frame are expected to give one play and one bubble; a further second
        // later the word has ended, and a third tap plays it again.
        Tap(Vector3.zero);
        Tap(Vector3.zero);
        Engine.Run(0.6f);
        Assert.Single(shoot.Played);
        Assert.Equal(1, bed.transform.childCount);

        Engine.Run(1);
        Tap(Vector3.zero);
        Engine.Run(0.6f);
        Assert.Equal(2, shoot.Played.Count);
        Assert.Empty(Engine.Errors);
    }
}
