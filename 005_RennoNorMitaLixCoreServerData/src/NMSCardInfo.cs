using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// NMSCard信息。用于记录端口对应关系
    /// </summary>
    [DataContract]
    public class NmscardInfo
    {
        /// <summary>
        /// Mongo document id for the card record; it has no BSON id attributes, so it is stored as
        /// a plain string.
        /// </summary>
        [DataMember]
        public string _id { get; set; }


        /// <summary>
        /// 设备ID
        /// </summary>
        [DataMember]
        public string deviceId { get; set; }


        /// <summary>
        /// 设备IfIndex
        /// </summary>
        [DataMember]
        public int nmscardIfIndex { get; set; }

        /// <summary>
        /// 端口序号
        /// </summary>
        [DataMember]
        public int nmscardIfPortNumber { get; set; }

        /// <summary>
        /// 单元序号
        /// </summary>
        [DataMember]
        public int nmscardIfCardIndex { get; set; }


    }
}
