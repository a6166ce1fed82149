using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 事件数据
    /// </summary>
    [DataContract()]
    public class Event
    {
        /// <summary>
        /// 主键
        /// </summary>
        [DataMember()]
        public string _id { get; set; }

        /// <summary>
        /// 设备主键
        /// </summary>
        [DataMember()]
        public string DeviceId { get; set; }

        /// <summary>
        /// 探头主键
        /// </summary>
        [DataMember()]
        public string SensorId { get; set; }

        /// <summary>
        /// 用户组主键
        /// </summary>
        [DataMember()]
        public string UsrGrpId { get; set; }

        /// <summary>
        /// 是否已经查看
        /// </summary>
        [DataMember()]
        public bool IsRead { get; set; }

        /// <summary>
        /// 事件级别
        /// </summary>
        [DataMember()]
        public EventLevelType EventLevel { get; set; }
    }
}
