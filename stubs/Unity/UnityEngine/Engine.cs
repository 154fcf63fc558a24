// Stand-in for Unity's player loop: the one call that advances a frame, message dispatch by reflection, Awake on
// activation, Destroy at the end of the frame, and prefab references restored with blank placeholders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        public const float DefaultDeltaTime = 1f / 30f;

        /// <summary>One frame: Start for components not yet started, Update, coroutine steps, then pending Destroys.</summary>
        public static void RunFrame(float deltaTime = DefaultDeltaTime)
        {
            // This frame has no FixedUpdate or LateUpdate step, unlike Unity's loop, which also
            // runs both.
            var s = Scene.Current;
            s.frameCount++;
            s.deltaTime = deltaTime;
            s.time += deltaTime;
            var list = new List<MonoBehaviour>();
            foreach (var root in s.roots.ToArray()) Gather(root, list);
            foreach (var mb in list)
            {
                if (mb.m_Started || !mb.enabled || !Alive(mb)) continue;
                mb.m_Started = true;
                if (Call(mb, "Start") is IEnumerator routine) mb.StartCoroutine(routine);
            }
            foreach (var mb in list)
                if (mb.m_Started && mb.enabled && Alive(mb)) Call(mb, "Update");
            foreach (var mb in list)
            {
                if (!Alive(mb)) continue;
                foreach (var co in mb.m_Coroutines.ToArray()) co.Step(s);
                mb.m_Coroutines.RemoveAll(co => co.m_Done);
            }
            while (s.destroyQueue.Count > 0)
            {
                var queue = s.destroyQueue.ToArray();
                s.destroyQueue.Clear();
                foreach (var o in queue) DestroyNow(o);
            }
        }

        public static void RunFrames(int count, float deltaTime = DefaultDeltaTime)
        {
            for (int i = 0; i < count; i++) RunFrame(deltaTime);
        }

        static bool Alive(Component c) { return !c.m_Destroyed && c.gameObject.Live; }

        static void Gather(GameObject go, List<MonoBehaviour> list)
        {
            if (go.m_Destroyed || !go.activeSelf) return;
            foreach (var c in go.m_Components)
                if (c is MonoBehaviour mb) list.Add(mb);
            foreach (var child in go.transform.m_Children.ToArray()) Gather(child.gameObject, list);
        }

        internal static void Awake(Component c)
        {
            if (c.m_Awoken) return;
            c.m_Awoken = true;
            if (c.gameObject.IsPlaceholder) FillReferences(c);
            if (c is MonoBehaviour mb) Call(mb, "Awake");
        }

        /// <summary>
        /// Activation sends only Awake here; Unity also sends OnEnable to enabled behaviours, and
        /// OnDisable on deactivation, where this stub only stops coroutines.
        /// </summary>
        internal static void OnActivated(GameObject go)
        {
            if (!go.Live) return;
            foreach (var c in go.m_Components.ToArray())
                if (!c.m_Destroyed) Awake(c);
            foreach (var child in go.transform.m_Children.ToArray()) OnActivated(child.gameObject);
        }

        internal static void OnDeactivated(GameObject go)
        {
            foreach (var c in go.m_Components)
                if (c is MonoBehaviour mb) mb.StopAllCoroutines();
            foreach (var child in go.transform.m_Children) OnDeactivated(child.gameObject);
        }

        /// <summary>
        /// No OnDestroy is sent here, unlike Unity, which calls it on the components of a destroyed
        /// object that had been active.
        /// </summary>
        static void DestroyNow(Object o)
        {
            if (o.m_Destroyed) return;
            if (o is GameObject go)
            {
                foreach (var child in go.transform.m_Children.ToArray()) DestroyNow(child.gameObject);
                OnDeactivated(go);
                go.transform.SetParentRaw(null);
                Scene.Current.roots.Remove(go);
                foreach (var c in go.m_Components) c.m_Destroyed = true;
                go.m_Destroyed = true;
            }
            else if (o is Component c)
            {
                if (c is MonoBehaviour mb) mb.StopAllCoroutines();
                c.gameObject.m_Components.Remove(c);
                c.m_Destroyed = true;
            }
        }

        // ---- messages, found by name on the runtime type (private ones of base classes included) ----

        static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();

        static MethodInfo FindMethod(Type type, string name)
        {
            lock (s_Methods)
            {
                if (s_Methods.TryGetValue((type, name), out var found)) return found;
                for (var t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                    foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (m.Name == name && m.GetParameters().Length <= 1 && !m.ContainsGenericParameters
                            && (found == null || m.GetParameters().Length < found.GetParameters().Length))
                            found = m;
                s_Methods[(type, name)] = found;
                return found;
            }
        }

        static object Call(MonoBehaviour mb, string name)
        {
            var m = FindMethod(mb.GetType(), name);
            return m != null && m.GetParameters().Length == 0 ? Run(m, mb, null) : null;
        }

        internal static bool Invoke(MonoBehaviour mb, string name, object[] args)
        {
            var m = FindMethod(mb.GetType(), name);
            if (m == null) return false;
            var ps = m.GetParameters();
            if (ps.Length == 0) Run(m, mb, null);
            else if (args != null) Run(m, mb, args);
            else return false;
            return true;
        }

        /// <summary>
        /// An exception from a message leaves RunFrame here and skips the rest of the frame; Unity
        /// logs it and goes on with the other scripts.
        /// </summary>
        static object Run(MethodInfo m, object target, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        // ---- placeholders: a component on a placeholder gets its null serialized references before Awake ----

        internal static bool IsSerialized(FieldInfo f)
        {
            return !f.IsStatic && !f.IsInitOnly && !f.IsLiteral && !f.IsDefined(typeof(NonSerializedAttribute), false)
                && (f.IsPublic || f.IsDefined(typeof(SerializeField), true))
                && !typeof(Delegate).IsAssignableFrom(f.FieldType);
        }

        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour)
                 && t != typeof(Component) && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (IsSerialized(f)) yield return f;
        }

        /// <summary>
        /// Unity leaves an unassigned serialized reference null; this stub fills it from a child
        /// named after the field, created when missing.
        /// </summary>
        static void FillReferences(Component c)
        {
            var filling = Scene.Current.filling;
            filling.Add(c.GetType());
            foreach (var f in SerializedFields(c.GetType()))
            {
                var type = f.FieldType;
                // The stand-in's own private state (a sprite's atlas) is no prefab reference.
                if (!f.IsPublic && f.DeclaringType.Assembly == typeof(Object).Assembly) continue;
                if (!typeof(Object).IsAssignableFrom(type) || (Object)f.GetValue(c) != null) continue;
                if (type != typeof(GameObject) && type != typeof(Transform) && !GameObject.CanCreate(type)) continue;
                var child = c.transform.FindChild(f.Name);
                // A type this chain of filling is filling already would nest without end: it is not created again.
                if (filling.Contains(type) && (child == null || child.gameObject.FindComponent(type) == null)) continue;
                if (child == null)
                {
                    child = new GameObject(f.Name).transform;
                    child.parent = c.transform;
                }
                if (type == typeof(GameObject)) f.SetValue(c, child.gameObject);
                else if (type == typeof(Transform)) f.SetValue(c, child);
                else f.SetValue(c, child.gameObject.GetComponent(type));
            }
            filling.RemoveAt(filling.Count - 1);
        }
    }

    /// <summary>Instantiate: copies a hierarchy and its serialized fields, remapping references inside it.</summary>
    internal static class Cloner
    {
        internal static Object Clone(Object original, Transform parent)
        {
            var src = original as GameObject ?? (original as Component)?.gameObject;
            if (src == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var map = new Dictionary<Object, Object>();
            var copy = CloneTree(src, map);
            copy.name = src.name + "(Clone)";
            copy.m_Placeholder = src.IsPlaceholder;
            foreach (var pair in map)
                if (pair.Key is Component sc && !(sc is Transform))
                    CopyFields(sc, pair.Value, map);
            if (parent != null) copy.transform.SetParentRaw(parent);
            Engine.OnActivated(copy);
            return map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var dst = new GameObject(src.name);
            dst.m_Placeholder = src.m_Placeholder;
            if (!src.activeSelf) dst.SetActive(false);
            dst.transform.localPosition = src.transform.localPosition;
            dst.transform.localScale = src.transform.localScale;
            map[src] = dst;
            map[src.transform] = dst.transform;
            foreach (var c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                var dc = (Component)Activator.CreateInstance(c.GetType(), true);
                dc.m_GameObject = dst;
                if (c is Behaviour b) ((Behaviour)dc).enabled = b.enabled;
                dst.m_Components.Add(dc);
                map[c] = dc;
            }
            foreach (var child in src.transform.m_Children)
                if (!child.gameObject.m_Destroyed) CloneTree(child.gameObject, map).transform.SetParentRaw(dst.transform);
            return dst;
        }

        static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
        {
            foreach (var f in Engine.SerializedFields(src.GetType()))
                if (TryClone(f.GetValue(src), map, out var value)) f.SetValue(dst, value);
        }

        // Unity serializes Object references, primitives, strings, enums, structs, arrays, lists and [Serializable]
        // classes of the project; other values keep the clone's own initial value.
        static bool TryClone(object v, Dictionary<Object, Object> map, out object result)
        {
            result = null;
            if (v == null) return true;
            if (v is Object o)
            {
                result = o.m_Destroyed ? null : map.TryGetValue(o, out var m) ? m : o;
                return true;
            }
            var t = v.GetType();
            if (t.IsValueType || v is string) { result = v; return true; }
            if (v is Array a)
            {
                var arr = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++)
                    if (TryClone(a.GetValue(i), map, out var e)) arr.SetValue(e, i);
                result = arr;
                return true;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(t);
                foreach (var item in (IList)v)
                    if (TryClone(item, map, out var e)) list.Add(e);
                result = list;
                return true;
            }
            if (t.IsDefined(typeof(SerializableAttribute), false) && !(v is Delegate) && !(t.Namespace ?? "").StartsWith("System"))
            {
                result = Activator.CreateInstance(t, true);
                CopyFields(v, result, map);
                return true;
            }
            return false;
        }
    }
}
