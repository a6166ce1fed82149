/*
 * Reporting enums, each a DataContract with every value an EnumMember so data-contract
 * serialization carries them: the kind of report, when it takes effect, the statistic it covers,
 * and its keeping state.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 报表种类
    /// </summary>
    [DataContract]
    public enum ReportKind
    {
        /// <summary>
        /// None is 0, so a ReportKind never set reads as None.
        /// </summary>
        [EnumMember]
        None = 0,
        [EnumMember]
        WireTraffic = 1,
        [EnumMember]
        Syslog = 2,
        [EnumMember]
        TopN = 3,
        [EnumMember]
        Inventory = 4
    }

    /// <summary>
    /// 报表生效时间
    /// </summary>
    [DataContract]
    public enum ReportEffectPeriod
    {
        /// <summary>
        /// Immediate is 0, the value of an unset period.
        /// </summary>
        [EnumMember]
        Immediate = 0,
        [EnumMember]
        Daily = 1,
        [EnumMember]
        Weekly = 2,
        [EnumMember]
        Monthly = 3
    }

    /// <summary>
    /// 统计的数据类型
    /// </summary>
    [DataContract]
    public enum StatisticType
    {
        [EnumMember]
        CpuUtilization = 0,
        [EnumMember]
        MemoryUtilization = 1,
        [EnumMember]
        ReponseTime = 2,
        [EnumMember]
        WireErrorPacket = 3,
        [EnumMember]
        WireThroughputTX = 4,
        [EnumMember]
        WireThroughputRX = 5
    }

    /// <summary>
    /// State of a generated report: Overdue once it is past its keeping time.
    /// </summary>
    [DataContract]
    public enum ReportState
    {
        /// <summary>
        /// Normal is 0, so a state never set reads as Normal.
        /// </summary>
        [EnumMember]
        Normal = 0,
        [EnumMember]
        Overdue = 1
    }
}
