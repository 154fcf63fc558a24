using System;
using UnityEngine;

namespace Quaterex.ProjectM.Core
{
    /// <summary>
    /// One request and its reply. Start registers the ack handlers, sends, and waits while GameClient
    /// ticks it; the subclass sets isSuccess and calls Stop when its ack arrives. With no ack within
    /// the timeout it stops with isSuccess false.
    /// </summary>
    public class NetworkTransactionTask
    {
        // Only the timeout is used: nothing in the client reads the other arguments.
        public NetworkTransactionTask(string name, int flags, float timeout, bool blockUI, object userData)
        {
            m_timeout = timeout;
        }

        public void Start()
        {
            GameClient.instance.AddTask(this);
            RegisterNetworkEvent();
            StartNetWorking();
        }

        public void Stop()
        {
            UnregisterNetworkEvent();
            GameClient.instance.RemoveTask(this);
            if (EventOnStop != null)
                EventOnStop(this);
        }

        internal void Tick()
        {
            m_elapsed += Time.deltaTime;
            if (m_elapsed >= m_timeout)
                Stop();
        }

        protected virtual void RegisterNetworkEvent() { }

        protected virtual void UnregisterNetworkEvent() { }

        protected virtual void StartNetWorking() { }

        public bool isSuccess { get; protected set; }

        public event Action<NetworkTransactionTask> EventOnStop;

        private readonly float m_timeout;
        private float m_elapsed;
    }
}
