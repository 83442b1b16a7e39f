// Stand-in for Unity's scene management: a scene is what the host or a test registered under its name.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>What builds each scene's objects, registered by the host or a test.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        /// <summary>Every scene loaded so far, in order.</summary>
        public static readonly List<string> Loaded = new List<string>();
        public static event Action<string> SceneLoaded;
        static string active = "", pending;
        static AsyncOperation pendingOp;

        public static Scene GetActiveScene() => new Scene { name = active };
        public static void LoadScene(string name) { pending = name; pendingOp = null; }
        public static void LoadScene(int index) => LoadScene(index.ToString());
        /// <summary>Loads at the end of a frame, as LoadScene does, but not while allowSceneActivation is false.</summary>
        public static AsyncOperation LoadSceneAsync(string name)
        {
            LoadScene(name);
            return pendingOp = new AsyncOperation();
        }

        internal static void LoadPending()
        {
            if (pending == null || pendingOp != null && !pendingOp.allowSceneActivation) return;
            string name = pending; var op = pendingOp;
            pending = null; pendingOp = null;
            Engine.Unload();
            active = name;
            Loaded.Add(name);
            if (Scenes.TryGetValue(name, out var build)) Engine.Build(build);
            if (op != null) op.done = true;
            SceneLoaded?.Invoke(name);
        }
        internal static void Reset() { Scenes.Clear(); Loaded.Clear(); active = ""; pending = null; pendingOp = null; SceneLoaded = null; }
    }
}

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal bool done;
        public bool isDone => done;
        public float progress => done ? 1 : 0;
        public bool allowSceneActivation { get; set; } = true;
        internal override bool keepWaiting => !done;
    }
}
