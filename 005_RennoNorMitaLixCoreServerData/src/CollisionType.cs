using System.Runtime.Serialization;
using Microsoft.CSharp;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 设备冲突类型
    /// </summary>
    [DataContract]
    public enum CollisionType
    {
        /// <summary>
        /// 未确定
        /// </summary>
        [EnumMember]
        NotIdentify,

        /// <summary>
        /// 多个MAC地址
        /// </summary>
        [EnumMember]
        DiffMac,

        /// <summary>
        /// 没有系统的MAC地址但是OID不一样
        /// </summary>
        [EnumMember]
        NoneMacDiffOID
    }
}
