/*
 * Checks the start-up chain: START loading scene 01 after five seconds, and FileStartCreate on a
 * first run against a later run. FirstRun builds FileStartCreate with seven text assets, and the
 * tests expect TA1 to be written as MainScene's list, TA2 as Home's and TA7 as Waijing's under
 * PrefabsData.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests : Scene
{
    static readonly string[] Scenes = { "MainScene", "Home", "School", "SuperMarket", "ToyShop", "Shengdanwu", "Waijing" };

    [Fact]
    public void StartLoadsSceneOneAfterFiveSeconds()
    {
        Make<START>("START");
        // 4.9 s is too early and 5.1 s is late enough, pinning the load to the five-second mark.
        Engine.Run(4.9f);
        Assert.Empty(SceneManager.Loaded);
        Engine.Run(0.2f);
        Assert.Equal(new[] { "01" }, SceneManager.Loaded);
    }

    FileStartCreate FirstRun() => Make<FileStartCreate>("FileStartCreate", f =>
        (f.TA1, f.TA2, f.TA3, f.TA4, f.TA5, f.TA6, f.TA7) = (new TextAsset(""), new TextAsset("a?b?"), new TextAsset("c?"),
            new TextAsset("d?"), new TextAsset("e?"), new TextAsset("f?"), new TextAsset("g?")));

    [Fact]
    public void FirstRunTakesTheSystemLanguageAndWritesEachScenesList()
    {
        // A Spanish system language, an old item file and no stored settings make this a first
        // run.
        Application.systemLanguage = SystemLanguage.Spanish;
        Directory.CreateDirectory(Path.Combine(Data, "item_json"));
        File.WriteAllText(Path.Combine(Data, "item_json", "old.json"), "x");
        FirstRun();
        Engine.Step();

        Assert.Equal(Language.Spanish, FileStartCreate.language);
        Assert.True(File.Exists(Path.Combine(Data, "SelectLanguage.json")));
        foreach (var dir in new[] { "character_json", "_pic", "PrefabsData", "AudioAssetsFile", "Obj_json", "shengdanshu_json" })
            Assert.True(Directory.Exists(Path.Combine(Data, dir)), dir);
        // The first run is expected to empty item_json of old files.
        Assert.Empty(Directory.GetFiles(Path.Combine(Data, "item_json")));
        Assert.Equal("", Read("PrefabsData/DataPrefabsMainScene.json"));
        Assert.Equal("a?b?", Read("PrefabsData/DataPrefabsHome.json"));
        Assert.Equal("g?", Read("PrefabsData/DataPrefabsWaijing.json"));
        Assert.Equal(new[] { "Login" }, SceneManager.Loaded);
        // The stored data starts with true?2?, the same store the later-run test reads back.
        Assert.StartsWith("true?2?", Read("StoreData.json"));
    }

    [Fact]
    public void LaterRunsReadTheStoredLanguageAndMode()
    {
        // Stored settings win over the German system language: the test expects Korean, bRussion
        // and education off.
        File.WriteAllText(Path.Combine(Data, "SelectLanguage.json"), "");
        File.WriteAllText(Path.Combine(Data, "StoreData.json"), "false?9?7");
        Application.systemLanguage = SystemLanguage.German;
        FirstRun();
        Engine.Step();

        Assert.False(FileStartCreate.bGoEductaion);
        Assert.Equal(Language.Korean, FileStartCreate.language);
        Assert.Equal(LanguageGoEductaion.bRussion, FileStartCreate.languageGoEductaion);
    }
}
