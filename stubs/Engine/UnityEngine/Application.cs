// Stand-in for Unity's Application, SystemInfo, Screen, TextAsset and Resources.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform { Android, IPhonePlayer, WindowsEditor, OSXEditor, WindowsPlayer }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum SystemLanguage { Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Icelandic = 19, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown, Hungarian = 18 }

    public static class Application
    {
        /// <summary>From the environment variable GAME_DATA; default a folder under the temp folder.</summary>
        public static string persistentDataPath
        {
            get
            {
                string p = Environment.GetEnvironmentVariable("GAME_DATA");
                if (string.IsNullOrEmpty(p)) p = Path.Combine(Path.GetTempPath(), "game-data");
                Directory.CreateDirectory(p);
                return p;
            }
        }
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        /// <summary>Set by the host or a test; English by default.</summary>
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static bool isPlaying => true;
        /// <summary>Set once a script has asked to quit.</summary>
        public static bool QuitCalled { get; set; }
        public static string OpenedURL { get; private set; }
        /// <summary>
        /// Quit only sets QuitCalled and the program carries on, whereas Unity's player closes.
        /// </summary>
        public static void Quit() => QuitCalled = true;
        /// <summary>
        /// Only records the URL; Unity opens it in the system browser.
        /// </summary>
        public static void OpenURL(string url) => OpenedURL = url;
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier { get; set; } = "device-" + Environment.MachineName;
    }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static float dpi { get; set; } = 160;
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; }
        /// <summary>
        /// Encodes text as UTF-8, whereas Unity returns the asset file's raw bytes.
        /// </summary>
        public byte[] bytes => System.Text.Encoding.UTF8.GetBytes(text);
        public override string ToString() => text;
    }
}
