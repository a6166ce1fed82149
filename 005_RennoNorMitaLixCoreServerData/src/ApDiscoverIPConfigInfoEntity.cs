using System.Collections.Generic;
using System.Runtime.Serialization;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// AP探测IP配置信息实体
    /// </summary>
    [DataContract]
    public class ApDiscoverIPConfigInfoEntity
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
        /// 探测模式
        /// </summary>
        [DataMember]
        public bool IPPollMode { get; set; }
        /// <summary>
        /// 探测IP列表
        /// </summary>
        [DataMember]
        public List<ApDiscoverIPConfigEntity> ApDiscoverIPConfigList { get; set; }
    }

}
