/*
 * Each frame, Update first passes every waiting server message to the player context, then ticks
 * each running network transaction task. Awake registers the component as the static instance and
 * makes a fresh player context. Connect must supply a connection before Send is used.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Quaterex.ProjectM.Core
{
    /// <summary>
    /// The client's start: holds the player's context and the server connection, delivers the
    /// server's messages and ticks the running network tasks once a frame.
    /// </summary>
    public class GameClient : MonoBehaviour
    {
        public static GameClient instance;

        public PlayerContext playerContext;

        private IServerConnection m_connection;
        private readonly List<NetworkTransactionTask> m_runningTasks = new List<NetworkTransactionTask>();

        void Awake()
        {
            instance = this;
            playerContext = new PlayerContext();
        }

        public void Connect(IServerConnection connection)
        {
            m_connection = connection;
        }

        internal void Send(object msg)
        {
            m_connection.Send(msg);
        }

        internal void AddTask(NetworkTransactionTask task)
        {
            m_runningTasks.Add(task);
        }

        internal void RemoveTask(NetworkTransactionTask task)
        {
            m_runningTasks.Remove(task);
        }

        void Update()
        {
            object msg;
            // Receive is read until it returns null, so a frame's whole backlog is handled before
            // any task ticks; with no connection only the tasks tick.
            while (m_connection != null && (msg = m_connection.Receive()) != null)
                playerContext.OnMessage(msg);
            // Ticks a copy of the list, so a task may add or remove tasks, itself included, during
            // its Tick; a task added now first ticks next frame.
            foreach (NetworkTransactionTask task in m_runningTasks.ToArray())
                task.Tick();
        }

        void OnDestroy()
        {
            // Only the registered component clears the field, so a newer instance stays
            // registered.
            if (instance == this)
                instance = null;
        }
    }
}
