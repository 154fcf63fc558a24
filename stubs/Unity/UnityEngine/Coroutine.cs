// Stand-in for UnityEngine.Coroutine and WaitForSeconds.
using System.Collections;

namespace UnityEngine
{
    public sealed class WaitForSeconds
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    /// <summary>A running routine: yield null waits a frame, WaitForSeconds waits game time.</summary>
    public sealed class Coroutine
    {
        readonly IEnumerator m_Routine;
        float m_WaitUntil = float.MinValue;
        int m_LastFrame = -1;
        internal bool m_Done;

        internal Coroutine(IEnumerator routine) { m_Routine = routine; }

        internal void Step(Scene s)
        {
            if (m_Done || m_LastFrame == s.frameCount) return;
            m_LastFrame = s.frameCount;
            if (s.time + 1e-4f < m_WaitUntil) return;
            // Other yields wait one frame here; Unity waits until a yielded Coroutine ends.
            if (!m_Routine.MoveNext()) m_Done = true;
            else if (m_Routine.Current is WaitForSeconds w) m_WaitUntil = s.time + w.m_Seconds;
        }
    }
}
