using System.Runtime.Serialization;
using Microsoft.CSharp;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Positional values; appending new methods keeps the stored ones valid.
    /// </summary>
    [DataContract]
    public enum DiscoverLinkMethod
    {
        /// <summary>
        /// LLDP
        /// </summary>
        [EnumMember]
        LLDP,

        /// <summary>
        /// 用户拓展
        /// </summary>
        [EnumMember]
        User,

        /// <summary>
        /// FDB表
        /// </summary>
        [EnumMember]
        FDB
    }
}
