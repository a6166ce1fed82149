using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.Options;
using System.Xml.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    // Basic device attributes
    [DataContract]
    [KnownType(typeof(CollisionDevice))]
    [KnownType(typeof(PermDevice))]
    public class DeviceBase
    {
        /// <summary>
        /// The id is stored as a string. KnownType on this class lets WCF serialize the
        /// CollisionDevice and PermDevice subclasses through DeviceBase.
        /// </summary>
        [DataMember]
        public string _id { get; set; }//ObjectId

        /// <summary>
        /// 设备OID
        /// </summary>
        [DataMember]
        public string OID { get; set; }

        /// <summary>
        /// 设备PBSN
        /// </summary>
        [DataMember]
        public string PBSN { get; set; }

        /// <summary>
        /// 设备名字
        /// </summary>
        [DataMember]
        public string DeviceName { get; set; }

        /// <summary>
        /// 设备类型
        /// </summary>
        [DataMember]
        public string DevL1Class { get; set; }

        /// <summary>
        /// 设备产品名称
        /// </summary>
        [DataMember]
        public string ProductName { get; set; }

        /// <summary>
        /// 设备机型（产品型号信息）
        /// </summary>
        [DataMember]
        public string Module { get; set; }

        /// <summary>
        /// 设备厂商信息
        /// </summary>
        [DataMember]
        public string Vendor { get; set; }

        /// <summary>
        /// 是否支持无线功能
        /// </summary>
        [DataMember]
        public bool Wireless { get; set; }

        /// <summary>
        /// 设备的IP地址
        /// </summary>
        [DataMember]
        public string IP { get; set; }

        /// <summary>
        /// 设备的IP地址
        /// </summary>
        [DataMember]
        public List<string> IPS { get; set; } 

        /// <summary>
        /// 设备的mac地址
        /// </summary>
        [DataMember]
        public string MAC { get; set; }

        /// <summary>
        /// 设备的mac地址
        /// </summary>
        [DataMember]
        public List<string> MACS { get; set; }

        /// <summary>
        /// 设备的固件版本
        /// </summary>
        [DataMember]
        public string Firmware { get; set; }

        /// <summary>
        /// 设备的硬件版本
        /// </summary>
        [DataMember]
        public string Hardware { get; set; }

        /// <summary>
        /// 设备的序列号
        /// </summary>
        [DataMember]
        public string SerialNumber { get; set; }

        /// <summary>
        /// 设备的联系人
        /// </summary>
        [DataMember]
        public string Contact { get; set; }

        /// <summary>
        /// 设备的位置信息
        /// </summary>
        [DataMember]
        public string Location { get; set; }

        /// <summary>
        /// 设备的描述信息
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// 设备的发现时间
        /// </summary>
        [DataMember]
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime DiscoveredTime { get; set; }

        /// <summary>
        /// 设备的更新时间
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        [DataMember]
        public DateTime UpdateTime { get; set; }

        /// <summary>
        /// 该设备是否依赖其他设备获取
        /// 例如AP对象，AP从AC获取的，属于依赖其他设备
        /// </summary>
        [DataMember]
        public bool Dependency { get; set; }

        /// <summary>
        /// 是否只读
        /// </summary>
        [DataMember]
        public bool? IsRO { get; set; }

        /// <summary>
        /// 是否在支持列表中
        /// </summary>
        [DataMember]
        public bool IsSupport { get; set; }

        /// <summary>
        /// 是否是自定义设备（非列表中发现）
        /// </summary>
        [DataMember]
        public bool IsCustom { get; set; }
    }

     /// <summary>
    /// 设备端口 状态 
    /// </summary>
    [DataContract]
    public class PortStatus
    {
        /// <summary>
        /// 端口物理Index
        /// </summary>
        [DataMember]
        public int Index { get; set; }

        /// <summary>
        /// 端口状态
        /// true:up false:down
        /// null:无效
        /// </summary>
        [DataMember]
        public bool? Status { get; set; }
    }
}
