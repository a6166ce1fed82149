using System;
using System.Runtime.Serialization;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// The class has no DataContract attribute, so the DataMember tags on _id and APId have no
    /// effect on data-contract serialization.
    /// </summary>
    public class WirelessClientsInfoEntity
    {
        #region Entity

        /// <summary>
        /// 主键
        /// </summary>
        [DataMember]
        public string _id { get; set; }
        /// <summary>
        /// 所属设备Id
        /// </summary>
        public string DevId { get; set; }
        /// <summary>
        /// AP的ID
        /// </summary>
        [DataMember]
        public string APId { get; set; }
        /// <summary>
        /// ap Mac地址
        /// </summary>
        public string APMacAddress { get; set; }
        /// <summary>
        /// 客户端IP地址
        /// </summary>
        public string ClientIP { get; set; }
        /// <summary>
        /// 客户端MAC地址
        /// </summary>
        public string ClientMac { get; set; }
        /// <summary>
        /// 连接方式
        /// </summary>
        public string AuthenticatedMode { get; set; }
        /// <summary>
        /// SSID名称
        /// </summary>
        public string SSIDName { get; set; }
        /// <summary>
        /// 连接AP的BSSID
        /// </summary>
        public string clientBSSID { get; set; }
        /// <summary>
        /// 连接AP的RadioInterface
        /// </summary>
        public string clientRadioInterface { get; set; }
        /// <summary>
        /// 连接管理的无线交换机 (close）
        /// </summary>
        public string clientAssociatingSwitch { get; set; }
        /// <summary>
        /// 连接管理的无线交换机(close）
        /// </summary>
        public string clientSwitchMacAddress { get; set; }
        /// <summary>
        /// 连接管理的无线交换机IP(close）
        /// </summary>
        public string clientSwitchIpAddress { get; set; }
        /// <summary>
        /// 本机使用的无线Radio的协议(close）
        /// </summary>
        public string radioInterface { get; set; }
        /// <summary>
        /// 收到的包个数
        /// </summary>
        public double? RxPackets { get; set; }
        /// <summary>
        /// 发送的包个数
        /// </summary>
        public double? TxPackets { get; set; }
        /// <summary>
        /// 收到的byte(close）
        /// </summary>
        public double? RxBytes { get; set; }
        /// <summary>
        /// 发送的byte(close）
        /// </summary>
        public double? TxBytes { get; set; }
        /// <summary>
        /// 连接时间
        /// </summary>
        public string Age { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime CreatedTime { get; set; }
        /// <summary>
        /// 采集时间
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime ExecTime { get; set; }


        #endregion

        /// <summary>
        /// Index sits outside the entity region.
        /// </summary>
        public int Index { get; set; }
    }
}
