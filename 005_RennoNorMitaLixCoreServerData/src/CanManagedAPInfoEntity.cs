using System.Runtime.Serialization;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 可管理AP信息实体
    /// </summary>
    [DataContract]
    public class CanManagedAPInfoEntity
    {
        /// <summary>
        /// 数据库存储唯一标识Id
        /// </summary>
        [DataMember]
        public string _id { get; set; }
        /// <summary>
        /// 相关设备Id
        /// </summary>
        [DataMember]
        public string DeviceId { get; set; }
        /// <summary>
        /// AP的Mac地址
        /// </summary>
        [DataMember]
        public string APMacAddress { get; set; }
        /// <summary>
        /// AP的Ip地址
        /// </summary>
        [DataMember]
        public string APIpAddress { get; set; }
        /// <summary>
        /// 设备供应商Id
        /// </summary>
        [DataMember]
        public string APVendorId { get; set; }
    }

}
