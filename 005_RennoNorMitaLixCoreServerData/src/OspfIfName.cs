using System;
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// OspfIfName 实体类
    /// </summary>
    [DataContract]
    public partial class OspfIfName
    {
        /// <summary>
        /// Document key; the other fields tie one interface address to its ifIndex and ifName for
        /// one device and batch.
        /// </summary>
        [DataMember]
        public string _id { get; set; }
        /// <summary>
        /// 批次号
        /// </summary>
        [DataMember]
        public string pbsn { get; set; }
        /// <summary>
        /// 设备Id
        /// </summary>
        [DataMember]
        public string devId { get; set; }
        /// <summary>
        /// ipAddr
        /// </summary>
        [DataMember]
        public string ipAddr { get; set; }
        /// <summary>
        /// ifIndex
        /// </summary>
        [DataMember]
        public string ifIndex { get; set; }
        /// <summary>
        /// ifName
        /// </summary>
        [DataMember]
        public string ifName { get; set; }
        /// <summary>
        /// 执行时间
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        [DataMember]
        public DateTime ExecTime { get; set; }
    }
}
