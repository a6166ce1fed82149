/*
 * Records one change in whether a device is managed: the device id, the resulting Managed flag and
 * the time the record was created, mapped both as a data contract and as a MongoDB document.
 */
using System;
using MongoDB.Bson.Serialization.Attributes;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class DeviceManageHistory
    {
        #region 字段
        [DataMember]
        public string _id { get; set; }
        /// <summary>
        /// 设备Id
        /// </summary>
        [DataMember]
        public string DevId { get; set; }
        /// <summary>
        /// 设备是否被管理
        /// </summary>
        [DataMember]
        public bool Managed { get; set; }
        /// <summary>
        /// 状态生成时间
        /// </summary>
        [DataMember, BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime CreateTime { get; set; }     
        #endregion
    }
}
