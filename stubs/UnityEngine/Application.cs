// Stand-in for the Unity engine: Debug (console log), Application (paths from env, platform, level loading) and related enums.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum LogType { Error, Assert, Warning, Log, Exception }

    /// <summary>Writes messages to Console.Out and raises Application.logMessageReceived.</summary>
    public static class Debug
    {

        static void Write(LogType type, object message, string trace)
        {
            string text = message == null ? "Null" : message.ToString();
            Console.Out.WriteLine(type == LogType.Log ? text : type + ": " + text);
            Application.RaiseLog(text, trace ?? "", type);
        }

        public static void Log(object message) { Write(LogType.Log, message, null); }
        public static void LogWarning(object message) { Write(LogType.Warning, message, null); }
        public static void LogError(object message) { Write(LogType.Error, message, null); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace); }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, OSXDashboardPlayer = 4, WindowsWebPlayer = 5, WindowsEditor = 7,
        IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17, WSAPlayerX86 = 18
    }

    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }

    public enum UserAuthorization { WebCam = 1, Microphone = 2 }

    /// <summary>Application paths (set by environment variables), platform facts and level loading without scene files.</summary>
    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        /// <summary>Raised for each Debug message.</summary>
        public static event LogCallback logMessageReceived;

        static readonly Dictionary<string, string> s_Paths = new Dictionary<string, string>();
        static readonly List<Load> s_Loads = new List<Load>();

        sealed class Load
        {
            public string name;
            public bool additive;
            public int frame;
            public AsyncOperation op;
        }

        internal static void RaiseLog(string condition, string trace, LogType type) { logMessageReceived?.Invoke(condition, trace, type); }

        static string PathFor(string env, string fallback)
        {
            lock (s_Paths)
            {
                if (s_Paths.TryGetValue(env, out string p)) return p;
                p = Environment.GetEnvironmentVariable(env);
                if (string.IsNullOrEmpty(p)) p = Path.Combine(Directory.GetCurrentDirectory(), "UnityData", fallback);
                p = Path.GetFullPath(p);
                Directory.CreateDirectory(p);
                return s_Paths[env] = p;
            }
        }

        public static string persistentDataPath { get { return PathFor("UNITY_PERSISTENT_DATA_PATH", "Persistent"); } }
        public static string streamingAssetsPath { get { return PathFor("UNITY_STREAMING_ASSETS_PATH", "StreamingAssets"); } }
        public static string dataPath { get { return PathFor("UNITY_DATA_PATH", "Data"); } }

        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static bool isEditor { get { return false; } }
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;
        public static string loadedLevelName { get; private set; } = "";

        public static void Quit() { }

        public static void OpenURL(string url) { }

        public static AsyncOperation RequestUserAuthorization(UserAuthorization mode) { return new AsyncOperation { isDone = true }; }

        public static bool HasUserAuthorization(UserAuthorization mode) { return true; }

        public static void LoadLevel(string name) { Queue(name, false); }

        public static AsyncOperation LoadLevelAdditiveAsync(string levelName) { return Queue(levelName, true); }

        static AsyncOperation Queue(string name, bool additive)
        {
            AsyncOperation op = new AsyncOperation();
            s_Loads.Add(new Load { name = name, additive = additive, frame = Time.frameCount, op = op });
            return op;
        }

        /// <summary>
        /// Runs at the end of each frame: a LoadLevel takes effect at the end of the frame it was asked in (the objects not kept
        /// are destroyed), an additive async load at the end of a later frame; the host fills the scene (EngineLoop.LevelLoaded)
        /// and its objects wake together, all Awakes before any Start; a coroutine that yielded the load resumes then.
        /// </summary>
        internal static void RunPendingLoads()
        {
            foreach (Load load in s_Loads.ToArray())
            {
                if (load.additive && load.frame >= Time.frameCount) continue;
                s_Loads.Remove(load);
                if (!load.additive)
                {
                    foreach (GameObject go in Lifecycle.s_GameObjects.ToArray())
                        if (!go.m_Destroyed && go.m_Transform.m_Parent == null && !go.m_Keep) Lifecycle.DestroyNow(go);
                    loadedLevelName = load.name;
                    Time.LevelLoaded();
                }
                Lifecycle.FillScene(() => EngineLoop.RaiseLevelLoaded(load.name));
                load.op.isDone = true;
                Coroutines.Resume(load.op);
            }
        }

        internal static void ResetState()
        {
            lock (s_Paths) s_Paths.Clear();
            s_Loads.Clear();
            loadedLevelName = "";
        }
    }
}
