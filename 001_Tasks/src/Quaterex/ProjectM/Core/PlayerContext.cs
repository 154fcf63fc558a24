using System;
using System.Collections.Generic;
using Quaterex.ProjectM.ClientLogicData;
using Quaterex.ProjectM.LogicData;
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

        public GuildContext GuildCtx = new GuildContext();

        private Dictionary<int, ClientPveInstanceInfo> m_clientInstanceDict;

        /// <summary>
        /// Every dungeon of the config by instance id, in the order of the table; built on first read.
        /// </summary>
        public Dictionary<int, ClientPveInstanceInfo> clientInstanceDict
        {
            get
            {
                if (m_clientInstanceDict == null)
                {
                    var dict = new Dictionary<int, ClientPveInstanceInfo>();
                    foreach (var conf in LogicDataHelper.ConfigDataLoader.GetAllPveInstanceInfo())
                        dict.Add(conf.InstanceId, new ClientPveInstanceInfo(conf));
                    m_clientInstanceDict = dict;
                }
                return m_clientInstanceDict;
            }
        }

        /// <summary>
        /// The guild's record of the dungeon from the last GuildInstanceInfoAck; null if it has none.
        /// </summary>
        public ProGuildInstanceInfo GetGuildInstanceInfoForInstanceID(int instanceId)
        {
            foreach (var info in GuildCtx.guildInstanceInfoList)
                if (info.InstanceId == instanceId)
                    return info;
            return null;
        }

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
                case GuildInstanceInfoAck ack:
                    GuildCtx.guildInstanceInfoList = ack.Chapters;
                    break;
            }
        }
    }
}
