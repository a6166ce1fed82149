using System.Runtime.Serialization;
using Microsoft.CSharp;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Positional values run from Equal 0 to GreaterThanOrEqual 5.
    /// </summary>
    [DataContract]
    public enum OperatorType
    {
        /// <summary>
        /// 等于
        /// </summary>
        [EnumMember]
        Equal,
        /// <summary>
        /// 不等于
        /// </summary>
        [EnumMember]
        NotEqual ,
        /// <summary>
        /// 少于
        /// </summary>
        [EnumMember]
        LessThan,
        /// <summary>
        /// 少于或等于
        /// </summary>
        [EnumMember]
        LessThanOrEqual,
        /// <summary>
        /// 超过
        /// </summary>
        [EnumMember]
        GreaterThan ,
        /// <summary>
        /// 超过或等于
        /// </summary>
        [EnumMember]
        GreaterThanOrEqual

    }

}
