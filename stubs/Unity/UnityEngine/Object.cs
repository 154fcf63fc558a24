// Stand-in for UnityEngine.Object: names, Destroy at the end of the frame, Instantiate, Unity's "== null".
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string m_Name = "";
        internal bool m_Destroyed;

        public string name
        {
            get { return GetName(); }
            set { SetName(value); }
        }

        internal virtual string GetName() { return m_Name; }
        internal virtual void SetName(string value) { m_Name = value; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object x, Object y)
        {
            if (IsNull(x)) return IsNull(y);
            return !IsNull(y) && ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) { return !(x == y); }

        public static implicit operator bool(Object o) { return !IsNull(o); }

        /// <summary>Destroys the object at the end of the current frame (see Engine.RunFrame).</summary>
        public static void Destroy(Object obj)
        {
            if (IsNull(obj)) return;
            var queue = Scene.Current.destroyQueue;
            if (!queue.Contains(obj)) queue.Add(obj);
        }

        /// <summary>Clones a GameObject (or a component's GameObject) with its children and components;
        /// references that point inside the original hierarchy point inside the clone.</summary>
        public static Object Instantiate(Object original)
        {
            return Cloner.Clone(original, null);
        }

        public override string ToString() { return name; }
    }

    /// <summary>The stand-in's world, one per flow of execution: each xunit test (run in parallel) gets its own.</summary>
    internal sealed class Scene
    {
        static readonly System.Threading.AsyncLocal<Scene> s_Current = new System.Threading.AsyncLocal<Scene>();
        internal static Scene Current { get { return s_Current.Value ??= new Scene(); } }

        internal readonly List<GameObject> roots = new List<GameObject>();
        internal readonly List<Object> destroyQueue = new List<Object>();
        internal readonly List<Type> filling = new List<Type>();
        internal readonly Dictionary<string, GameObject> resources = new Dictionary<string, GameObject>();
        internal float time;
        internal float deltaTime = Engine.DefaultDeltaTime;
        internal int frameCount;
    }
}
