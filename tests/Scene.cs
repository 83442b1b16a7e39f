using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh engine and a fresh persistentDataPath for each test.</summary>
public abstract class Scene : IDisposable
{
    protected readonly string Data = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

    protected Scene()
    {
        Engine.Reset();
        Resources.Clear();
        Directory.CreateDirectory(Data);
        Environment.SetEnvironmentVariable("GAME_DATA", Data);
        Application.QuitCalled = false;
        FileStartCreate.bGoEductaion = true;
        FileStartCreate.language = Language.Chinese;
        FileStartCreate.languageGoEductaion = LanguageGoEductaion.bChinese;
    }

    protected string Read(string file) => File.ReadAllText(Path.Combine(Data, file));

    /// <summary>A GameObject with a component whose inspector fields the test sets before Awake runs.</summary>
    protected static T Make<T>(string name, Action<T> set = null) where T : Component
    {
        T c = null;
        Engine.Build(() => { c = new GameObject(name).AddComponent<T>(); set?.Invoke(c); });
        return c;
    }

    public void Dispose()
    {
        Engine.Reset();
        try { Directory.Delete(Data, true); } catch (IOException) { }
    }
}
