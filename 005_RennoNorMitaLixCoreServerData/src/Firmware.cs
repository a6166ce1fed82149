/*
 * Stored description of one firmware upgrade file: the model and version it targets, where it came
 * from and its file name, serialized by data contract and MongoDB.
 */
using System;
using System.Runtime.Serialization;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 固件升级文件信息
    /// </summary>
    [DataContract]
    public class Firmware
    {
        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public string Model { get; set; }
        [DataMember]
        public string Version { get; set; }
        [DataMember]
        public string OID { get; set; }
        /// <summary>
        /// Read back by the driver as local time.
        /// </summary>
        [DataMember]
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime CreateTime { get; set; }
        [DataMember]
        public string Source { get; set; }
        [DataMember]
        public string FileName { get; set; }
    }
}
