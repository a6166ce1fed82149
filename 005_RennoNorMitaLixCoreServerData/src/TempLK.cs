/*
 * Temporary record holding an LK value with an expiry time, serialized by data contract and
 * MongoDB.
 */
using System;
using System.Runtime.Serialization;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 激活信息临时表
    /// </summary>
    [DataContract]
    public class TempLK
    {
        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public string LK { get; set; }
        /// <summary>
        /// Stored in UTC, read back as local time.
        /// </summary>
        [DataMember]
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime ExpireTime { get; set; }
    }
}
