/*
 * Per-device record pairing a device's identity and current version with the firmware files it
 * could move to, for data-contract and MongoDB serialization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson;
namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 设备可用升级固件列表
    /// </summary>
    [DataContract]
    public class DFUAvailable
    {
        [DataMember]
        public string DevId { get; set; }
        [DataMember]
        public string DevName { get; set; }
        [DataMember]
        public string DevIP { get; set; }
        [DataMember]
        public string Model { get; set; }
        [DataMember]
        public string OID { get; set; }
        [DataMember]
        public string CurrentVersion { get; set; }
        /// <summary>
        /// Not initialized here, so it stays null until a caller sets it.
        /// </summary>
        [DataMember]
        public List<FileStoreInfo> AvailableVersion { get; set; }
        /// <summary>
        /// Nullable, so a record can exist before any update time is set; the driver reads it back
        /// as local time.
        /// </summary>
        [DataMember]
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime? LastUpdateTime { get; set; }
    }
}
