// The start: does the engine's part. It registers the first scenes' objects as Unity would load
// them, runs frames on the simulated clock and prints each scene that loads and what was written.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Program
{
    static readonly string[] Lists = { "MainScene", "Home", "School", "SuperMarket", "ToyShop", "Shengdanwu", "Waijing" };

    static void Main()
    {
        SceneManager.Scenes["START"] = () => new GameObject("START").AddComponent<START>();
        SceneManager.Scenes["01"] = () =>
        {
            var files = new GameObject("FileStartCreate").AddComponent<FileStartCreate>();
            var lists = new TextAsset[Lists.Length];
            for (int i = 0; i < Lists.Length; i++)
                lists[i] = new TextAsset(File.ReadAllText(Path.Combine(Resources.Root, "PrefabsData", Lists[i] + ".txt")));
            (files.TA1, files.TA2, files.TA3, files.TA4, files.TA5, files.TA6, files.TA7) = (lists[0], lists[1], lists[2], lists[3], lists[4], lists[5], lists[6]);
        };
        SceneManager.SceneLoaded += name => Console.WriteLine($"[{Time.time:F2}s] scene loaded: {name}");

        SceneManager.LoadScene("START");
        for (int frame = 0; frame < 30 * 8 && !Application.QuitCalled; frame++) Engine.Step(1 / 30f);

        string data = Application.persistentDataPath;
        Console.WriteLine($"files under {data}:");
        foreach (var file in Directory.GetFileSystemEntries(data, "*", SearchOption.AllDirectories))
            Console.WriteLine("  " + Path.GetRelativePath(data, file) + (File.Exists(file) ? $": {File.ReadAllText(file)}" : "/"));
    }
}
