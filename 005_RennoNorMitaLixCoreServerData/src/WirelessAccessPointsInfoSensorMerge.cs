/*
 * Describes one merged wireless sample. For total, standalone, managed and rogue access point
 * counts, it stores the maximum, minimum and average over the merged samples. MergeMode records
 * which merge produced these values. It extends Sensor, and only members marked DataMember take
 * part in DataContract serialization.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 无线接入点信息：已管理AP，非管理AP，无线漫游规则
    /// </summary>
    [DataContract]
    public class WirelessAccessPointsInfoSensorMerge : Sensor
    {
        /// <summary>
        /// 最大AP总数
        /// </summary>
        [DataMember]
        public int TotalAccessPointsCountMax
        {
            // Max and Min stay int because each is a single observed count taken from one of the
            // merged samples.
            get;
            set;
        }

        /// <summary>
        /// 最小AP总数
        /// </summary>
        [DataMember]
        public int TotalAccessPointsCountMin
        {
            get;
            set;
        }

        /// <summary>
        /// AP总数平均值
        /// </summary>
        [DataMember]
        public double TotalAccessPointsCountAvg
        {
            // Averages are double because merged counts can have a fractional mean: samples of 3
            // and 4 access points average to 3.5.
            get;
            set;
        }

        /// <summary>
        /// 独立AP总数
        /// </summary>
        [DataMember]
        public int StandaloneAccessPointsCountMax
        {
            get;
            set;
        }

        /// <summary>
        /// 最小独立AP总数
        /// </summary>
        [DataMember]
        public int StandaloneAccessPointsCountMin
        {
            get;
            set;
        }

        /// <summary>
        /// 平均独立AP总数
        /// </summary>
        [DataMember]
        public double StandaloneAccessPointsCountAvg
        {
            get;
            set;
        }

        /// <summary>
        /// 被管理AP总数
        /// </summary>
        [DataMember]
        public int ManagedAccessPointsCountMax
        {
            // Managed counts follow the same Max, Min and Avg pattern as the totals, and likewise
            // for standalone and rogue.
            get;
            set;
        }

        /// <summary>
        /// 最小被管理AP总数
        /// </summary>
        [DataMember]
        public int ManagedAccessPointsCountMin
        {
            get;
            set;
        }

        /// <summary>
        /// 平均被管理AP总数
        /// </summary>
        [DataMember]
        public double ManagedAccessPointsCountAvg
        {
            get;
            set;
        }

        /// <summary>
        /// 流氓AP总数
        /// </summary>
        [DataMember]
        public int RogueAccessPointsCountMax
        {
            get;
            set;
        }

        /// <summary>
        /// 最小流氓AP总数
        /// </summary>
        [DataMember]
        public int RogueAccessPointsCountMin
        {
            get;
            set;
        }

        /// <summary>
        /// 平均流氓AP总数
        /// </summary>
        [DataMember]
        public double RogueAccessPointsCountAvg
        {
            get;
            set;
        }

        /// <summary>
        /// 合并模式
        /// </summary>
        [DataMember]
        public MergeType MergeMode
        {
            // Serialized together with the counts, so a reader can tell which merge the Max, Min
            // and Avg values came from.
            get;
            set;
        }
    }
}
