using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// One VPLS instance on a device with its pseudowires and attachment circuits. Status, MTU and
    /// MAC limit are all strings as read; the two lists may be null when nothing was collected.
    /// </summary>
    [DataContract]
    public class VplsInfoSensor:Sensor
    {
        /// <summary>
        /// vpnIndex
        /// </summary>
        [DataMember]
        public string VplsIndex { get; set; }

        /// <summary>
        /// vpnName
        /// </summary>
        [DataMember]
        public string VplsName { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [DataMember]
        public string OperStatus { get; set; }

        /// <summary>
        /// 服务类型
        /// </summary>
        [DataMember]
        public string ServiceType { get; set; }

        /// <summary>
        /// MTU
        /// </summary>
        [DataMember]
        public string Mtu { get; set; }

        /// <summary>
        /// Mac学习限制数
        /// </summary>
        [DataMember]
        public string MacLimit { get; set; }

        /// <summary>
        /// 出口模式
        /// </summary>
        [DataMember]
        public string EgressVlanMode { get; set; }

        /// <summary>
        /// PW集合
        /// </summary>
        [DataMember]
        public List<VplsPwSensor> VplsPwList { get; set; }

        /// <summary>
        /// AC集合
        /// </summary>
        [DataMember]
        public List<VplsAcSensor> VplsAcList { get; set; }
    }
}
