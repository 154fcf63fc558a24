/*
 * Defines a task record as a protobuf-net message: required identifiers, two enum-typed settings
 * with int parameters, three int reward lists, two star thresholds, display strings and a list of
 * reward items. Declaration order does not match tag order, since SubStarNeed1 and SubStarNeed2
 * use tags 7 and 8 but are declared after Reward1 to Reward3 at tags 9 to 11. Wire identity
 * follows the tags, not the declaration order. No member uses tags 12 to 14, so any data under
 * them goes into the extension object.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace Quaterex.ProjectM.Config
{
    [Serializable, ProtoContract(Name=@"ConfSFExpressTaskInfo")]
    public class ConfSFExpressTaskInfo : IExtensible
    {
        private int _PrimaryKey;
        [ProtoMember(1, IsRequired = true, Name=@"PrimaryKey", DataFormat = DataFormat.TwosComplement)]
        public int PrimaryKey
        {
            get { return _PrimaryKey; }
            set { _PrimaryKey = value; }
        }
        private int _ID;
        [ProtoMember(2, IsRequired = true, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// TaskType and TimeType are enums sent as their underlying integers. The class does not
        /// link TaskParam or Time to either enum value.
        /// </summary>
        private SFExpressTaskType _TaskType;
        [ProtoMember(3, IsRequired = true, Name=@"TaskType", DataFormat = DataFormat.TwosComplement)]
        public SFExpressTaskType TaskType
        {
            get { return _TaskType; }
            set { _TaskType = value; }
        }
        private int _TaskParam;
        [ProtoMember(4, IsRequired = true, Name=@"TaskParam", DataFormat = DataFormat.TwosComplement)]
        public int TaskParam
        {
            get { return _TaskParam; }
            set { _TaskParam = value; }
        }
        private SFExpressTimeType _TimeType;
        [ProtoMember(5, IsRequired = true, Name=@"TimeType", DataFormat = DataFormat.TwosComplement)]
        public SFExpressTimeType TimeType
        {
            get { return _TimeType; }
            set { _TimeType = value; }
        }
        private int _Time;
        [ProtoMember(6, IsRequired = true, Name=@"Time", DataFormat = DataFormat.TwosComplement)]
        public int Time
        {
            get { return _Time; }
            set { _Time = value; }
        }
        /// <summary>
        /// Reward1 to Reward3 are three parallel get-only int lists at tags 9, 10 and 11. Each is
        /// unpacked, keeps element order, and is appended to on deserialization rather than
        /// replaced.
        /// </summary>
        private readonly List<int> _Reward1 = new List<int>();
        [ProtoMember(9, Name=@"Reward1", DataFormat = DataFormat.TwosComplement)]
        public List<int> Reward1
        {
            get { return _Reward1; }
        }
  
        private readonly List<int> _Reward2 = new List<int>();
        [ProtoMember(10, Name=@"Reward2", DataFormat = DataFormat.TwosComplement)]
        public List<int> Reward2
        {
            get { return _Reward2; }
        }
  
        private readonly List<int> _Reward3 = new List<int>();
        [ProtoMember(11, Name=@"Reward3", DataFormat = DataFormat.TwosComplement)]
        public List<int> Reward3
        {
            get { return _Reward3; }
        }
  
        /// <summary>
        /// Though declared here, these are numbered 7 and 8, so they come before the reward lists
        /// on the wire. Renumbering either pair would stop existing serialized data from reading
        /// into the right members.
        /// </summary>
        private int _SubStarNeed1;
        [ProtoMember(7, IsRequired = true, Name=@"SubStarNeed1", DataFormat = DataFormat.TwosComplement)]
        public int SubStarNeed1
        {
            get { return _SubStarNeed1; }
            set { _SubStarNeed1 = value; }
        }
        private int _SubStarNeed2;
        [ProtoMember(8, IsRequired = true, Name=@"SubStarNeed2", DataFormat = DataFormat.TwosComplement)]
        public int SubStarNeed2
        {
            get { return _SubStarNeed2; }
            set { _SubStarNeed2 = value; }
        }
        /// <summary>
        /// Name, Desc and ConditionDesc jump to tags 15 to 17, and as required strings each is
        /// written even when empty.
        /// </summary>
        private string _Name;
        [ProtoMember(15, IsRequired = true, Name=@"Name", DataFormat = DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _Desc;
        [ProtoMember(16, IsRequired = true, Name=@"Desc", DataFormat = DataFormat.Default)]
        public string Desc
        {
            get { return _Desc; }
            set { _Desc = value; }
        }
        private string _ConditionDesc;
        [ProtoMember(17, IsRequired = true, Name=@"ConditionDesc", DataFormat = DataFormat.Default)]
        public string ConditionDesc
        {
            get { return _ConditionDesc; }
            set { _ConditionDesc = value; }
        }
        /// <summary>
        /// A tag 18 list of reward item messages, pre-allocated and get-only like the int reward
        /// lists, so it is never null.
        /// </summary>
        private readonly List<SFExpressTaskInfoRewardItemList> _RewardItemList = new List<SFExpressTaskInfoRewardItemList>();
        [ProtoMember(18, Name=@"RewardItemList", DataFormat = DataFormat.Default)]
        public List<SFExpressTaskInfoRewardItemList> RewardItemList
        {
            get { return _RewardItemList; }
        }
  
        /// <summary>
        /// ResultDesc1 to ResultDesc3 are three independent required strings at tags 19 to 21, and
        /// nothing here ties them to Reward1 to Reward3.
        /// </summary>
        private string _ResultDesc1;
        [ProtoMember(19, IsRequired = true, Name=@"ResultDesc1", DataFormat = DataFormat.Default)]
        public string ResultDesc1
        {
            get { return _ResultDesc1; }
            set { _ResultDesc1 = value; }
        }
        private string _ResultDesc2;
        [ProtoMember(20, IsRequired = true, Name=@"ResultDesc2", DataFormat = DataFormat.Default)]
        public string ResultDesc2
        {
            get { return _ResultDesc2; }
            set { _ResultDesc2 = value; }
        }
        private string _ResultDesc3;
        [ProtoMember(21, IsRequired = true, Name=@"ResultDesc3", DataFormat = DataFormat.Default)]
        public string ResultDesc3
        {
            get { return _ResultDesc3; }
            set { _ResultDesc3 = value; }
        }
        /// <summary>
        /// HeadIconPath is stored verbatim, and the class does no path handling.
        /// </summary>
        private string _HeadIconPath;
        [ProtoMember(22, IsRequired = true, Name=@"HeadIconPath", DataFormat = DataFormat.Default)]
        public string HeadIconPath
        {
            get { return _HeadIconPath; }
            set { _HeadIconPath = value; }
        }
        /// <summary>
        /// Receives every undeclared tag, including 12 to 14 and anything above 22, and writes it
        /// back on serialization.
        /// </summary>
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
