using System;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// One pseudowire of a VPLS instance; VplsIndex links it back to the VplsInfoSensor that owns
    /// it.
    /// </summary>
    [DataContract]
    public class VplsPwSensor
    {
        /// <summary>
        /// _id
        /// </summary>
        [DataMember]
        public string _id { get; set; }

        /// <summary>
        /// VPLS Index
        /// </summary>
        [DataMember]
        public string VplsIndex { get; set; }

        /// <summary>
        /// 虚电路编号
        /// </summary>
        [DataMember]
        public string PwIndex { get; set; }

        /// <summary>
        /// 虚电路编号
        /// </summary>
        [DataMember]
        public string PwId { get; set; }

        /// <summary>
        /// 对端IP类型
        /// </summary>
        [DataMember]
        public string PeerAddrType { get; set; }

        /// <summary>
        /// 对端IP
        /// </summary>
        [DataMember]
        public string PeerAddr { get; set; }

        /// <summary>
        /// 虚电路模式
        /// </summary>
        [DataMember]
        public string Type { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [DataMember]
        public string OperStatus { get; set; }
    }
}
