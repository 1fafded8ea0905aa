// Stand-in for the Unity engine: GameObject (components, active state, tags, Find, SendMessage).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A node of the scene: a Transform plus components, with an active flag, tag and layer.</summary>
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_Active = true;
        internal bool m_Keep;
        /// <summary>A bundle's prefab asset: in no scene, so it and its children never run (not active in the hierarchy); its copies are not assets.</summary>
        internal bool m_Asset;
        internal bool m_Building;
        internal Transform m_Transform;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, false) { }

        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (Type t in components) AddComponent(t);
        }

        internal GameObject(string name, bool building)
        {
            m_Name = name;
            m_Building = building || Lifecycle.s_Filling != null;
            Lifecycle.s_Filling?.Add(this);
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            Lifecycle.s_GameObjects.Add(this);
        }

        public Transform transform { get { return m_Transform; } }

        public GameObject gameObject { get { return this; } }

        public string tag { get; set; } = "Untagged";

        public int layer { get; set; }

        public bool activeSelf { get { return m_Active; } }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_Transform; t != null; t = t.m_Parent)
                    if (!t.m_GameObject.m_Active || t.m_GameObject.m_Asset) return false;
                // A destroyed object reads as inactive here, whereas Unity throws a
                // MissingReferenceException when a destroyed GameObject is accessed.
                return !m_Destroyed;
            }
        }

        public void SetActive(bool value)
        {
            if (m_Active == value) return;
            bool was = activeInHierarchy;
            m_Active = value;
            Lifecycle.ActiveChanged(this, was);
        }

        public Component AddComponent(Type componentType) { return Lifecycle.AddComponent(this, componentType, true); }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components) if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public T[] GetComponents<T>() { return Lifecycle.Collect(this, typeof(T), false, true, false).ConvertAll(c => (T)(object)c).ToArray(); }

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            List<Component> l = Lifecycle.Collect(this, type, true, includeInactive, false);
            return l.Count > 0 ? l[0] : null;
        }

        public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T), false); }

        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive) { return Lifecycle.Collect(this, typeof(T), true, includeInactive, false).ConvertAll(c => (T)(object)c).ToArray(); }

        public Component GetComponentInParent(Type type)
        {
            List<Component> l = Lifecycle.Collect(this, type, false, false, true);
            return l.Count > 0 ? l[0] : null;
        }

        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { Lifecycle.Send(this, methodName, value, options, 0); }

        public static GameObject Find(string name)
        {
            bool rootOnly = name.StartsWith("/");
            string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
            foreach (GameObject go in Lifecycle.s_GameObjects.ToArray())
            {
                if (go.m_Destroyed || go.m_Name != parts[0] || rootOnly && go.m_Transform.m_Parent != null || !go.activeInHierarchy) continue;
                if (parts.Length == 1) return go;
                Transform t = go.m_Transform.Find(parts[1]);
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            GameObject[] all = FindGameObjectsWithTag(tag);
            return all.Length > 0 ? all[0] : null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that is not defined simply matches nothing here, giving an empty array,
            // whereas Unity throws a UnityException for an undefined tag.
            return Lifecycle.s_GameObjects.FindAll(go => !go.m_Destroyed && go.tag == tag && go.activeInHierarchy).ToArray();
        }
    }
}
