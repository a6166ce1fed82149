using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Positional values; Calculate is 0 and is the default.
    /// </summary>
    [DataContract]
    public enum ExpressionType
    {
        /// <summary>
        /// 计算
        /// </summary>
        [EnumMember]
        Calculate,
        /// <summary>
        /// 正则
        /// </summary>
        [EnumMember]
        Regular,
        /// <summary>
        /// 匹配
        /// </summary>
        [EnumMember]
        Match
    }
}
