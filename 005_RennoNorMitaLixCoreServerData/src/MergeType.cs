using System;
using System.Runtime.Serialization;
using Microsoft.CSharp;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Same names as DataStoreType without Real, but the values differ: Half is 0 here and 1 there.
    /// </summary>
    [DataContract]
    public enum MergeType
    {
        /// <summary>
        /// 1/2小时
        /// </summary>
        [EnumMember]
        Half,
        /// <summary>
        /// 2小时
        /// </summary>
        [EnumMember]
        TwoH,
        /// <summary>
        /// 天
        /// </summary>
        [EnumMember]
        Day,
        /// <summary>
        /// 1分钟 (the site's one-minute port traffic reports)
        /// </summary>
        [EnumMember]
        OneMin

    }

}
