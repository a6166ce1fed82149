using System.Runtime.Serialization;
using RennoNor.MitaLix.Common;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// The string _id is stored as a BSON ObjectId, so it must be a valid 24-hex-digit ObjectId
    /// string or serialization fails.
    /// </summary>
    [DataContract]
    public class PrivatePortInfo
    {
        /// <summary>
        /// _id
        /// </summary>
        [MongoDB.Bson.Serialization.Attributes.BsonId]
        [DataMember]
        [MongoDB.Bson.Serialization.Attributes.BsonRepresentation(MongoDB.Bson.BsonType.ObjectId)]
        public string _id { get; set; }

        /// <summary>
        /// 设备Id
        /// </summary>
        [DataMember]
        public string DevId { get; set; }

        /// <summary>
        /// 端口序号
        /// </summary>
        [DataMember]
        public int ifIndex { get; set; }

        /// <summary>
        /// 端口类型
        /// </summary>
        [DataMember]
        public int MediumType { get; set; }

        /// <summary>
        /// 单元序号
        /// </summary>
        [DataMember]
        public int UnitID { get; set; }

        /// <summary>
        /// 端口类型 光电自适应
        /// </summary>
        [DataMember]
        public int PortType { get; set; }

        /// <summary>
        /// 链接状态
        /// </summary>
        [DataMember]
        public int LinkStatus { get; set; }

        /// <summary>
        /// NWay激活状态
        /// </summary>
        [DataMember]
        public int NwayStatus { get; set; }

        /// <summary>
        /// 是否Error端口
        /// </summary>
        [DataMember]
        public int ErrorDisabled { get; set; }

        /// <summary>
        /// Error原因
        /// </summary>
        [DataMember]
        public string DisableReason { get; set; }

    }


    /// <summary>
    /// Smaller form of the port record that carries only the error-disable fields; it has no
    /// DataContract, so its DataMember attributes are not used by data contract serialization.
    /// </summary>
    public class ErrDisPortInfo
    {
        /// <summary>
        /// 端口序号
        /// </summary>
        [DataMember]
        public int ifIndex { get; set; }

        /// <summary>
        /// 端口类型
        /// </summary>
        [DataMember]
        public int MediumType { get; set; }

        /// <summary>
        /// 是否Error端口
        /// </summary>
        [DataMember]
        public int ErrorDisabled { get; set; }

        /// <summary>
        /// Error原因
        /// </summary>
        [DataMember]
        public string DisableReason { get; set; }
    }
}
