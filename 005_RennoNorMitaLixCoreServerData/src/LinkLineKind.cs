using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Common is 0 and is the default.
    /// </summary>
    [DataContract]
    public enum LinkLineKind
    {
        /// <summary>
        /// 普通
        /// </summary>
        [EnumMember]
        Common,
        /// <summary>
        /// 聚合
        /// </summary>
        [EnumMember]
        LACP,

        /// <summary>
        /// Spanning Tree Protocol
        /// </summary>
        [EnumMember]
        STP
    }
}
