using System;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// One attachment circuit of a VPLS instance; VplsIndex links it back to the VplsInfoSensor
    /// that owns it.
    /// </summary>
    [DataContract]
    public class VplsAcSensor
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
        /// AC编号
        /// </summary>
        [DataMember]
        public string AcIndex { get; set; }

        /// <summary>
        /// AC 绑定AC
        /// </summary>
        [DataMember]
        public string LocalAc { get; set; }

        /// <summary>
        /// Kept as the string read from the device, like the other status fields.
        /// </summary>
        [DataMember]
        public string OperStatus { get; set; }
    }
}
