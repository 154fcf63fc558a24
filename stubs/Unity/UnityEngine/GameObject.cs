// Stand-in for UnityEngine.GameObject: components, active state, SendMessage, and placeholders for missing art.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        readonly Transform m_Transform;
        bool m_Active = true;
        // Set on assets loaded by Resources.Load (blank placeholders for prefabs that are not here) and kept by
        // their clones; every descendant of a placeholder is one too.
        internal bool m_Placeholder;
        // A loaded asset is not in the scene: its components get no Awake/Start/Update.
        internal bool m_Asset;

        public GameObject(string name)
        {
            this.name = name;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            Scene.Current.roots.Add(this);
        }

        public Transform transform { get { return m_Transform; } }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return m_Active; } }

        public bool activeInHierarchy
        {
            get { return m_Active && (m_Transform.parent == null || m_Transform.parent.gameObject.activeInHierarchy); }
        }

        internal GameObject Root
        {
            get { var t = m_Transform; while (t.parent != null) t = t.parent; return t.gameObject; }
        }

        internal bool IsPlaceholder
        {
            get { for (var t = m_Transform; t != null; t = t.parent) if (t.gameObject.m_Placeholder) return true; return false; }
        }

        internal bool InScene { get { return !Root.m_Asset; } }

        internal bool Live { get { return activeInHierarchy && InScene && !m_Destroyed; } }

        public void SetActive(bool value)
        {
            if (m_Active == value) return;
            bool was = activeInHierarchy;
            m_Active = value;
            bool now = activeInHierarchy;
            if (!was && now) Engine.OnActivated(this);
            else if (was && !now) Engine.OnDeactivated(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            if (!CanCreate(type)) throw new ArgumentException("Cannot add a component of type " + type);
            var c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = this;
            m_Components.Add(c);
            if (Live) Engine.Awake(c);
            return c;
        }

        internal static bool CanCreate(Type type)
        {
            return typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !type.ContainsGenericParameters
                && type != typeof(Transform);
        }

        internal Component FindComponent(Type type)
        {
            foreach (var c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        /// <summary>The component of the type; on a placeholder a missing one is created on request.</summary>
        public Component GetComponent(Type type)
        {
            var c = FindComponent(type);
            // Unity's GetComponent never adds a component and returns null when none matches. This
            // stub adds the missing component on a placeholder, so a test can reach any component
            // of a blank prefab.
            if (c == null && IsPlaceholder && CanCreate(type)) c = AddComponent(type);
            return c;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public T[] GetComponents<T>()
        {
            var result = new List<T>();
            foreach (var c in m_Components)
                if (!c.m_Destroyed && c is T t) result.Add(t);
            return result.ToArray();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var result = new List<T>();
            Collect(this, includeInactive, result);
            return result.ToArray();
        }

        static void Collect<T>(GameObject go, bool includeInactive, List<T> result)
        {
            if (go.m_Destroyed || (!includeInactive && !go.activeInHierarchy)) return;
            foreach (var c in go.m_Components)
                if (!c.m_Destroyed && c is T t) result.Add(t);
            foreach (var child in go.m_Transform.m_Children.ToArray())
                Collect(child.gameObject, includeInactive, result);
        }

        /// <summary>Calls the method of that name (private ones included) on each MonoBehaviour of an active object.
        /// A host delivers a click as SendMessage("OnClick").</summary>
        public void SendMessage(string methodName)
        {
            Send(methodName, null);
        }

        public void SendMessage(string methodName, object value)
        {
            Send(methodName, new[] { value });
        }

        void Send(string methodName, object[] args)
        {
            if (!activeInHierarchy) return;
            bool received = false;
            foreach (var c in m_Components.ToArray())
                if (c is MonoBehaviour mb && !mb.m_Destroyed)
                    received |= Engine.Invoke(mb, methodName, args);
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }
}
