// Stand-in for the game server: runs in process behind the client's IServerConnection and answers
// the Yungong Juqi requests from its own state. Replies wait in a queue until the client reads them.
using System.Collections.Generic;
using Quaterex.ProjectM.Core;
using Quaterex.ProjectM.Protocol;

namespace GameServerStub
{
    public class GameServer : IServerConnection
    {
        public const int ResultOk = 0;
        public const int ResultBadContentIndex = 1;
        public const int ResultNoActiveCount = 2;

        private readonly Queue<object> m_replies = new Queue<object>();
        private readonly int m_contentCount;
        private int m_activeCountLeft;
        private int m_activeCountPurchaseNum;

        public GameServer(int contentCount, int activeCount)
        {
            m_contentCount = contentCount;
            m_activeCountLeft = activeCount;
        }

        public void Send(object msg)
        {
            switch (msg)
            {
                case YungongJuqiSelectContentReq req:
                    m_replies.Enqueue(new YungongJuqiSelectContentAck { Result = SelectContent(req.ContentIndex) });
                    break;
                case YungongJuqiContentRefreshReq _:
                    m_replies.Enqueue(new YungongJuqiContentRefreshAck { Result = ResultOk });
                    break;
                case YungongJuqiActiveCountPurchaseReq _:
                    m_activeCountPurchaseNum++;
                    m_activeCountLeft++;
                    m_replies.Enqueue(new YungongJuqiActiveCountPurchaseAck
                    {
                        Result = ResultOk,
                        ActiveCountPurchaseNum = m_activeCountPurchaseNum,
                        ActiveCountLeft = m_activeCountLeft,
                    });
                    break;
            }
        }

        public object Receive()
        {
            return m_replies.Count > 0 ? m_replies.Dequeue() : null;
        }

        private int SelectContent(int index)
        {
            if (index < 0 || index >= m_contentCount)
                return ResultBadContentIndex;
            if (m_activeCountLeft <= 0)
                return ResultNoActiveCount;
            m_activeCountLeft--;
            return ResultOk;
        }
    }
}
