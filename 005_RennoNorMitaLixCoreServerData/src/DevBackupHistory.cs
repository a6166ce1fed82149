using System;
using System.Runtime.Serialization;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 配置备份历史记录
    /// </summary>
    [DataContract]
    public class DevBackupHistory
    {
        /// <summary>
        /// A property named _id maps to the BSON document id.
        /// </summary>
        [DataMember]
        /// <summary>
        /// Id
        /// </summary>
        public string _id { get; set; }

        [DataMember]
        /// <summary>
        /// 设备id
        /// </summary>
        public string DevId { get; set; }

        /// <summary>
        /// Stored as UTC and read back as local time because of Kind Local.
        /// </summary>
        [DataMember]
        /// <summary>
        /// 备份时间
        /// </summary>
       [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime ExecTime { get; set; }

        [DataMember]
        /// <summary>
        /// 设备名称
        /// </summary>
        public string DevName { get; set; }

        [DataMember]
        /// <summary>
        /// 设备ip
        /// </summary>
        public string DevIP { get; set; }

        [DataMember]
        /// <summary>
        /// 设备MAC
        /// </summary>
        public string DevMAC { get; set; }

        [DataMember]
        /// <summary>
        /// 设备型号
        /// </summary>
        public string DevModel { get; set; }

        /// <summary>
        /// Kept separate from Success. A stored document without either field reads both as false.
        /// </summary>
        [DataMember]
        /// <summary>
        /// 是否备份
        /// </summary>
        public bool Backup { get; set; }

        [DataMember]
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool Success { get; set; }
    }
}
