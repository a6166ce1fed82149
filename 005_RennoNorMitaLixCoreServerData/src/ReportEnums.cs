using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;
using RennoNor.MitaLix.Common;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 统计时间段，默认：RT
    /// </summary>
    [DataContract]
    public enum DataTimeSpan
    {
        /// <summary>
        /// 最近采集时间
        /// </summary>
        [EnumMember]
        RT = 0,
        /// <summary>
        /// 最近一天采集时间
        /// </summary>
        [EnumMember]
        D1 = 1,
        /// <summary>
        /// 最近七天采集时间
        /// </summary>
        [EnumMember]
        D7 = 2,
        /// <summary>
        /// 最近一个月采集时间
        /// </summary>
        [EnumMember]
        M1 = 3,
        /// <summary>
        /// 最近三个月采集时间
        /// </summary>
        [EnumMember]
        M3 = 4,
        /// <summary>
        /// 最近六个月采集时间
        /// </summary>
        [EnumMember]
        M6 = 5,
        /// <summary>
        /// 最近一年采集时间
        /// </summary>
        [EnumMember]
        Y1 = 6
    }
    /// <summary>
    /// 数据分组依据
    /// </summary>   
    [DataContract]
    public enum GroupByKind
    {
        /// <summary>
        /// 不进行分组
        /// </summary>
        [EnumMember]
        None = 0,
        /// <summary>
        /// 根据探测器
        /// </summary>
        [EnumMember]
        AttachedOnProbe = 1,
        /// <summary>
        /// 根据设备型号
        /// </summary>
        [EnumMember]
        ModelName = 2
    }
}
