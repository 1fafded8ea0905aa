// Stand-in for the Unity engine: the internal object registry, life-cycle messages, destruction and Instantiate cloning.
#pragma warning disable SYSLIB0050
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Lifecycle
    {
        internal static readonly List<GameObject> s_GameObjects = new List<GameObject>();
        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> s_PendingStart = new List<MonoBehaviour>();
        static readonly List<KeyValuePair<Object, float>> s_DestroyQueue = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo[]> s_Methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo[]>();
        const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        /// <summary>The objects made while a host fills a loaded scene; null when no scene is being filled.</summary>
        internal static List<GameObject> s_Filling;

        /// <summary>Runs the host's fill of a loaded scene, then wakes what it made as a loaded scene wakes: Awake and OnEnable of all, Starts later.</summary>
        internal static void FillScene(Action fill)
        {
            List<GameObject> made = s_Filling = new List<GameObject>();
            try { fill(); }
            catch (Exception e) { Debug.LogException(e); }
            finally { s_Filling = null; }
            foreach (GameObject go in made) go.m_Building = false;
            foreach (GameObject go in made)
            {
                Transform parent = go.m_Transform.m_Parent;
                if ((parent == null || !made.Contains(parent.m_GameObject)) && go.activeInHierarchy) Activate(go);
            }
        }

        internal static void Clear()
        {
            // Objects made while others are destroyed (a singleton asked for in OnDisable) go too.
            for (int pass = 0; pass < 10 && s_GameObjects.Count > 0; pass++)
                foreach (GameObject go in s_GameObjects.ToArray())
                    if (go.m_Transform.m_Parent == null) DestroyNow(go);
            s_GameObjects.Clear();
            s_Behaviours.Clear();
            s_PendingStart.Clear();
            s_DestroyQueue.Clear();
        }

        internal static Component AddComponent(GameObject go, Type type, bool life)
        {
            if (type == typeof(Transform)) return go.m_Transform;
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type t in new[] { rc.m_Type0, rc.m_Type1 })
                    if (t != null && !t.IsAbstract && go.GetComponent(t) == null) AddComponent(go, t, life);
            Component c = (Component)Activator.CreateInstance(type, true);
            Attach(go, c);
            if (life && c is MonoBehaviour mb && !go.m_Building && go.activeInHierarchy) Wake(mb);
            return c;
        }

        internal static void Attach(GameObject go, Component c)
        {
            c.m_GameObject = go;
            go.m_Components.Add(c);
            if (c is MonoBehaviour mb) s_Behaviours.Add(mb);
        }

        static void Wake(MonoBehaviour mb)
        {
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                Call(mb, "Awake");
            }
            if (mb.m_Destroyed || !mb.m_Enabled || mb.m_Live || !mb.m_GameObject.activeInHierarchy) return;
            mb.m_Live = true;
            Call(mb, "OnEnable");
            if (!mb.m_Started && !mb.m_StartQueued)
            {
                mb.m_StartQueued = true;
                s_PendingStart.Add(mb);
            }
        }

        static void Sleep(MonoBehaviour mb)
        {
            if (!mb.m_Live) return;
            mb.m_Live = false;
            Call(mb, "OnDisable");
        }

        internal static void ActiveChanged(GameObject go, bool was)
        {
            if (go.m_Building || go.m_Destroyed) return;
            bool now = go.activeInHierarchy;
            if (now && !was) Activate(go);
            else if (was && !now) Deactivate(go);
        }

        internal static void Activate(GameObject go)
        {
            if (go.m_Building) return;
            // Children as they were: one that an Awake moves elsewhere still wakes, as in a loaded scene.
            Transform[] children = go.m_Transform.m_Children.ToArray();
            foreach (Component c in go.m_Components.ToArray())
                if (c is MonoBehaviour mb && !mb.m_Destroyed && go.activeInHierarchy) Wake(mb);
            foreach (Transform t in children)
                if (t.m_GameObject.m_Active) Activate(t.m_GameObject);
        }

        static void Deactivate(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
                if (c is MonoBehaviour mb)
                {
                    Sleep(mb);
                    Coroutines.Stop(mb, r => true);
                }
            foreach (Transform t in go.m_Transform.m_Children.ToArray())
                if (t.m_GameObject.m_Active) Deactivate(t.m_GameObject);
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            GameObject go = mb.m_GameObject;
            if (go == null || go.m_Building || !mb.m_Awoken || !go.activeInHierarchy) return;
            if (mb.m_Enabled) Wake(mb);
            else Sleep(mb);
        }

        internal static void RunStarts()
        {
            for (int guard = 0; s_PendingStart.Count > 0 && guard < 100; guard++)
            {
                MonoBehaviour[] batch = s_PendingStart.ToArray();
                s_PendingStart.Clear();
                foreach (MonoBehaviour mb in batch)
                {
                    mb.m_StartQueued = false;
                    if (mb.m_Destroyed || mb.m_Started || !mb.m_Live) continue;
                    mb.m_Started = true;
                    Call(mb, "Start");
                }
            }
        }

        internal static void RunMessage(string name)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (mb.m_Started && mb.m_Live && !mb.m_Destroyed) Call(mb, name);
        }

        internal static void QueueDestroy(Object obj, float time)
        {
            s_DestroyQueue.Add(new KeyValuePair<Object, float>(obj, time));
        }

        internal static void ProcessDestroys()
        {
            if (s_DestroyQueue.Count == 0) return;
            foreach (KeyValuePair<Object, float> p in s_DestroyQueue.ToArray())
                if (p.Value <= Time.time)
                {
                    s_DestroyQueue.Remove(p);
                    DestroyNow(p.Key);
                }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy) Deactivate(go);
                List<GameObject> tree = new List<GameObject>();
                CallDestroy(go, tree);
                foreach (GameObject g in tree)
                {
                    foreach (Component c in g.m_Components) Forget(c);
                    g.m_Destroyed = true;
                    s_GameObjects.Remove(g);
                }
                go.m_Transform.m_Parent?.m_Children.Remove(go.m_Transform);
            }
            else if (obj is Transform) Debug.LogError("Destroying the transform component is not allowed.");
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb)
                {
                    Sleep(mb);
                    if (mb.m_Awoken) Call(mb, "OnDestroy");
                }
                c.m_GameObject?.m_Components.Remove(c);
                Forget(c);
            }
            else obj.m_Destroyed = true;
        }

        static void CallDestroy(GameObject go, List<GameObject> tree)
        {
            tree.Add(go);
            foreach (Component c in go.m_Components.ToArray())
                if (c is MonoBehaviour mb && mb.m_Awoken) Call(mb, "OnDestroy");
            foreach (Transform t in go.m_Transform.m_Children.ToArray()) CallDestroy(t.m_GameObject, tree);
        }

        static void Forget(Component c)
        {
            c.m_Destroyed = true;
            if (c is MonoBehaviour mb)
            {
                s_Behaviours.Remove(mb);
                Coroutines.Stop(mb, r => true);
                Coroutines.CancelInvoke(mb, null);
            }
        }

        internal static List<Object> FindAll(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in s_GameObjects)
            {
                if (go.m_Destroyed || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (Component c in go.m_Components)
                    if (type.IsInstanceOfType(c)) found.Add(c);
            }
            return found;
        }

        internal static List<Component> Collect(GameObject go, Type type, bool children, bool includeInactive, bool parents)
        {
            List<Component> found = new List<Component>();
            if (parents)
            {
                for (Transform t = go.m_Transform; t != null; t = t.m_Parent)
                    if (includeInactive || t.m_GameObject.activeInHierarchy) AddOfType(t.m_GameObject, type, found);
            }
            else if (children) CollectTree(go, type, includeInactive, found);
            else AddOfType(go, type, found);
            return found;
        }

        static void CollectTree(GameObject go, Type type, bool includeInactive, List<Component> found)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            AddOfType(go, type, found);
            foreach (Transform t in go.m_Transform.m_Children) CollectTree(t.m_GameObject, type, includeInactive, found);
        }

        static void AddOfType(GameObject go, Type type, List<Component> found)
        {
            foreach (Component c in go.m_Components)
                if (type.IsInstanceOfType(c)) found.Add(c);
        }

        internal static void Send(GameObject go, string name, object value, SendMessageOptions options, int direction)
        {
            bool found = false;
            List<GameObject> targets = new List<GameObject>();
            if (direction < 0)
                for (Transform t = go.m_Transform; t != null; t = t.m_Parent) targets.Add(t.m_GameObject);
            else if (direction > 0) AddTree(go, targets);
            else targets.Add(go);
            foreach (GameObject g in targets)
            {
                if (!g.activeInHierarchy) continue;
                foreach (Component c in g.m_Components.ToArray())
                    if (c is MonoBehaviour mb && !mb.m_Destroyed)
                    {
                        CallMethod(mb, name, value, false, out bool hit);
                        found |= hit;
                    }
            }
            if (!found && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + name + " has no receiver!");
        }

        static void AddTree(GameObject go, List<GameObject> targets)
        {
            targets.Add(go);
            foreach (Transform t in go.m_Transform.m_Children) AddTree(t.m_GameObject, targets);
        }

        internal static void Call(MonoBehaviour mb, string name) { CallMethod(mb, name, null, false, out _); }

        static MethodInfo[] Methods(Type type, string name)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
            if (s_Methods.TryGetValue(key, out MethodInfo[] ms)) return ms;
            List<MethodInfo> list = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(AnyInstance))
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1) list.Add(m);
            return s_Methods[key] = list.ToArray();
        }

        /// <summary>Calls a method by name (0 or 1 argument); an IEnumerator result is started as a coroutine unless raw.</summary>
        internal static object CallMethod(MonoBehaviour mb, string name, object value, bool raw, out bool found)
        {
            MethodInfo pick = null;
            foreach (MethodInfo m in Methods(mb.GetType(), name))
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value))) { pick = m; break; }
                if (ps.Length == 0 && pick == null) pick = m;
            }
            found = pick != null;
            if (pick == null) return null;
            object result = null;
            try
            {
                result = pick.Invoke(mb, pick.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            if (!raw && result is IEnumerator routine) return mb.StartCoroutine(routine);
            return result;
        }
    }

    internal static class Cloner
    {
        static readonly object Skip = new object();
        const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static Object Clone(Object original, Transform parent, bool placed, Vector3 position, Quaternion rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject go = original as GameObject ?? (original as Component)?.m_GameObject;
            if (go == null)
            {
                Object copy = original.ShallowCopy();
                copy.m_Name = original.m_Name + "(Clone)";
                return copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<GameObject> made = new List<GameObject>();
            GameObject root = Shell(go, map, made);
            foreach (KeyValuePair<Object, Object> p in map)
                if (p.Key is Component c && !(c is Transform)) CopyFields(c, p.Value, map);
            root.m_Name = go.m_Name + "(Clone)";
            Transform rt = root.m_Transform;
            if (parent != null)
            {
                rt.m_Parent = parent;
                parent.m_Children.Add(rt);
            }
            if (placed)
            {
                rt.position = position;
                rt.rotation = rotation;
            }
            foreach (GameObject g in made) g.m_Building = false;
            if (root.activeInHierarchy) Lifecycle.Activate(root);
            return original is GameObject ? root : map[original];
        }

        static GameObject Shell(GameObject src, Dictionary<Object, Object> map, List<GameObject> made)
        {
            GameObject dst = new GameObject(src.m_Name, true) { m_Active = src.m_Active, tag = src.tag, layer = src.layer };
            made.Add(dst);
            Transform s = src.m_Transform, d = dst.m_Transform;
            map[src] = dst;
            map[s] = d;
            d.m_LocalPosition = s.m_LocalPosition;
            d.m_LocalRotation = s.m_LocalRotation;
            d.m_LocalScale = s.m_LocalScale;
            foreach (Component c in src.m_Components)
            {
                if (c is Transform) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                if (c is Behaviour b) ((Behaviour)n).m_Enabled = b.m_Enabled;
                Lifecycle.Attach(dst, n);
                map[c] = n;
            }
            foreach (Transform t in s.m_Children)
            {
                GameObject child = Shell(t.m_GameObject, map, made);
                child.m_Transform.m_Parent = d;
                d.m_Children.Add(child.m_Transform);
            }
            return dst;
        }

        static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
        {
            for (Type t = src.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                bool all = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(AnyInstance))
                {
                    if (!all && ((f.Attributes & FieldAttributes.NotSerialized) != 0 || f.IsInitOnly || !f.IsPublic && !f.IsDefined(typeof(SerializeField), false))) continue;
                    object v = Copy(f.GetValue(src), map, all, 0);
                    if (v != Skip) f.SetValue(dst, v);
                }
            }
        }

        static object Copy(object v, Dictionary<Object, Object> map, bool all, int depth)
        {
            if (v == null) return all ? null : Skip;
            if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
            Type t = v.GetType();
            if (t.IsValueType || v is string) return v;
            if (depth > 7) return Skip;
            if (v is Array a && a.Rank == 1)
            {
                Array r = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++)
                {
                    object e = Copy(a.GetValue(i), map, all, depth + 1);
                    r.SetValue(e == Skip ? a.GetValue(i) : e, i);
                }
                return r;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList l = (IList)Activator.CreateInstance(t);
                foreach (object item in (IList)v)
                {
                    object e = Copy(item, map, all, depth + 1);
                    l.Add(e == Skip ? item : e);
                }
                return l;
            }
            if (all) return v;
            if ((t.Attributes & TypeAttributes.Serializable) == 0 || t.Assembly == typeof(object).Assembly || typeof(Delegate).IsAssignableFrom(t)) return Skip;
            object n = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
            for (Type b = t; b != null && b != typeof(object); b = b.BaseType)
                foreach (FieldInfo f in b.GetFields(AnyInstance))
                {
                    if ((f.Attributes & FieldAttributes.NotSerialized) != 0) continue;
                    object fv = Copy(f.GetValue(v), map, false, depth + 1);
                    f.SetValue(n, fv == Skip ? f.GetValue(v) : fv);
                }
            return n;
        }
    }
}
