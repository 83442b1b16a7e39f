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

    /// <summary>The speech bubble prefab "Dis" + language, with the Dialog_con that the game's bubbles carry and the given content.</summary>
    protected static void Bubble(string language, Action<GameObject> content = null)
    {
        var bubble = new GameObject("Dis" + language).AddComponent<Dialog_con>().gameObject;
        content?.Invoke(bubble);
        Resources.Register(bubble.name, bubble);
    }

    /// <summary>A plain object, active or not, under an optional parent.</summary>
    protected static GameObject Ui(string name, bool active = true, Transform parent = null)
    {
        var g = new GameObject(name);
        g.transform.SetParent(parent);
        g.SetActive(active);
        return g;
    }

    /// <summary>An orthographic "Main Camera" tagged MainCamera, as the game's scenes have.</summary>
    protected static Camera MainCamera(Vector3 position, float size = 5)
    {
        Camera cam = null;
        Engine.Build(() =>
        {
            var go = new GameObject("Main Camera") { tag = "MainCamera" };
            go.transform.position = position;
            cam = go.AddComponent<Camera>();
            cam.orthographic = true;
            cam.orthographicSize = size;
        });
        return cam;
    }

    /// <summary>The screen point where Camera.main shows a world point.</summary>
    protected static Vector2 ScreenPoint(Vector3 world)
    {
        Vector3 v = Camera.main.WorldToViewportPoint(world);
        return new Vector2(v.x * UnityEngine.Screen.width, v.y * UnityEngine.Screen.height);
    }

    /// <summary>One frame of a one-finger touch at a world point.</summary>
    protected static void Touch(Vector3 world, TouchPhase phase, Vector2 delta = default)
    {
        Input.SetTouches(new Touch { fingerId = 0, position = ScreenPoint(world), deltaPosition = delta, phase = phase });
        Engine.Step();
    }

    /// <summary>A quick tap: the finger goes down and up on the next frame.</summary>
    protected static void Tap(Vector3 world)
    {
        Touch(world, TouchPhase.Began);
        Touch(world, TouchPhase.Ended);
        Input.SetTouches();
        Engine.Step();
    }

    public void Dispose()
    {
        Engine.Reset();
        try { Directory.Delete(Data, true); } catch (IOException) { }
    }
}
