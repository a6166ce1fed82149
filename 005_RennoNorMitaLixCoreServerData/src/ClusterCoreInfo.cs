/*
 * Holds a cluster core's id, MAC and IP as data members; the queue of core performance samples has
 * no DataMember attribute, so data contract serialization leaves it out.
 */
using System.Collections.Generic;

using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 集群核心信息
    /// </summary>
    [DataContract]
    public class ClusterCoreInfo
    {
        [DataMember]
        public string _id { get; set; }

        /// <summary>
        /// 核心MAC
        /// </summary>
        [DataMember]
        public string CoreMAC { get; set; }

        /// <summary>
        /// 核心IP
        /// </summary>
        [DataMember]
        public string CoreIP { get; set; }

        /// <summary>
        /// 集群连接的核心性能
        /// </summary>
        public Queue<CorePerformance> CoreRealQueue { get; set; }

    }
}
