// Stand-in for the Unity engine: Animator (state names, parameters, a 1-second clock per state, and the state its controller
// goes on to when one ends); nothing is animated.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{

    /// <summary>An animation clip; length defaults to 1 second.</summary>
    public sealed class AnimationClip : Object
    {
    }

    /// <summary>A controller asset for an Animator. Host hook (the asset's transitions): the state each state goes on to when its clip ends.</summary>
    public class RuntimeAnimatorController : Object
    {
        public readonly Dictionary<string, string> next = new Dictionary<string, string>();
    }

    /// <summary>The state an Animator is in.</summary>
    public struct AnimatorStateInfo
    {
        internal string m_Name;
        internal float m_Normalized, m_Speed;

        public int fullPathHash { get { return Animator.StringToHash("Base Layer." + m_Name); } }
        public float normalizedTime { get { return m_Normalized; } }
        public bool IsName(string name) { return m_Name != null && (name == m_Name || name.EndsWith("." + m_Name)); }
    }

    /// <summary>A clip playing in an Animator.</summary>
    public struct AnimatorClipInfo
    {
        public AnimationClip clip { get; internal set; }
        public float weight { get; internal set; }
    }

    /// <summary>An Animator: remembers parameters and the state last played, entered at its next update; each state takes 1 second of game time.</summary>
    public sealed class Animator : Behaviour
    {
        static readonly Dictionary<int, string> s_Names = new Dictionary<int, string>();
        readonly Dictionary<string, object> m_Params = new Dictionary<string, object>();
        static readonly List<Animator> s_Playing = new List<Animator>();
        string m_State, m_Next;
        float m_StateStart, m_NextTime;

        public float speed { get; set; } = 1f;
        public bool applyRootMotion { get; set; }
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        public static int StringToHash(string name)
        {
            uint h = 2166136261;
            foreach (char c in name) h = (h ^ c) * 16777619;
            lock (s_Names) s_Names[(int)h] = name;
            return (int)h;
        }

        static string NameOf(int hash) { lock (s_Names) return s_Names.TryGetValue(hash, out string n) ? n.Substring(n.LastIndexOf('.') + 1) : hash.ToString(); }

        /// <summary>As in Unity, the state changes at the animator's next update (UpdateAll): a read in the same frame still gives the old one.</summary>
        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            if (m_Next == null) s_Playing.Add(this);
            m_Next = stateName.Substring(stateName.LastIndexOf('.') + 1);
            m_NextTime = float.IsInfinity(normalizedTime) ? 0f : normalizedTime;
        }

        void Enter(string state, float normalizedTime)
        {
            m_State = state;
            m_StateStart = Time.time - normalizedTime;
        }

        /// <summary>The animators' update of a frame (after Update and the coroutines): each enters the state last played.</summary>
        internal static void UpdateAll()
        {
            foreach (Animator a in s_Playing)
            {
                a.Enter(a.m_Next, a.m_NextTime);
                a.m_Next = null;
            }
            s_Playing.Clear();
        }

        public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity) { Play(NameOf(stateNameHash), layer, normalizedTime); }

        public void CrossFade(string stateName, float transitionDuration, int layer = -1, float normalizedTime = float.NegativeInfinity) { Play(stateName, layer, normalizedTime); }

        public void CrossFade(int stateNameHash, float transitionDuration, int layer = -1, float normalizedTime = float.NegativeInfinity) { Play(stateNameHash, layer, normalizedTime); }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            if (m_State != null && runtimeAnimatorController != null && (Time.time - m_StateStart) * speed >= 1f && runtimeAnimatorController.next.TryGetValue(m_State, out string to))
                Enter(to, 0f);
            return new AnimatorStateInfo { m_Name = m_State ?? "", m_Normalized = (Time.time - m_StateStart) * speed, m_Speed = speed };
        }

        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            return m_State == null ? new AnimatorClipInfo[0] : new[] { new AnimatorClipInfo { clip = new AnimationClip { name = m_State }, weight = 1f } };
        }

        public bool IsInTransition(int layerIndex) { return false; }

        T Get<T>(string name) { return m_Params.TryGetValue(name, out object v) && v is T t ? t : default(T); }

        public void SetTrigger(string name) { m_Params[name] = true; }
        public void SetFloat(string name, float value, float dampTime, float deltaTime) { m_Params[name] = value; }
        public void Rebind() { m_State = null; }
    }
}
