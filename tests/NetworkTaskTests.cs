/*
 * Runs client network tasks against an in-process GameServer, stepping engine frames until each
 * task raises EventOnStop. A normal server answers select, refresh and purchase requests;
 * LateServer holds requests so a task must end at its timeout, then releases them to check that
 * the late ack is ignored.
 */
using System.Collections.Generic;
using GameServerStub;
using Quaterex.ProjectM.Core;
using Quaterex.ProjectM.Tasks;
using UnityEngine;
using Xunit;

// GameClient.instance is one static for the process: tests that start a GameClient share this collection.
[Collection("GameClient")]
public class NetworkTaskTests
{
    static void StartClient(IServerConnection connection)
    {
        new GameObject("GameClient").AddComponent<GameClient>().Connect(connection);
    }

    /// <summary>
    /// Subscribes before Start so an immediate stop is still seen, then runs up to maxFrames
    /// frames, leaving early once stopped.
    /// </summary>
    static void Run(NetworkTransactionTask task, int maxFrames = 5)
    {
        bool stopped = false;
        task.EventOnStop += t => stopped = true;
        task.Start();
        for (int i = 0; i < maxFrames && !stopped; i++)
            Engine.RunFrame();
        Assert.True(stopped);
    }

    [Fact]
    public void TasksEndOnTheServersAcks()
    {
        StartClient(new GameServer(3, 1));
        var select = new YungongJuqiSelectContentReqNetTask(2);
        Run(select);
        Assert.True(select.isSuccess);
        Assert.Equal(GameServer.ResultOk, select.Result);

        var refresh = new YungongJuqiRefreshContentReqNetTask();
        Run(refresh);
        Assert.True(refresh.isSuccess);

        var acks = new List<(int, int)>();
        // Subscribed before the purchase starts so its ack is recorded as it arrives.
        GameClient.instance.playerContext.EventOnYungongJuqiActiveCountPurchaseAck +=
            ack => acks.Add((ack.ActiveCountPurchaseNum, ack.ActiveCountLeft));
        var purchase = new YungongJuqiActiveCountPurchaseReqNetTask();
        Run(purchase);
        Assert.True(purchase.isSuccess);
        Assert.Equal((1, 1), acks[0]);
    }

    /// <summary>Holds every request and answers only when told to.</summary>
    class LateServer : IServerConnection
    {
        public readonly GameServer server = new GameServer(3, 1);
        public bool answering;
        readonly Queue<object> m_held = new Queue<object>();
        public void Send(object msg) { m_held.Enqueue(msg); }
        /// <summary>
        /// Forwards held requests only while answering is set; until then every request stays
        /// queued and null is returned.
        /// </summary>
        public object Receive()
        {
            while (answering && m_held.Count > 0) server.Send(m_held.Dequeue());
            return answering ? server.Receive() : null;
        }
    }

    [Fact]
    public void NoAnswerEndsUnsuccessfulAtTheTimeoutAndALateAckIsIgnored()
    {
        var connection = new LateServer();
        StartClient(connection);
        // Index 3 is out of the server's range, so its late ack would carry a nonzero Result.
        var select = new YungongJuqiSelectContentReqNetTask(3);
        int stops = 0;
        select.EventOnStop += t => stops++;
        select.Start();
        // 299 frames of 1/30 s reach about 9.97 s without a stop and two more reach about 10.03 s,
        // so the timeout falls between them.
        Engine.RunFrames(299, 1f / 30f);
        Assert.Equal(0, stops);
        Engine.RunFrames(2, 1f / 30f);
        Assert.Equal(1, stops);
        Assert.False(select.isSuccess);

        // The held request now reaches the server, yet the stop count and a Result of 0 show the
        // stopped task ignores its ack.
        connection.answering = true;
        Engine.RunFrames(2);
        Assert.Equal(1, stops);
        Assert.False(select.isSuccess);
        Assert.Equal(0, select.Result);
    }
}
