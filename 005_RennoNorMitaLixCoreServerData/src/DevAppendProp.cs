/*
 * Data-contract record of extra properties attached to a device through DeviceID: purchase date,
 * keeper, maintenance term, vendor and its contact, and a memo. It serves both as DataContract
 * members and as a MongoDB document keyed by _id.
 */
using System;
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 设备附加属性
    /// </summary>
    [DataContract]
    public class DevAppendProp
    {
        /// <summary>
        /// 设备附加属性在数据库中的唯一标识
        /// </summary>
        [DataMember]
        public string _id
        {
            get;
            set;
        }

        /// <summary>
        /// 设备ID
        /// </summary>
        [DataMember]
        public string DeviceID
        {
            get;
            set;
        }

        /// <summary>
        /// 购买日期
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        [DataMember]
        public DateTime BuyDate
        {
            // With BsonDateTimeOptions of Local kind, the driver returns this date as local time
            // when reading it from MongoDB, rather than as UTC.
            get;
            set;
        }

        /// <summary>
        /// 保管人
        /// </summary>
        [DataMember]
        public string Storeman
        {
            get;
            set;
        }

        /// <summary>
        /// 维护期限
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        [DataMember]
        public DateTime MaintainTerm
        {
            // The maintenance term gets the same local-time handling on read as BuyDate.
            get;
            set;
        }

        /// <summary>
        /// 维护供应商
        /// </summary>
        [DataMember]
        public string ServiceVendor
        {
            get;
            set;
        }

        /// <summary>
        /// 维护供应商联系人
        /// </summary>
        [DataMember]
        public string Linkman
        {
            get;
            set;
        }

        /// <summary>
        /// 备注信息
        /// </summary>
        [DataMember]
        public string Memo
        {
            get;
            set;
        }
    }
}
