using System.Runtime.Serialization;
using Microsoft.CSharp;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Immediate = 0 is the default; the values run 0 to 5 without gaps.
    /// </summary>
    [DataContract]
    public enum EffectPeriod
    {
        /// <summary>
        /// 立即
        /// </summary>
        [EnumMember]
        Immediate = 0,

        /// <summary>
        /// 单次
        /// </summary>
        [EnumMember]
        Once = 1,

        /// <summary>
        /// 每天
        /// </summary>
        [EnumMember]
        Daily = 2,

        /// <summary>
        /// 每周
        /// </summary>
        [EnumMember]
        Weekly = 3,

        /// <summary>
        /// 每月
        /// </summary>
        [EnumMember]
        Monthly = 4,

        /// <summary>
        /// 特定时段
        /// </summary>
        [EnumMember]
        Specific = 5

    }
}
