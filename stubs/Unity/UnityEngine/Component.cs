// Stand-in for UnityEngine.Component, Behaviour, MonoBehaviour (coroutines) and Transform (parent chain, Find by path).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_GameObject;
        internal bool m_Awoken;

        /// <summary>As in Unity, a destroyed component throws MissingReferenceException here (a transform does not:
        /// the stand-in walks transforms internally).</summary>
        public GameObject gameObject
        {
            get
            {
                if (m_Destroyed && !(this is Transform))
                    throw new MissingReferenceException("The object of type '" + GetType().Name
                        + "' has been destroyed but you are still trying to access it.");
                return m_GameObject;
            }
        }

        public Transform transform { get { return m_GameObject.transform; } }

        internal override string GetName() { return m_GameObject.name; }
        internal override void SetName(string value) { m_GameObject.name = value; }

        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }

        public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            return m_GameObject.GetComponentsInChildren<T>(includeInactive);
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Changing this sends no OnEnable or OnDisable in this stub, unlike Unity, which calls
        /// them when a behaviour on an active object is switched.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();
        internal bool m_Started;

        /// <summary>Runs the routine up to its first yield now, then one step a frame (after Update).</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(routine);
            m_Coroutines.Add(co);
            co.Step(Scene.Current);
            if (co.m_Done) m_Coroutines.Remove(co);
            return co;
        }

        public void StopAllCoroutines()
        {
            foreach (var co in m_Coroutines) co.m_Done = true;
            m_Coroutines.Clear();
        }
    }

    public class Transform : Component
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent
        {
            get { return m_Parent; }
            // Setting the parent leaves localPosition and localScale unchanged in this stub, while
            // Unity keeps the world position and scale and recomputes the local values.
            set
            {
                var go = gameObject;
                bool was = go.activeInHierarchy;
                SetParentRaw(value);
                bool now = go.activeInHierarchy;
                if (!was && now) Engine.OnActivated(go);
                else if (was && !now) Engine.OnDeactivated(go);
            }
        }

        internal void SetParentRaw(Transform value)
        {
            if (m_Parent != null) m_Parent.m_Children.Remove(this);
            else Scene.Current.roots.Remove(gameObject);
            m_Parent = value;
            if (value != null) value.m_Children.Add(this);
            else if (!gameObject.m_Asset) Scene.Current.roots.Add(gameObject);
        }

        public int childCount { get { return m_Children.Count; } }

        public Transform GetChild(int index) { return m_Children[index]; }

        /// <summary>Finds a descendant by a path of child names ("a/b"), inactive ones included. Under a
        /// placeholder a missing child is created on request.</summary>
        public Transform Find(string path)
        {
            var t = this;
            foreach (var part in path.Split('/'))
            {
                var next = t.FindChild(part);
                if (next == null)
                {
                    if (!t.gameObject.IsPlaceholder) return null;
                    next = new GameObject(part).transform;
                    next.parent = t;
                }
                t = next;
            }
            return t;
        }

        internal Transform FindChild(string childName)
        {
            foreach (var c in m_Children)
                if (!c.gameObject.m_Destroyed && c.name == childName) return c;
            return null;
        }
    }
}
