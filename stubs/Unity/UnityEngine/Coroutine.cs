// Stand-in for UnityEngine.YieldInstruction, Coroutine and WaitForSeconds.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    /// <summary>A running routine: yield null waits a frame, WaitForSeconds waits game time, a nested
    /// IEnumerator runs in place, a Coroutine is waited for.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        float m_WaitUntil = float.MinValue;
        Coroutine m_WaitFor;
        int m_LastFrame = -1;
        internal bool m_Done;

        internal Coroutine(IEnumerator routine) { m_Stack.Push(routine); }

        internal void Step(Scene s)
        {
            if (m_Done || m_LastFrame == s.frameCount) return;
            m_LastFrame = s.frameCount;
            if (s.time + 1e-4f < m_WaitUntil) return;
            if (m_WaitFor != null && !m_WaitFor.m_Done) return;
            m_WaitFor = null;
            while (m_Stack.Count > 0)
            {
                var top = m_Stack.Peek();
                if (!top.MoveNext()) { m_Stack.Pop(); continue; }
                switch (top.Current)
                {
                    case WaitForSeconds w: m_WaitUntil = s.time + w.m_Seconds; return;
                    case Coroutine c: m_WaitFor = c; return;
                    case IEnumerator e: m_Stack.Push(e); continue;
                    default: return;
                }
            }
            m_Done = true;
        }
    }
}
