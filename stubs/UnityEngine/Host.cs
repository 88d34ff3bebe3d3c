// Stand-in for the Unity engine's player loop and runtime services (UnityEngine): Time, Input, Screen, Application, Debug, SystemInfo, PlayerPrefs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    // The host's part, not Unity API: the player stand-in drives frames, quit/focus and the key feed through this class.
    public static class PlayerLoop
    {
        internal sealed class Invocation { public MonoBehaviour target; public string method; public float at, repeat; }
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        public static volatile bool quitRequested;

        public static void Frame(float deltaTime)
        {
            Time.Advance(deltaTime);
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (!b.started && b.awoken && b.enabled && !b.destroyed && b.gameObject.live) { b.started = true; b.Message("Start"); }
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.started && b.enabled && !b.destroyed && b.gameObject.live) b.Message("Update");
            foreach (Invocation i in invokes.ToArray())
            {
                if (i.at > Time.time || !invokes.Contains(i)) continue;
                if (i.repeat > 0) i.at += i.repeat; else invokes.Remove(i);
                if (!i.target.destroyed && i.target.gameObject.live) i.target.Message(i.method);
            }
            RunCoroutines(false);
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.started && b.enabled && !b.destroyed && b.gameObject.live) b.Message("LateUpdate");
            RunCoroutines(true);
            foreach (var d in destroys.ToArray())
                if (d.Value <= Time.time) { destroys.Remove(d); d.Key.DestroyNow(); }
            Input.EndFrame();
        }
        public static void Quit()
        {
            Broadcast("OnApplicationQuit", null);
            PlayerPrefs.Save();
            foreach (GameObject go in GameObject.scene.ToArray()) if (go.transform.parent == null) go.DestroyNow();
        }
        public static void Focus(bool focused) { Broadcast("OnApplicationFocus", focused); }
        static void Broadcast(string message, object arg) { foreach (MonoBehaviour b in behaviours.ToArray()) if (!b.destroyed && b.gameObject.live) b.Message(message, arg, true); }

        // Uniject's stand-in marks the objects it creates for paths a blank placeholder lacks (see GameObject.FillBlanks).
        public static void MarkBlank(GameObject go) { go.blank = true; }
        public static bool IsBlank(GameObject go) { return go.blank; }
        // The game's scripts (the start scene's assembly): what they fetch from a blank placeholder is there (GameObject.Fetch).
        public static System.Reflection.Assembly gameAssembly;
        public static void SetKey(KeyCode key, bool down) { Input.Set(key, down); }

        internal static void ScheduleDestroy(Object o, float at) { destroys.Add(new KeyValuePair<Object, float>(o, at)); }
        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done) { coroutines.Remove(co); continue; }
                if (co.endOfFrame != endOfFrame || co.frame == Time.frameCount && !endOfFrame) continue;
                object w = co.waitFor;
                bool ready = w is WaitForSeconds ? Time.time >= co.resumeAt : w is Coroutine c ? c.done : w is WWW www ? www.isDone : w is AsyncOperation op ? op.isDone : true;
                if (ready) Step(co);
            }
        }
        internal static void Step(Coroutine co)
        {
            while (!co.done)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e, co.owner); more = false; co.stack.Clear(); co.stack.Push(top); }
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count > 0) continue;
                    co.done = true;
                    co.owner.routines.Remove(co);
                    foreach (Coroutine w in coroutines.ToArray()) if (!w.done && w.waitFor == co) Step(w);
                    return;
                }
                object y = top.Current;
                if (y is IEnumerator sub) { co.stack.Push(sub); continue; }
                co.waitFor = y;
                co.frame = Time.frameCount;
                co.endOfFrame = y is WaitForEndOfFrame;
                if (y is WaitForSeconds ws) co.resumeAt = Time.time + ws.seconds;
                return;
            }
        }
    }

    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction { internal readonly float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    /// <summary>
    /// Every operation counts as finished at once in this stub, with progress 1, so a coroutine
    /// that yields one resumes on its next step, unlike Unity, where loading takes time.
    /// </summary>
    public class AsyncOperation : YieldInstruction { public bool isDone { get { return true; } } public float progress { get { return 1f; } } }

    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float smoothDeltaTime { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static float maximumDeltaTime { get; set; } = 0.3333333f;
        private static readonly System.Diagnostics.Stopwatch Clock = System.Diagnostics.Stopwatch.StartNew();
        public static float realtimeSinceStartup { get { return (float)Clock.Elapsed.TotalSeconds; } }
        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt;
            deltaTime = Math.Min(dt, maximumDeltaTime) * timeScale;
            time += deltaTime;
            smoothDeltaTime = frameCount == 1 ? deltaTime : smoothDeltaTime + (deltaTime - smoothDeltaTime) * 0.2f;
        }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32, Exclaim = 33, Quote = 39, Plus = 43, Comma = 44, Minus = 45, Period = 46, Slash = 47,
        Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
        Colon = 58, Semicolon = 59, Less = 60, Equals = 61, Greater = 62, Question = 63, At = 64, LeftBracket = 91, Backslash = 92, RightBracket = 93, BackQuote = 96,
        A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109, N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
        Delete = 127, Keypad0 = 256, Keypad1 = 257, Keypad2 = 258, Keypad3 = 259, Keypad4 = 260, Keypad5 = 261, Keypad6 = 262, Keypad7 = 263, Keypad8 = 264, Keypad9 = 265,
        KeypadPeriod = 266, KeypadDivide = 267, KeypadMultiply = 268, KeypadMinus = 269, KeypadPlus = 270, KeypadEnter = 271, KeypadEquals = 272,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Insert = 277, Home = 278, End = 279, PageUp = 280, PageDown = 281,
        F1 = 282, F2 = 283, F3 = 284, F4 = 285, F5 = 286, F6 = 287, F7 = 288, F8 = 289, F9 = 290, F10 = 291, F11 = 292, F12 = 293,
        RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, RightAlt = 307, LeftAlt = 308, LeftCommand = 310, RightCommand = 309, Menu = 319,
        Mouse0 = 323, Mouse1 = 324, Mouse2 = 325, Mouse3 = 326, Mouse4 = 327, Mouse5 = 328, Mouse6 = 329, JoystickButton0 = 330, JoystickButton1 = 331
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static void Set(KeyCode k, bool d)
        {
            if (d) { if (held.Add(k)) down.Add(k); }
            else if (held.Remove(k)) up.Add(k);
        }
        internal static void EndFrame() { down.Clear(); up.Clear(); }
        /// <summary>
        /// This has no setter in this stub, so it stays at the zero vector, unlike Unity, which
        /// reports the cursor position.
        /// </summary>
        public static Vector3 mousePosition { get; }
        public static bool GetKeyDown(KeyCode k) { return down.Contains(k); }
        public static bool GetKeyUp(KeyCode k) { return up.Contains(k); }
        public static bool GetMouseButton(int button) { return held.Contains(KeyCode.Mouse0 + button); }
        /// <summary>
        /// Only values the host puts into axes are returned, and any other name gives 0, unlike
        /// Unity, which reads and smooths axes set up in the Input Manager.
        /// </summary>
        public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0f; }
    }

    public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }
    public static class Screen
    {
        /// <summary>
        /// The screen size and dpi are fixed in this stub, unlike Unity, which reports the real
        /// display; Camera.pixelRect and aspect are derived from these numbers.
        /// </summary>
        public static int width { get; } = 1280;
        public static int height { get; } = 720;
        public static float dpi { get; } = 96f;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public enum LogType { Error, Assert, Warning, Log, Exception }
    public static class Debug
    {
        // A release build unless PLANET_DEVELOPMENT_BUILD=1 runs the player as a development build.
        public static bool isDebugBuild { get; } = Environment.GetEnvironmentVariable("PLANET_DEVELOPMENT_BUILD") == "1";
        public static void Log(object message) { Write(message, LogType.Log, null); }
        public static void LogWarning(object message) { Write(message, LogType.Warning, null); }
        public static void LogError(object message) { Write(message, LogType.Error, null); }
        public static void LogException(Exception exception) { LogException(exception, null); }
        public static void LogException(Exception exception, Object context) { Write(exception.GetType().Name + ": " + exception.Message, LogType.Exception, exception.StackTrace ?? ""); }
        static void Write(object message, LogType type, string stack)
        {
            string text = message == null ? "Null" : message.ToString();
            (type == LogType.Log || type == LogType.Warning ? Console.Out : Console.Error).WriteLine(type == LogType.Exception && !Application.HasLogCallbacks ? text + "\n" + stack : text);
            // The game's callback reads the trace only for exceptions, which bring their own.
            if (Application.HasLogCallbacks) Application.Dispatch(text, stack ?? "", type);
        }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, OSXDashboardPlayer = 4, WindowsWebPlayer = 5, WindowsEditor = 7, IPhonePlayer = 8, PS3 = 9, XBOX360 = 10,
        Android = 11, NaCl = 12, LinuxPlayer = 13, FlashPlayer = 15, WSAPlayerX86 = 18, WSAPlayerX64 = 19, WSAPlayerARM = 20,
        WP8Player = 21, BlackBerryPlayer = 22, TizenPlayer = 23, PSP2 = 24, PS4 = 25, PSM = 26, XboxOne = 27, SamsungTVPlayer = 28
    }
    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic,
        Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese,
        ChineseSimplified, ChineseTraditional, Unknown
    }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        static LogCallback threadedCallback;
        internal static bool HasLogCallbacks { get { return threadedCallback != null; } }
        internal static void Dispatch(string condition, string stack, LogType type) { threadedCallback?.Invoke(condition, stack, type); }
        public static void RegisterLogCallbackThreaded(LogCallback handler) { threadedCallback = handler; }

        public static RuntimePlatform platform
        {
            get { return OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer; }
        }
        public static int targetFrameRate { get; set; } = -1;
        public static string productName { get { return System.Reflection.Assembly.GetEntryAssembly()?.GetName().Name ?? "Player"; } }
        /// <summary>
        /// This is a fixed name here, unlike Unity, which takes it from the project settings;
        /// persistentDataPath includes it, so it also decides where the preferences file goes.
        /// </summary>
        public static string companyName { get { return "DefaultCompany"; } }
        public static string persistentDataPath
        {
            get
            {
                string p = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", "unity3d", companyName, productName);
                Directory.CreateDirectory(p);
                return p;
            }
        }
        public static SystemLanguage systemLanguage
        {
            get
            {
                CultureInfo c = CultureInfo.CurrentUICulture;
                if (c.TwoLetterISOLanguageName == "iv") return SystemLanguage.English;
                if (c.TwoLetterISOLanguageName == "nb" || c.TwoLetterISOLanguageName == "nn" || c.TwoLetterISOLanguageName == "no") return SystemLanguage.Norwegian;
                if (c.TwoLetterISOLanguageName == "sr" || c.TwoLetterISOLanguageName == "hr") return SystemLanguage.SerboCroatian;
                SystemLanguage l;
                try { return Enum.TryParse(c.Name.StartsWith("zh") ? "Chinese" : new CultureInfo(c.TwoLetterISOLanguageName).EnglishName.Split(' ')[0], out l) ? l : SystemLanguage.Unknown; }
                catch (CultureNotFoundException) { return SystemLanguage.Unknown; }
            }
        }
        public static NetworkReachability internetReachability
        {
            get { return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
        }
        /// <summary>
        /// The URL is only written to standard output, unlike Unity, which opens it in the system
        /// browser.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
        public static void Quit() { PlayerLoop.quitRequested = true; }
    }

    public static class SystemInfo
    {
        static string Read(string path) { try { return File.Exists(path) ? File.ReadAllText(path).Trim() : null; } catch (Exception) { return null; } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
        public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
        public static string deviceModel { get { return Read("/sys/devices/virtual/dmi/id/product_name") ?? RuntimeInformation.OSArchitecture + " PC"; } }
        public static string deviceUniqueIdentifier
        {
            get
            {
                string seed = Read("/etc/machine-id") ?? Environment.MachineName + Environment.UserName;
                return Convert.ToHexString(System.Security.Cryptography.SHA1.HashData(System.Text.Encoding.UTF8.GetBytes(seed))).ToLowerInvariant();
            }
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static string FilePath { get { return Environment.GetEnvironmentVariable("PLANET_PREFS") ?? Path.Combine(Application.persistentDataPath, "prefs.txt"); } }
        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                string path = FilePath;
                if (File.Exists(path))
                    foreach (string line in File.ReadAllLines(path))
                    {
                        string[] p = line.Split('\t');
                        if (p.Length != 3) continue;
                        string v = Uri.UnescapeDataString(p[2]);
                        values[Uri.UnescapeDataString(p[1])] = p[0] == "i" ? int.Parse(v, CultureInfo.InvariantCulture) : p[0] == "f" ? (object)float.Parse(v, CultureInfo.InvariantCulture) : v;
                    }
                return values;
            }
        }
        static T Get<T>(string key, T def) { lock (typeof(PlayerPrefs)) { object v; return Values.TryGetValue(key, out v) && v is T t ? t : def; } }
        static void Set(string key, object value) { lock (typeof(PlayerPrefs)) Values[key] = value; }
        public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
        public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }
        public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static bool HasKey(string key) { lock (typeof(PlayerPrefs)) return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { lock (typeof(PlayerPrefs)) Values.Remove(key); }
        public static void DeleteAll() { lock (typeof(PlayerPrefs)) Values.Clear(); }
        public static void Save()
        {
            lock (typeof(PlayerPrefs))
            {
                if (values == null) return;
                string path = FilePath;
                string dir = Path.GetDirectoryName(Path.GetFullPath(path));
                Directory.CreateDirectory(dir);
                File.WriteAllLines(path, values.Select(kv => (kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t" + Uri.EscapeDataString(kv.Key) + "\t" +
                    Uri.EscapeDataString(Convert.ToString(kv.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : kv.Value, CultureInfo.InvariantCulture))));
            }
        }
    }
}
