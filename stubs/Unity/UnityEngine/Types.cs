// Stand-in for small UnityEngine types: Vector3, Color, Time, Debug, Resources, AnimationCurve, ParticleSystem
// and the inspector attributes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public Vector3(float x, float y) : this(x, y, 0f) { }

        public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }

        public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * t; }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public Color(float r, float g, float b) : this(r, g, b, 1f) { }

        public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
    }

    public static class Time
    {
        /// <summary>Seconds of the current frame, as given to Engine.RunFrame.</summary>
        public static float deltaTime { get { return Scene.Current.deltaTime; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }

        public static void LogError(object message) { Console.Error.WriteLine(message); }
    }

    public static class Resources
    {
        /// <summary>The art is not here: every path loads a blank placeholder prefab (the same one for a path).
        /// Instantiate it to get a scene object.</summary>
        public static Object Load(string path)
        {
            var s = Scene.Current;
            if (!s.resources.TryGetValue(path, out var go) || go == null)
            {
                var last = path.Substring(path.LastIndexOf('/') + 1);
                int dot = last.LastIndexOf('.');
                go = new GameObject(dot > 0 ? last.Substring(0, dot) : last);
                s.roots.Remove(go);
                go.m_Asset = true;
                go.m_Placeholder = true;
                s.resources[path] = go;
            }
            return go;
        }
    }

    public struct Keyframe
    {
        public Keyframe(float time, float value) { this.time = time; this.value = value; }

        public float time { get; set; }

        public float value { get; set; }
    }

    public class AnimationCurve
    {
        readonly List<KeyValuePair<float, float>> m_Keys = new List<KeyValuePair<float, float>>();

        public int length { get { return m_Keys.Count; } }

        /// <summary>A copy of the keys, in time order.</summary>
        public Keyframe[] keys { get { return m_Keys.ConvertAll(k => new Keyframe(k.Key, k.Value)).ToArray(); } }

        /// <summary>Adds a key kept in time order; returns its index, or -1 when a key already has that time.</summary>
        public int AddKey(float time, float value)
        {
            int i = 0;
            while (i < m_Keys.Count && m_Keys[i].Key < time) i++;
            if (i < m_Keys.Count && m_Keys[i].Key == time) return -1;
            m_Keys.Insert(i, new KeyValuePair<float, float>(time, value));
            return i;
        }
    }

    /// <summary>No particles are simulated or drawn here.</summary>
    public class ParticleSystem : Component
    {
        public void Play() { }

        public void Stop() { }

        public void Clear() { }
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public sealed class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }
}
