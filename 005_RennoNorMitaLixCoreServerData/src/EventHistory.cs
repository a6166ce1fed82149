using System;
using System.Runtime.Serialization;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Event record stored in the database and sent through DataContract serialization.
    /// </summary>
    [DataContract]
    /// <summary>
    /// 事件历史记录对象
    /// </summary>
    public class EventHistory
    {
        /// <summary>
        /// A property named _id maps to the BSON document id.
        /// </summary>
        [DataMember]
        /// <summary>
        /// 记录id
        /// </summary>
        public string _id { get; set; }

        [DataMember]
        /// <summary>
        /// 事件id
        /// </summary>
        public string EventID { get; set; }

        /// <summary>
        /// The driver stores times as UTC; Kind Local converts them back to local time when read.
        /// </summary>
        [DataMember]
        /// <summary>
        /// 事件开始时间
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime EventStartTime { get; set; }

        [DataMember]
        /// <summary>
        /// 事件结束时间
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime EventEndTime { get; set; }

        /// <summary>
        /// Declared as object, so the stored shape follows the runtime type of the value.
        /// </summary>
        [DataMember]
        /// <summary>
        /// 监控值
        /// </summary>
        public object SensorValue { get; set; }

        [DataMember]
        /// <summary>
        /// 监控时间
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime SensorTime { get; set; }

        /// <summary>
        /// Enums are stored as their integer values, so renumbering EventLevelType changes the
        /// meaning of existing records.
        /// </summary>
        [DataMember]
        /// <summary>
        /// 事件级别
        /// </summary>
        public EventLevelType EventLevel { get; set; }

        /// <summary>
        /// Stored as an integer, like EventLevel, so SensorType members must keep their numbers.
        /// </summary>
        [DataMember]
        /// <summary>
        /// 监控类型
        /// </summary>
        public SensorType SensorType { get; set; }

        [DataMember]
        /// <summary>
        /// 监控字段
        /// </summary>
        public string SensorField { get; set; }

        [DataMember]
        /// <summary>
        /// 详细信息
        /// </summary>
        public string DetailInfo { get; set; }

        [DataMember]
        /// <summary>
        /// 是否为ESC事件
        /// </summary>
        public bool IsEsc { get; set; }

        [DataMember]
        /// <summary>
        /// ESC事件重复次数
        /// </summary>
        public int EscReaptTime { get; set; }
    }

    /// <summary>
    /// 事件历史记录对象
    /// </summary>
    public class SimpleEventLog
    {
        /// <summary>
        /// 事件级别
        /// </summary>
        public EventLevelType EventLevel { get; set; }

        /// <summary>
        /// 事件发生时间
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime AraiseTime { get; set; }

        /// <summary>
        /// 监控类型
        /// </summary>
        public SensorType SensorType { get; set; }

        /// <summary>
        /// 监控字段
        /// </summary>
        public string SensorField { get; set; }
    }
}
