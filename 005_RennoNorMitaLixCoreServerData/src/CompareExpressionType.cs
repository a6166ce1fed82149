using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// The comparisons of event settings; OperatorType offers the full set.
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
        Equal,
        /// <summary>
        /// 包含 key contains value (the trap and syslog settings' partial match)
        /// </summary>
        [EnumMember]
        Like
    }
}
