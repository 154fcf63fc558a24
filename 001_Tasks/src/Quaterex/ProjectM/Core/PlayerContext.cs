using System;
using System.Collections.Generic;
using Quaterex.ProjectM.ClientLogicData;
using Quaterex.ProjectM.Config;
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

        /// <summary>
        /// Functions whose entry shows the "new" badge, and functions the client keeps hidden,
        /// filled from the player's state.
        /// </summary>
        public readonly HashSet<UIFunctionType> newTagFunctionSet = new HashSet<UIFunctionType>();
        public readonly HashSet<UIFunctionType> clientLockFunctionSet = new HashSet<UIFunctionType>();

        public bool HasNewTag_ChuangWangBaoZang() { return newTagFunctionSet.Contains(UIFunctionType.UITYPE_CHUANGWANG_BAOZANG); }
        public bool HasNewTag_JieBiao() { return newTagFunctionSet.Contains(UIFunctionType.UITYPE_JIEBIAO); }
        public bool HasNewTag_JuXianZhuang() { return newTagFunctionSet.Contains(UIFunctionType.UITYPE_INVASION); }
        public bool HasNewTag_MoJiaoRuQin() { return newTagFunctionSet.Contains(UIFunctionType.UITYPE_DEMON); }
        public bool HasNewTag_Adventure() { return newTagFunctionSet.Contains(UIFunctionType.UITYPE_ADVENTURE); }
        public bool HasNewTag_SFExpressage() { return newTagFunctionSet.Contains(UIFunctionType.UITYPE_SFEXPRESSAGE); }
        public bool HasNewTag_DaoChangActivity() { return newTagFunctionSet.Contains(UIFunctionType.UIYTPE_DAOCHANG); }
        public bool HasNewTag_YungongJuqi() { return newTagFunctionSet.Contains(UIFunctionType.UITYPE_YUNGONGJUQI); }

        public bool IsClientLock_DaoChang() { return clientLockFunctionSet.Contains(UIFunctionType.UIYTPE_DAOCHANG); }
        public bool IsClientLock_YungongJuqi() { return clientLockFunctionSet.Contains(UIFunctionType.UITYPE_YUNGONGJUQI); }

        public static bool GetDetailFromDropItemInfo(ProDropItemInfo info, out string icon, out string name, ref bool isPuzzle)
        {
            return GetDetailFromItemIdAndType((ItemType)info.Type, info.Id, out icon, out name, ref isPuzzle);
        }

        public static bool GetDetailFromItemIdAndType(ItemType type, int id, out string icon, out string name, ref bool isPuzzle)
        {
            string description;
            return GetDetailFromItemIdAndType(type, id, out icon, out name, out description, ref isPuzzle);
        }

        /// <summary>
        /// Resolves an item's icon key, name and description from config; a fragment resolves as its
        /// whole item and sets isPuzzle; a currency resolves by its type alone. False, with nothing
        /// resolved, for an unknown id or a type without an item row.
        /// </summary>
        public static bool GetDetailFromItemIdAndType(ItemType type, int id, out string icon, out string name, out string description, ref bool isPuzzle)
        {
            icon = null;
            name = null;
            description = null;
            ConfigDataLoader loader = LogicDataHelper.ConfigDataLoader;
            switch (type)
            {
                case ItemType.ItemType_Card:
                case ItemType.ItemType_CardFragment:
                    ConfCardInfo card = loader.GetCardInfo(id);
                    ConfCardPictureInfo picture = card == null ? null : loader.GetCardPictureInfo(card.CardPictureId);
                    if (picture == null)
                    {
                        return false;
                    }
                    icon = picture.IconRes;
                    name = card.CharacterName;
                    description = card.CharacterDesc;
                    break;
                case ItemType.ItemType_Equip:
                case ItemType.ItemType_EquipFragment:
                    ConfEquipInfo equip = loader.GetEquipInfo(id);
                    if (equip == null)
                    {
                        return false;
                    }
                    icon = equip.IconRes;
                    name = equip.Name;
                    description = equip.Desc;
                    break;
                case ItemType.ItemType_Kongfu:
                case ItemType.ItemType_KongfuFragment:
                    ConfKongfuInfo kongfu = loader.GetKongfuInfo(id);
                    if (kongfu == null)
                    {
                        return false;
                    }
                    icon = kongfu.IconRes;
                    name = kongfu.Name;
                    description = kongfu.Desc;
                    break;
                case ItemType.ItemType_Item:
                    ConfItemInfo item = loader.GetItemInfo(id);
                    if (item == null)
                    {
                        return false;
                    }
                    icon = item.Icon;
                    name = item.Name;
                    description = item.Desc;
                    break;
                case ItemType.ItemType_GameMoney:
                case ItemType.ItemType_GoldMoney:
                case ItemType.ItemType_CardSoul:
                case ItemType.ItemType_LegacyPoint:
                case ItemType.ItemType_ArenaCredit:
                case ItemType.ItemType_GuildContribute:
                case ItemType.ItemType_Zhenqi:
                    // A currency has no table: its icon key is the type's name, and its name the string table's entry under it.
                    icon = type.ToString();
                    name = loader.GetStringTableInfo(icon, icon).Value;
                    break;
                default:
                    return false;
            }
            isPuzzle = type == ItemType.ItemType_CardFragment || type == ItemType.ItemType_EquipFragment || type == ItemType.ItemType_KongfuFragment;
            return true;
        }
    }
}
