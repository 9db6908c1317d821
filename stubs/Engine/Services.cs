// Stand-in for the UnityEngine runtime (headless): Time, Input, Screen, PlayerPrefs, Resources, Application, Debug, Physics and the Android Java bridge.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.Headless;

namespace UnityEngine
{
    // A fixed frame step; realtimeSinceStartup is the unscaled sum of the same steps, so runs repeat.
    public static class Time
    {
        internal static double now, real;
        internal static float unscaled = UnityPlayer.Step;
        public static float deltaTime { get; private set; } = UnityPlayer.Step;
        public static float realtimeSinceStartup => (float)real;
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1;
        internal static void Advance()
        {
            frameCount++;
            deltaTime = UnityPlayer.Step * Math.Max(0, timeScale);
            now += deltaTime;
            real += unscaled;
        }
        internal static void Reset() { now = real = 0; frameCount = 0; timeScale = 1; deltaTime = UnityPlayer.Step; }
    }

    public enum KeyCode { Backspace = 8, Escape = 27, X = 120 }

    // Set by the host per frame (UnityPlayer.Press/Drag/Release/KeyUp).
    public static class Input
    {
        internal static bool held, down, up;
        internal static Vector3 pos;
        internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
        public static bool multiTouchEnabled { get; set; }
        public static Vector3 mousePosition => pos;
        /// <summary>
        /// Only button 0 is ever reported here, whereas Unity also tracks the right and middle
        /// mouse buttons.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && held;
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;
        public static bool GetKeyUp(KeyCode key) => keysUp.Contains(key);
        internal static void Reset() { held = down = up = false; pos = Vector3.zero; keysUp.Clear(); }
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed at 480 by 800 pixels, unlike Unity, which reports the real screen or
        /// window size.
        /// </summary>
        public static int width => 480;
        public static int height => 800;
    }

