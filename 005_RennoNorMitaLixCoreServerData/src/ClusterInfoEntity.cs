using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// ClusterInfoEntity 实体类 堆叠信息
    /// </summary>
    public class ClusterInfoEntity
    {
        /// <summary>
        /// 集合ClusterInfoEntity唯一id
        /// </summary>
        [DataMember()]
        public string _id { get; set; }
        /// <summary>
        /// 设备唯一识别码
        /// </summary>
        public string DevId { get; set; }

        /// <summary>
        /// 集群PeerGroup集合的唯一ID标识
        /// </summary>
        public string PeerGroupId { get; set; }

        /// <summary>
        /// 集群控制位
        /// </summary>
        public bool? ClusterControllerIndicator { get; set; }

        /// <summary>
        /// 集群控制器
        /// </summary>
        public string ClusterController { get; set; }

        /// <summary>
        /// 堆叠设备集合
        /// </summary>
        public List<PeerSwitchInfo> PeerList { get; set; }
    }

    /// <summary>
    /// PeerSwitchInfo表 堆叠设备信息
    /// </summary>
    public class PeerSwitchInfo
    {
        /// <summary>
        /// 堆叠设备IP地址
        /// </summary>
        public string PeerIpAddress { get; set; }

        /// <summary>
        /// 堆叠设备集群控制位
        /// </summary>
        public bool PeerClusterControllerIndicator { get; set; }

        /// <summary>
        /// 堆叠设备当前集群中的peer交换机数目
        /// </summary>
        public string PeerTotalPeerSwitches { get; set; }

        /// <summary>
        /// 堆叠设备供应商ID
        /// </summary>
        public string PeerVendorId { get; set; }

        /// <summary>
        /// 堆叠设备协议版本
        /// </summary>
        public string PeerProtocolVersion { get; set; }

        /// <summary>
        /// 堆叠设备软件版本
        /// </summary>
        public string PeerSoftwareVersion { get; set; }

        /// <summary>
        /// 堆叠设备对等体发现原因（发现过程）
        /// </summary>
        public string PeerDiscoveryReason { get; set; }

        /// <summary>
        /// 堆叠设备对等体交换机在集群中的持续时间
        /// </summary>
        public string PeerAge { get; set; }

        /// <summary>
        /// 对等体设备AP数量
        /// </summary>
        public int PeerManagedAPCount { get; set; }
    }

    /// <summary>
    /// Summary of one cluster node: its peer group, whether it is the controller, and its IP.
    /// Unlike ClusterInfoEntity, where ClusterController is a string, here it is a bool flag, so
    /// values cannot be copied between the two as is. GroupId holds the same kind of identifier as
    /// ClusterInfoEntity.PeerGroupId. The class has no DataContract attribute, so the data contract
    /// serializer includes every public read/write property. Renaming a property therefore changes
    /// the serialized member name, and any peer expecting the old name will no longer receive that
    /// value.
    /// </summary>
    public class ClusterInfo
    {
        /// <summary>
        /// 集群PeerGroup集合的唯一ID标识
        /// </summary>
        public string GroupId { get; set; }

        /// <summary>
        /// 集群控制器
        /// </summary>
        public bool ClusterController { get; set; }

        /// <summary>
        /// 节点ip
        /// </summary>
        public string IP { get; set; }
    }
}
