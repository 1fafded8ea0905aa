// Stand-in for the Unity engine: the frame loop a host drives (EngineLoop), coroutine/Invoke scheduling and Time.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace UnityEngine
{
    /// <summary>Drives frames in place of the engine's player loop; the host calls Step/RunFrames/RunUntil.</summary>
    public static class EngineLoop
    {
        static readonly ConcurrentQueue<Action> s_Posted = new ConcurrentQueue<Action>();
        static readonly AutoResetEvent s_Signal = new AutoResetEvent(false);

        /// <summary>Raised on the main thread after Application.LoadLevel* took effect, with the level name; a host may populate the scene.</summary>
        public static event Action<string> LevelLoaded;

        internal static void RaiseLevelLoaded(string name) { LevelLoaded?.Invoke(name); }

        /// <summary>Raised when an asset bundle makes a blank GameObject asset, with the asset name; a host may fill it as the prefab holds it.</summary>
        public static event Action<string, GameObject> AssetLoaded;

        internal static void RaiseAssetLoaded(string name, GameObject asset) { AssetLoaded?.Invoke(name, asset); }

        /// <summary>Queues an action (from any thread) to run on the main thread at the start of the next Step.</summary>
        public static void Post(Action action)
        {
            s_Posted.Enqueue(action);
            s_Signal.Set();
        }

        /// <summary>Runs one frame.</summary>
        public static void Step()
        {
            Coroutines.s_Tick++;
            for (int n = s_Posted.Count; n > 0 && s_Posted.TryDequeue(out Action a); n--)
            {
                try { a(); }
                catch (Exception e) { Debug.LogException(e); }
            }
            Time.Advance();
            Lifecycle.ProcessDestroys();
            Lifecycle.RunStarts();
            // FixedUpdate and the physics step run exactly once per Step, using that frame's
            // deltaTime. Unity instead runs them zero or more times per frame, in steps of
            // fixedDeltaTime.
            Lifecycle.RunMessage("FixedUpdate");
            Physics.Step(Time.deltaTime);
            Lifecycle.RunMessage("Update");
            Coroutines.RunInvokes();
            Coroutines.Run(false);
            Animator.UpdateAll();
            Lifecycle.ProcessDestroys();
            Lifecycle.RunMessage("LateUpdate");
            Lifecycle.RunMessage("OnGUI");
            Coroutines.Run(true);
            Lifecycle.ProcessDestroys();
            Application.RunPendingLoads();
            Input.EndFrame();
            GUI.EndFrame();
            Time.frameCount++;
        }

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++) Step();
        }

        /// <summary>Steps until done() is true (checked before each frame) or maxFrames ran; waits briefly for posted work between frames.</summary>
        public static bool RunUntil(Func<bool> done, int maxFrames)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (done()) return true;
                Step();
                if (s_Posted.IsEmpty) s_Signal.WaitOne(1);
            }
            return done();
        }

        /// <summary>Destroys all objects and clears engine state (for tests).</summary>
        public static void Reset()
        {
            Lifecycle.Clear();
            Coroutines.Clear();
            while (s_Posted.TryDequeue(out _)) { }
            Time.ResetState();
            Application.ResetState();
            PlayerPrefs.ResetState();
            Resources.ResetState();
            Input.ResetState();
            GUI.ResetState();
            Physics.ResetState();
        }
    }

    internal static class Coroutines
    {
        internal static int s_Tick;
        static readonly List<Coroutine> s_Running = new List<Coroutine>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();

        sealed class InvokeEntry
        {
            public MonoBehaviour owner;
            public string name;
            public float time, repeat;
        }

        internal static void Clear()
        {
            s_Running.Clear();
            s_Invokes.Clear();
            s_Tick = 0;
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string method)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (owner.m_Destroyed || owner.m_GameObject == null || !owner.m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.m_GameObject?.m_Name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { m_Owner = owner, m_Routine = routine, m_Method = method };
            s_Running.Add(c);
            Advance(c);
            return c;
        }

        static void Advance(Coroutine c)
        {
            if (c.m_Done) return;
            bool more;
            try { more = c.m_Routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); more = false; }
            if (c.m_Done) return;
            if (!more)
            {
                c.m_Done = true;
                s_Running.Remove(c);
                Coroutine w = c.m_Waiter;
                if (w != null && !w.m_Done && w.m_Wait == c) Advance(w);
                return;
            }
            object y = c.m_Routine.Current;
            c.m_Tick = s_Tick;
            if (y is IEnumerator nested) y = Start(c.m_Owner, nested, null);
            if (y is WaitForSeconds ws) c.m_Until = Time.time + ws.m_Seconds;
            if (y is Coroutine child && !child.m_Done) child.m_Waiter = c;
            c.m_Wait = y;
        }

        static bool Ready(Coroutine c, bool endOfFrame)
        {
            object y = c.m_Wait;
            if (y is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame || s_Tick <= c.m_Tick) return false;
            switch (y)
            {
                case WaitForSeconds _: return Time.time >= c.m_Until;
                case Coroutine child: return child.m_Done;
                case AsyncOperation op: return op.isDone;
                case WWW www: return www.isDone;
                default: return true;
            }
        }

        internal static void Run(bool endOfFrame)
        {
            foreach (Coroutine c in s_Running.ToArray())
            {
                if (c.m_Done) continue;
                if (c.m_Owner.m_Destroyed || !c.m_Owner.m_GameObject.activeInHierarchy)
                {
                    c.m_Done = true;
                    s_Running.Remove(c);
                }
                else if (Ready(c, endOfFrame)) Advance(c);
            }
        }

        /// <summary>Resumes the coroutines that wait for an operation, when it completes.</summary>
        internal static void Resume(AsyncOperation op)
        {
            foreach (Coroutine c in s_Running.ToArray())
                if (!c.m_Done && c.m_Wait == op && !c.m_Owner.m_Destroyed && c.m_Owner.m_GameObject.activeInHierarchy) Advance(c);
        }

        internal static void Stop(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (Coroutine c in s_Running.ToArray())
                if (c.m_Owner == (object)owner && match(c))
                {
                    c.m_Done = true;
                    s_Running.Remove(c);
                }
        }

        internal static void AddInvoke(MonoBehaviour owner, string name, float time, float repeat)
        {
            s_Invokes.Add(new InvokeEntry { owner = owner, name = name, time = Time.time + time, repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string name)
        {
            s_Invokes.RemoveAll(e => e.owner == (object)owner && (name == null || e.name == name));
        }

        internal static void RunInvokes()
        {
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (e.owner.m_Destroyed) s_Invokes.Remove(e);
                else if (Time.time >= e.time)
                {
                    if (e.repeat < 0f) s_Invokes.Remove(e);
                    else e.time = Time.time + e.repeat;
                    Lifecycle.Call(e.owner, e.name);
                }
            }
        }
    }

    /// <summary>Base of the values a coroutine can yield.</summary>
    public class YieldInstruction { }

    /// <summary>A running coroutine; yield it to wait until it ends.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Routine;
        internal string m_Method;
        internal bool m_Done;
        internal object m_Wait;
        internal int m_Tick;
        internal float m_Until;
        internal Coroutine m_Waiter;

        internal Coroutine() { }
    }

    /// <summary>Waits the given game time (scaled by Time.timeScale).</summary>
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    /// <summary>Resumes at the end of the frame.</summary>
    public sealed class WaitForEndOfFrame : YieldInstruction { }

    /// <summary>A background operation; yield it to wait until isDone.</summary>
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        /// <summary>
        /// Progress here jumps straight from 0 to 1 when isDone becomes true, whereas Unity reports
        /// values in between while the operation runs.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
    }

    /// <summary>Game time: each Step advances 1/30 s times timeScale; realtimeSinceStartup is the real clock.</summary>
    public static class Time
    {
        internal const float FrameTime = 1f / 30f;
        static double s_Time, s_Unscaled, s_LevelStart;
        static readonly System.Diagnostics.Stopwatch s_Clock = System.Diagnostics.Stopwatch.StartNew();

        public static float time { get { return (float)s_Time; } }
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        /// <summary>
        /// The default here is 1/30 s, where Unity's default is 0.02 s. Setting it in this stub
        /// does not change how often FixedUpdate runs.
        /// </summary>
        public static float fixedDeltaTime { get; set; } = FrameTime;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; internal set; }
        public static float realtimeSinceStartup { get { return (float)s_Clock.Elapsed.TotalSeconds; } }

        internal static void Advance()
        {
            // Every frame counts as exactly 1/30 s of unscaled time, whatever the real clock says,
            // so game time depends only on the number of Steps and timeScale. Unity measures the
            // real time between frames instead.
            unscaledDeltaTime = FrameTime;
            deltaTime = FrameTime * timeScale;
            s_Time += deltaTime;
            s_Unscaled += FrameTime;
        }

        internal static void LevelLoaded() { s_LevelStart = s_Time; }

        internal static void ResetState()
        {
            s_Time = s_Unscaled = s_LevelStart = 0;
            deltaTime = unscaledDeltaTime = 0f;
            timeScale = 1f;
            fixedDeltaTime = FrameTime;
            frameCount = 0;
        }
    }
}
