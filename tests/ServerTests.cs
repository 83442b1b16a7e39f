/*
 * Runs a stub HTTP server as a child dotnet process and checks the game's network-driven behaviour
 * against it: code posting, per-product checks, the gated AR buttons and audio-pack downloads with
 * their fallback. ServerStandIn is one class fixture shared by every test in ServerTests. It picks
 * a free loopback port, starts the server, waits for its "listening" line, sets GAME_SERVER and
 * collects the server's stdout lines as a request log. Each test's constructor clears that log and
 * resets shared statics, then the test drives frames with Engine and reads the logged requests
 * back through Requests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The server stand-in as a child process on a free loopback port, GAME_SERVER pointing at it.</summary>
public sealed class ServerStandIn : IDisposable
{
    /// <summary>
    /// Tests write pack zips here, named by pack number, and Dispose deletes the folder with
    /// everything in it.
    /// </summary>
    public readonly string Packs = Directory.CreateTempSubdirectory("game-packs-").FullName;
    /// <summary>
    /// Each line the server writes to stdout, appended from the output callback on another thread,
    /// so every access goes through lock(log).
    /// </summary>
    readonly List<string> log = new List<string>();
    readonly Process process;

    public ServerStandIn()
    {
        // Binding port 0 lets the OS pick a free port; the listener is stopped at once so the
        // server can bind that port itself.
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        var bin = new DirectoryInfo(AppContext.BaseDirectory); // tests/bin/<configuration>/<framework>, built beside stubs/Server's
        // Four Parent steps climb from <framework> to the folder holding tests, and
        // bin.Parent.Name and bin.Name reuse the configuration and framework, so both projects
        // must be built with the same pair.
        string dll = Path.Combine(bin.Parent.Parent.Parent.Parent.FullName, "stubs", "Server", "bin", bin.Parent.Name, bin.Name, "Server.dll");
        // The server takes the port and the packs folder as arguments; stdout is redirected so the
        // requests it prints can be read back.
        process = Process.Start(new ProcessStartInfo("dotnet") { ArgumentList = { dll, port.ToString(), Packs }, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 });
        // A null Data marks the end of the stream and is dropped rather than logged.
        process.OutputDataReceived += (_, e) => { if (e.Data != null) lock (log) log.Add(e.Data); };
        process.BeginOutputReadLine();
        // Blocks up to 20 s for a line containing "listening"; otherwise the fixture fails here
        // instead of every test hitting a closed port.
        Assert.True(SpinWait.SpinUntil(() => Log().Any(l => l.Contains("listening")), 20000), "the server stand-in did not start");
        Environment.SetEnvironmentVariable("GAME_SERVER", "http://127.0.0.1:" + port);
    }

    /// <summary>
    /// A snapshot taken under the lock, so LINQ can run over it while lines keep arriving.
    /// </summary>
    string[] Log() { lock (log) return log.ToArray(); }
    public void Clear() { lock (log) log.Clear(); }
    /// <summary>The requests logged for a path (method, path, decoded form), sorted, once there are n.</summary>
    public string[] Requests(string path, int n)
    {
        // The second space-separated field is the path, so "POST /wai/identity code=..." matches
        // "/wai/identity"; ordinal sorting makes the result independent of the order in which
        // requests arrived.
        string[] Of() => Log().Where(l => l.Split(' ')[1] == path).OrderBy(l => l, StringComparer.Ordinal).ToArray();
        // Waits up to 5 s for n matching lines but does not fail on timeout; the caller's
        // Assert.Equal then shows whatever arrived, including any lines beyond n.
        SpinWait.SpinUntil(() => Of().Length >= n, 5000);
        return Of();
    }

    public void Dispose()
    {
        // The process is killed and awaited so it has exited before its packs folder is deleted.
        process.Kill();
        process.WaitForExit();
        Directory.Delete(Packs, true);
    }
}

/// <summary>
/// IClassFixture makes xUnit build one ServerStandIn for all tests in this class and dispose it
/// after the last one.
/// </summary>
public class ServerTests : Scene, IClassFixture<ServerStandIn>
{
    readonly ServerStandIn server;

    public ServerTests(ServerStandIn server)
    {
        this.server = server;
        // xUnit makes a new instance per test, so this resets what each test relies on: an empty
        // request log, the device id that appears as driver=device-1 in posts, a reachable
        // network, a fresh jihuoArr and no pending LoadName.
        server.Clear();
        SystemInfo.deviceUniqueIdentifier = "device-1";
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        testhttp.jihuoArr = new jihuo[3];
        Global.GetInstance().LoadName = null;
    }

    /// <summary>Runs frames, with real time for the requests, until the condition holds (about 10 s at most).</summary>
    static void Until(Func<bool> done)
    {
        // Each pass steps one frame, then sleeps 10 ms so replies from the server process can
        // arrive; 1000 passes cap the wait near 10 s, and the final Assert fails the test if the
        // condition never held.
        for (int i = 0; i < 1000 && !done(); i++) { Engine.Step(); Thread.Sleep(10); }
        Assert.True(done());
    }

    [Fact]
    public void ACodeIsPostedWithDeviceAndProductAndItsRefusalIsShownThenCleared()
    {
        InputField field = null;
        AllCode notice = null;
        var entry = Make<test11>("QRCode", t =>
        {
            field = t.fd = t.gameObject.AddComponent<InputField>();
            t.text = new GameObject("hint").AddComponent<Text>();
            notice = new GameObject("AllCode").AddComponent<AllCode>();
            notice.text = notice.gameObject.AddComponent<Text>();
            t.TestHttp = t.gameObject.AddComponent<testhttp>();
            (t.TestHttp.fd, t.TestHttp.AllCodeObj) = (field, notice.gameObject);
        });
        entry.ReadInput(); // empty field: nothing is posted
        // Half a second of frames gives an empty-field request time to be sent; the single request
        // checked at the end shows none was.
        Engine.Run(0.5f);
        field.text = "MTB123";
        entry.ReadInput();

        Until(() => notice.text.text == "验证码无效");
        Assert.False(notice.isDataNull);
        // Right after the refusal the code is still in the field; after two more seconds the test
        // expects the field emptied.
        Assert.Equal("MTB123", field.text);
        Engine.Run(2);
        Assert.Equal("", field.text);
        // The server logs the form decoded, so the product name appears as is.
        Assert.Equal(new[] { "POST /wai/identity code=MTB123&driver=device-1&product=怪兽小镇MTB" }, server.Requests("/wai/identity", 1));
    }

    [Fact]
    public void TheProductCheckPostsEachProductAndItsRefusalLoadsTheCodeEntry()
    {
        // Three product names are set, and the panel is expected to post one checkByProduct for
        // each.
        Testhttp1.isTwo = false;
        FileStartCreate.ProductName = new List<string> { "怪兽小镇", "怪兽小镇MTB", "怪兽小镇C" };
        var panel = Make<jihuoPanel>("jihuoPanel", p =>
        {
            p.zhezhao = new GameObject("zhezhao");
            p.zhezhao.AddComponent<Animator>();
            p.testhttp1 = p.gameObject.AddComponent<Testhttp1>();
            p.testhttp1.text1 = new GameObject("text1").AddComponent<Text>();
            (p.bt1, p.bt2) = (new GameObject("bt1").AddComponent<Button>(), new GameObject("bt2").AddComponent<Button>());
        });
        panel.Jihuo();

        Until(() => SceneManager.Loaded.Count > 0);
        // A refusal is expected to go through the Loading scene with LoadName set to QRCode, the
        // code entry.
        Assert.Equal(new[] { "Loading" }, SceneManager.Loaded);
        Assert.Equal("QRCode", Global.GetInstance().LoadName);
        // The expected list is in ordinal order because Requests sorts: 怪兽小镇 is a prefix of the
        // others so it comes first, and 怪兽小镇C precedes 怪兽小镇MTB because 'C' (0x43) is below 'M'
        // (0x4D).
        Assert.Equal(new[] { "怪兽小镇", "怪兽小镇C", "怪兽小镇MTB" }.Select(p => "POST /wai/checkByProduct driver=device-1&product=" + p), server.Requests("/wai/checkByProduct", 3));
    }

    [Fact]
    public void ArButtonsOpenTheActivationPanelWhileLockedAndLoadTheArSceneOnceUnlocked()
    {
        // Each row pairs an AR button with the jihuo value that gates it and the scene it should
        // load; four buttons share jihuo.A.
        var gates = new (Action<Scene_Manager> press, jihuo id, string scene)[]
        {
            (s => s._01_ar_house(), jihuo.A, "ar_home"), (s => s._01_ar_school(), jihuo.A, "ar_school"),
            (s => s._01_ar_shop(), jihuo.A, "ar_shop"), (s => s._01_ar_character(), jihuo.A, "ar_monster"),
            (s => s._01_ar_toyshop(), jihuo.B, "ar_toyshop"), (s => s._01_ar_shengdanwu(), jihuo.C, "ar_shengdanwu"),
        };
        foreach (var (press, id, scene) in gates)
        {
            // Every gate starts locked again for its own row.
            testhttp.jihuoArr = new jihuo[3];
            MainCamera(Vector3.zero);
            // zhezhao starts inactive, so an active zhezhao after the press shows that the locked
            // path opened it.
            var manager = Make<Scene_Manager>("Scene_Manager", s => { s.zhezhao = new GameObject("zhezhao"); s.zhezhao.AddComponent<Animator>(); s.zhezhao.SetActive(false); });
            Engine.Step();
            press(manager);
            Assert.True(manager.zhezhao.activeSelf, scene);
            Assert.True(manager.zhezhao.GetComponent<Animator>().GetBool("go"));
            Assert.Equal(id, jihuoPanel.ID);

            // The overlay is hidden again so the second press can be checked against it; jihuoArr
            // is indexed by the jihuo value minus one.
            manager.zhezhao.SetActive(false);
            testhttp.jihuoArr[(int)id - 1] = id; // behind the check: the test unlocks it itself
            press(manager);
            Assert.False(manager.zhezhao.activeSelf, scene);
            // A second of frames lets this scene load be recorded before the next row.
            Engine.Run(1);
        }
        // One load per row in row order: the locked presses loaded nothing.
        Assert.Equal(gates.Select(g => g.scene), SceneManager.Loaded);
    }

    /// <summary>
    /// Wires a LoadBar with the objects and Text it uses and adds a DownBundleFlie that shares its
    /// RectTransforms and text. AllCodeObj is registered as a resource, and the no-network test
    /// later finds a copy of it named "AllCodeObj(Clone)".
    /// </summary>
    static void DownloadPanel(LoadBar b)
    {
        (b.obj, b.sure, b.loadbar, b.Character) = (new GameObject("obj"), new GameObject("sure"), new GameObject("loadbar"), new GameObject("Character"));
        b.text = new GameObject("text").AddComponent<Text>();
        var d = b.gameObject.AddComponent<DownBundleFlie>();
        (d.bar, d.Character, d.text) = (b.loadbar.AddComponent<RectTransform>(), b.Character.AddComponent<RectTransform>(), b.text);
        d.AllCodeObj = Resources.Register("AllCodeObj", new GameObject("AllCodeObj"));
    }

    [Fact]
    public void AnAudioPackIsDownloadedAndLoadedAndTheLoadingSceneWaitsForIt()
    {
        (AudioLoad.GetInstance().isLoading, AssetsBundleLoad.file) = (false, new bool[11]);
        // Audio state is reset to not loading, eleven false file flags and no clips, so no clip
        // from an earlier test can be found.
        AudioLoad.GetInstance().AD.Clear();
        FileStartCreate.languageGoEductaion = LanguageGoEductaion.bSpanish;
        string pack = Path.Combine(server.Packs, "2");
        // Pack 2 on the server is a zip holding one empty entry, hola.wav.
        using (var zip = ZipFile.Open(pack, ZipArchiveMode.Create)) zip.CreateEntry("hola.wav");
        // The destination folder is made here, as a first run would make it.
        Directory.CreateDirectory(Path.Combine(Data, "AudioAssetsFile"));
        var bar = Make<LoadBar>("LoadBar", DownloadPanel);
        Engine.Step();
        bar.OpenPanle(2);
        Assert.True(bar.sure.activeSelf);
        bar.CloseZhezhao();
        // obj going inactive is the sign the test waits on for the download to finish.
        Until(() => !bar.obj.activeSelf);
        // The saved file must match the served zip byte for byte and be stored under the pack
        // number.
        Assert.Equal(File.ReadAllBytes(pack), File.ReadAllBytes(Path.Combine(Data, "AudioAssetsFile", "2")));

        Global.GetInstance().LoadName = "Home";
        Make<loading>("loading");
        Make<AssetsBundleLoad>("AssetsBundleLoad");
        // Loading must not switch scenes within 0.9 s but must by 1.2 s, and the clip is only
        // findable after the switch, so the loading scene waits for the audio.
        Engine.Run(0.9f);
        Assert.Empty(SceneManager.Loaded);
        Assert.Null(AudioLoad.GetInstance().FindAudio("hola"));
        Engine.Run(0.3f);
        Assert.Equal(new[] { "Home" }, SceneManager.Loaded);
        Assert.Equal("hola", AudioLoad.GetInstance().FindAudio("hola").name);
        // FindAudio follows the current education language: switching to French hides the Spanish
        // clip.
        FileStartCreate.languageGoEductaion = LanguageGoEductaion.bFrench;
        Assert.Null(AudioLoad.GetInstance().FindAudio("hola"));
    }

    [Fact]
    public void AFailedDownloadFallsBackToChineseAndWithoutNetworkTheNoticeIsShown()
    {
        FileStartCreate.languageGoEductaion = LanguageGoEductaion.bFrench;
        GameObject canvas = null;
        // A Canvas is built so the no-network notice has a parent to be found under.
        Engine.Build(() => canvas = new GameObject("Canvas"));
        var bar = Make<LoadBar>("LoadBar", DownloadPanel);
        Engine.Step();
        bar.OpenPanle(4); // the server has no pack 4
        bar.CloseZhezhao();
        Until(() => !bar.obj.activeSelf);
        // A missing pack resets the education language to Chinese and leaves no file behind.
        Assert.Equal(LanguageGoEductaion.bChinese, FileStartCreate.languageGoEductaion);
        Assert.False(File.Exists(Path.Combine(Data, "AudioAssetsFile", "4")));

        // Without network the notice is expected under the canvas straight after the press, with
        // no frames stepped, and obj stays hidden.
        Application.internetReachability = NetworkReachability.NotReachable;
        bar.OpenPanle(4);
        bar.CloseZhezhao();
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Assert.Equal("AllCodeObj(Clone)", canvas.transform.GetChild(0).name);
        Assert.False(bar.obj.activeSelf);
    }
}
