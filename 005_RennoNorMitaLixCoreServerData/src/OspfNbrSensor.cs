using System.Collections.Generic;
using System.Runtime.Serialization;
using System;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// OSPF 端小区配置 监视实体类
    /// </summary>
    [DataContract]
    public partial class OspfNbrSensor : Sensor
    {
        
        /// <summary>
        /// 邻居路由ID
        /// </summary>
        [DataMember]
        public string NeighborId { get; set; }
        /// <summary>
        /// 优先级
        /// </summary>
        [DataMember]
        public string Priority { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        [DataMember]
        public string State { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        [DataMember]
        public string Address { get; set; }
        /// <summary>
        /// 接口
        /// </summary>
        [DataMember]
        public string Interface { get; set; }
        /// <summary>
        /// Pbsn
        /// </summary>
        [DataMember]
        public string Pbsn { get; set; }
        /// <summary>
        /// 是否完成
        /// </summary>
        [DataMember]
        public bool isCompleted { get; set; }
        /// <summary>
        /// OspfIfName关联
        /// </summary>
        [DataMember]
        public List<IP2IfName> Ip2IfName { get; set; }
    }
    /// <summary>
    /// OSPF 端小区配置监视实体类
    /// </summary>
    [DataContract]
    [Obsolete()]
    public class IP2IfName
    {
        /// <summary>
        /// ipAddr
        /// </summary>
        [DataMember]
        public string ipAddr { get; set; }
        /// <summary>
        /// ifIndex
        /// </summary>
        [DataMember]
        public string ifIndex { get; set; }
        /// <summary>
        /// ifName
        /// </summary>
        [DataMember]
        public string ifName { get; set; }
    }
}
