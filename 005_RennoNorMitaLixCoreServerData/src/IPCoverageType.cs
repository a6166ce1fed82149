/*
 * Selects whether an IP coverage is given as a Range or as a Subnet; Range is the default 0.
 */
using System;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public enum IPCoverageType
    {
        /// <summary>
        /// 范围
        /// </summary>
        [EnumMember]
        Range,

        /// <summary>
        /// 子网
        /// </summary>
        [EnumMember]
        Subnet
    }
}
