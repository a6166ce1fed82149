using MongoDB.Bson;
using MongoDB.Driver;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 非法AP
    /// </summary>
    public class RougeApInfoEntity
    {
        /// ObjectId("5821f7fd59cd7814cfb5e7d2")
        [DataMember]
        public string _id
        {
            // Held as a string although stored documents use an ObjectId; the sample above shows
            // that form.
            get;
            // Settable so the driver can fill it on read; no id is assigned in this class.
            set;  
        }
        /// <summary>
        /// 命令交换机
        /// </summary>
        public string DevId { get; set; }
        /// <summary>
        /// 非法AP物理地址
        /// </summary>
        public string APMacAddress { get; set; }
        /// <summary>
        /// 非法AP 服务集标识（SSID），SSID 是一个无线网络的名字
        /// </summary>
        public string APSSID { get; set; }
        /// <summary>
        /// AP物理类型
        /// </summary>
        public string APPhysicalMode { get; set; }
        /// <summary>
        /// 无线信道
        /// </summary>
        public int APChannel { get; set; }
        /// <summary>
        /// AP警报状态
        /// </summary>
        public string APStatus { get; set; }
        /// <summary>
        /// AP老化时间
        /// </summary>
        public string APAge { get; set; }
    }
}
