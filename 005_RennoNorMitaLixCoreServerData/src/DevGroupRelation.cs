using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 设备与群组关系表
    /// </summary>
    [DataContract]
    public class DevGroupRelation
    {
        /// <summary>
        /// id
        /// </summary>
        [DataMember]
        public string _id { get; set; }

        /// <summary>
        /// 设备id
        /// </summary>
        [DataMember]
        public string DeviceID { get; set; }

        /// <summary>
        /// 群组
        /// </summary>
        [DataMember]
        public string GroupID { get; set; }
    }
}
