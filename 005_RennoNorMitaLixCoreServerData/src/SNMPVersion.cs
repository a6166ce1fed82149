using System.Runtime.Serialization;
using Microsoft.CSharp;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// SNMP版本
    /// </summary>
    [DataContract]
    public enum SNMPVersion
    {
        /// <summary>
        /// V1
        /// </summary>
        [EnumMember]
        V1,
        /// <summary>
        /// V2
        /// </summary>
        [EnumMember]
        V2,
        /// <summary>
        /// V3
        /// </summary>
        [EnumMember]
        V3,
        /// <summary>
        /// V1V2
        /// </summary>
        [EnumMember]
        V1V2,
        /// <summary>
        /// V1V3
        /// </summary>
        [EnumMember]
        V1V3,
        /// <summary>
        /// V2V3
        /// </summary>
        [EnumMember]
        V2V3,
        /// <summary>
        /// V1V2V3
        /// </summary>
        [EnumMember]
        V1V2V3
    }

}