    // One file of lines "<i|f|s> key=value", read lazily and rewritten on each Set.
    public static class PlayerPrefs
    {
        static string path;
        static Dictionary<string, object> data;
        public static string FilePath
        {
            // Prefs live in a text file in the program's base directory here, unlike Unity, which
            // keeps them in platform storage such as the registry or a plist.
            get => path ?? System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlayerPrefs.txt");
            set { path = value; data = null; }
        }
        static Dictionary<string, object> D
        {
            get
            {
                if (data != null) return data;
                data = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                    foreach (var line in File.ReadAllLines(FilePath))
                    {
                        int eq = line.IndexOf('=');
                        if (line.Length < 3 || eq < 2) continue;
                        string key = line.Substring(2, eq - 2), v = Unescape(line.Substring(eq + 1));
                        data[key] = line[0] == 'i' ? int.Parse(v, CultureInfo.InvariantCulture) : line[0] == 'f' ? float.Parse(v, CultureInfo.InvariantCulture) : (object)v;
                    }
                return data;
            }
        }
        public static int GetInt(string key, int defaultValue = 0) => D.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => D.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => D.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value ?? "");
        public static IEnumerable<string> Dump() => D.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => p.Key + "=" + Escape(Text(p.Value))).ToList();

        static void Set(string key, object value)
        {
            D[key] = value;
            var dir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(FilePath));
            Directory.CreateDirectory(dir);
            File.WriteAllLines(FilePath, data.Select(p => (p.Value is int ? "i " : p.Value is float ? "f " : "s ") + p.Key + "=" + Escape(Text(p.Value))));
        }
        static string Text(object v) => v is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture);
        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r");
        static string Unescape(string s) => s.Replace("\\\\", "\0").Replace("\\n", "\n").Replace("\\r", "\r").Replace("\0", "\\");
        internal static void Reset() => data = null;
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    // Text files under <base dir>/Resources become TextAssets; any other asset is missing art and comes back blank.
    public static class Resources
    {
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        public static Object Load(string path) => Load(path, null);
        public static Object Load(string path, Type systemTypeInstance)
        {
            var type = systemTypeInstance ?? typeof(Object);
            var key = path + "|" + type.FullName;
            if (cache.TryGetValue(key, out var hit)) return hit;
            string name = path.Substring(path.LastIndexOf('/') + 1), file = Find(path);
            Object asset;
            if (file != null && type.IsAssignableFrom(typeof(TextAsset))) asset = new TextAsset { text = File.ReadAllText(file) };
            else if (type == typeof(Object) && path.StartsWith("music/")) asset = new AudioClip();
            else if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                var go = new GameObject(name) { asset = true, placeholder = true };
                asset = type == typeof(Object) || type == typeof(GameObject) ? go : go.Get(type, true);
            }
            else asset = type.IsAbstract ? null : (Object)Activator.CreateInstance(type, true);
            if (asset != null) asset.name = name;
            return cache[key] = asset;
        }
        static string Find(string path)
        {
            var full = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", path);
            var dir = System.IO.Path.GetDirectoryName(full);
            if (!Directory.Exists(dir)) return null;
            return Directory.GetFiles(dir, System.IO.Path.GetFileName(full) + ".*").OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault()
                ?? (File.Exists(full) ? full : null);
        }
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();
        /// <summary>
        /// Unloading does nothing in this stub, and the asset stays in the cache, while Unity
        /// releases the asset's memory.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload) { }
        internal static void Clear() => cache.Clear();
    }

    public enum RuntimePlatform { Android = 11 }

    public static class Application
    {
        // The swap happens at the end of the frame.
        public static void LoadLevel(int index) => UnityPlayer.pendingLoad = index;
        /// <summary>
        /// Unity loads the level in the background; here it only schedules the same end-of-frame
        /// swap as LoadLevel.
        /// </summary>
        public static AsyncOperation LoadLevelAsync(int index) { LoadLevel(index); return new AsyncOperation(); }
        public static int loadedLevel { get; internal set; }
        /// <summary>
        /// This always reports Android, unlike Unity, which gives the platform the player actually
        /// runs on.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static void Quit() => UnityPlayer.quitPending = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message ?? "Null");
    }

    public struct LayerMask
    {
        /// <summary>
        /// Only "Default" is known here and any other name gives -1, unlike Unity, which gives the
        /// index of each layer defined in the project, such as "UI".
        /// </summary>
        public static int NameToLayer(string layerName) => layerName == "Default" ? 0 : -1;
    }

    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
    }

    public static class Physics
    {
        // Against the active sphere colliders; the nearest entry point wins (a ray starting inside a sphere misses it).
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            var d = direction.normalized;
            float best = float.MaxValue;
            if (d.magnitude == 0) return false;
            foreach (var s in UnityPlayer.Spheres())
            {
                var oc = origin - s.transform.position;
                float b = Vector3.Dot(oc, d), c = Vector3.Dot(oc, oc) - s.radius * s.radius, disc = b * b - c;
                if (c <= 0 || disc < 0) continue;
                float t = -b - (float)Math.Sqrt(disc);
                if (t >= 0 && t <= maxDistance && t < best) best = t;
            }
            if (best == float.MaxValue) return false;
            hitInfo.point = origin + d * best;
            return true;
        }
    }

    public class AndroidJavaObject
    {
        internal readonly string className;
        internal AndroidJavaObject(string className) { this.className = className; }
        /// <summary>
        /// Every call goes to AndroidDevice whatever class the object wraps, and no Java code runs,
        /// unlike Unity, which invokes the named Java method.
        /// </summary>
        public void Call(string methodName, params object[] args) => AndroidDevice.Call(methodName, args);
        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            var r = AndroidDevice.Call(methodName, args);
            return r == null ? default : (ReturnType)Convert.ChangeType(r, typeof(ReturnType), CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Only UnityPlayer.currentActivity is answered, with a new wrapper on each read, and any
        /// other static field gives the default value, whereas Unity reads the real Java field.
        /// </summary>
        public FieldType GetStatic<FieldType>(string fieldName) =>
            className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity" ? (FieldType)(object)new AndroidJavaObject("Activity") : default;
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

namespace UnityEngine.Headless
{
    // The device behind Platform.cs's Java calls. Callbacks reach the game on the next frame, by SendMessage to "Platform".
    public static class AndroidDevice
    {
        // Only a test sets this: purchases are otherwise never paid.
        public static bool BillingSucceeds;
        public static Func<DateTime> Now = () => DateTime.Now;
        public static bool NetworkAvailable = true;
        // Every Java call made, as "name(arg, ...)".
        public static readonly List<string> Calls = new List<string>();

        internal static object Call(string method, object[] args)
        {
            string arg = string.Join(", ", args.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture)));
            Calls.Add(method + "(" + arg + ")");
            switch (method)
            {
                case "getModel": return "Pixel 7";
                case "GetSDKLevel": return 33;
                case "GetMemoryInfo": return 3072L;
                case "isNetworkAccess": return NetworkAvailable;
                case "internalIsAdsFree":
                case "internalIsFulScreenSmallReady":
                case "isFullScreenSmallShowing": return false;
                case "IsUnityAdsReady": return true;
                case "internalGetTimeLeft": return 0L;
                case "internalGetServerTime": return (Now() - new DateTime(1970, 1, 1)).Ticks / TimeSpan.TicksPerSecond;
                case "ShowToast": Debug.Log("[android] toast " + arg); break;
                case "ShowOriginalDialog": Debug.Log("[android] dialog " + arg); break;
                case "internalRating": Debug.Log("[android] rating page opened"); break;
                case "ShowMyBoard": Debug.Log("[android] more games opened"); break;
                case "ShowGoogleAD": Debug.Log("[android] interstitial ad shown"); break;
                case "internalBilling":
                    Debug.Log("[android] billing " + arg + (BillingSucceeds ? ": paid" : ": not paid"));
                    if (BillingSucceeds) Callback("OnPurchaseSuccess", arg);
                    break;
                case "ShowRewardVideoUnityAds":
                    Debug.Log("[android] rewarded video watched");
                    Callback("UnityAdsCallBack", "COMPLETED");
                    break;
            }
            return null;
        }

        static void Callback(string method, string arg) => Loom.QueueOnMainThread(() =>
        {
            var platform = GameObject.Find("Platform");
            if (platform == null) Debug.Log("[android] no Platform object for " + method);
            else platform.SendMessage(method, arg);
        });
    }
}
