using System;
using Quaterex.ProjectM.Protocol;

namespace Quaterex.ProjectM.Core
{
    /// <summary>
    /// The player's state on the client and its requests to the game server. Each request goes out
    /// as its protocol message; each ack that comes back is raised as its event.
    /// </summary>
    public class PlayerContext
    {
        public event Action<YungongJuqiSelectContentAck> EventOnYungongJuqiSelectContentAck;
        public event Action<YungongJuqiContentRefreshAck> EventOnYungongJuqiContentRefreshAck;
        public event Action<YungongJuqiActiveCountPurchaseAck> EventOnYungongJuqiActiveCountPurchaseAck;

        public void OnYungongJuqiSelectContentReq(int index)
        {
            GameClient.instance.Send(new YungongJuqiSelectContentReq { ContentIndex = index });
        }

        public void OnYungongJuqiContentRefreshReq()
        {
            GameClient.instance.Send(new YungongJuqiContentRefreshReq());
        }

        public void OnYungongJuqiActiveCountPurchaseReq()
        {
            GameClient.instance.Send(new YungongJuqiActiveCountPurchaseReq());
        }

        internal void OnMessage(object msg)
        {
            switch (msg)
            {
                case YungongJuqiSelectContentAck ack:
                    EventOnYungongJuqiSelectContentAck?.Invoke(ack);
                    break;
                case YungongJuqiContentRefreshAck ack:
                    EventOnYungongJuqiContentRefreshAck?.Invoke(ack);
                    break;
                case YungongJuqiActiveCountPurchaseAck ack:
                    EventOnYungongJuqiActiveCountPurchaseAck?.Invoke(ack);
                    break;
            }
        }
    }
}
