using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Only these three comparisons exist; OperatorType offers the full set.
    /// </summary>
    [DataContract]
    public enum CompareExpressionType
    {
        /// <summary>
        /// 大于等于 key >= value
        /// </summary>
        [EnumMember]
        GE,
        /// <summary>
        /// 小于等于 key &lt;= value
        /// </summary>
        [EnumMember]
        LE,
        /// <summary>
        /// 等于 key == value
        /// </summary>
        [EnumMember]
        Equal
    }
}
