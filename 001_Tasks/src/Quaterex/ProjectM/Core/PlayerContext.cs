using System;
using System.Collections.Generic;
using Quaterex.ProjectM.Protocol;

namespace Quaterex.ProjectM.Core
{
    /// <summary>
    /// The player's state on the client and its requests to the game server. Each request goes out
    /// as its protocol message; each ack that comes back is raised as its event.
    /// </summary>
    public class PlayerContext
    {
        /// <summary>The player's items: count held, by item id.</summary>
        public Dictionary<int, uint> itemCountDict = new Dictionary<int, uint>();

        /// <summary>The player's cards.</summary>
        public List<ProCardInfo> cardList = new List<ProCardInfo>();

        /// <summary>The battle team: the cards placed in it (and their accompanying cards) are equipped.</summary>
        public List<ProBattleSlotInfo> battleSlotList = new List<ProBattleSlotInfo>();

        /// <summary>The player's zhenqi, spent on meridian breakthroughs.</summary>
        public int Zhenqi { get; set; }

        public uint GetItemCountById(int id)
        {
            uint count;
            itemCountDict.TryGetValue(id, out count);
            return count;
        }

        /// <summary>
        /// How many of the player's cards of this card id could be spent: those neither locked nor in
        /// the battle team.
        /// </summary>
        public uint GetUnEquipedAndUnlockCardCountById(int id)
        {
            var equiped = new HashSet<ulong>();
            foreach (ProBattleSlotInfo slot in battleSlotList)
            {
                equiped.Add(slot.Card.Card.InstanceId);
                if (slot.Card.AccompanyCard != null)
                    equiped.Add(slot.Card.AccompanyCard.InstanceId);
            }
            uint count = 0;
            foreach (ProCardInfo card in cardList)
            {
                if (card.CardId == id && !card.IsLock && !equiped.Contains(card.InstanceId))
                    count++;
            }
            return count;
        }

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
