/*
 * Serializable history entry that ties a device ID to a status at a creation time; Status is
 * nullable, so a record can carry no status at all.
 */
using System;
using MongoDB.Bson.Serialization.Attributes;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 历史状态[时间气泡]
    /// </summary>
    [DataContract]
    public class DeviceStatusHistory
    {
        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public string DevId { get; set; }
        [DataMember]
        public bool? Status { get; set; }
        /// <summary>
        /// The driver stores DateTime in UTC, and Kind = Local makes it convert the value back to
        /// local time when reading.
        /// </summary>
        [DataMember]
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime CreateTime { get; set; }
    }

}
