using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Merged CPU load record: one row holds the maximum, minimum and average of the load
    /// percentage over a summary window, and MergeMode records which window it was built for.
    /// </summary>
    [DataContract]
    public class CPULoadPercentSensorMerge : Sensor
    {
        /// <summary>
        /// CPU Load(%)的最大值
        /// </summary>
        [DataMember]
        public double CPULoadPercentMax { get; set; }

        /// <summary>
        /// CPU Load(%)的最小值
        /// </summary>
        [DataMember]
        public double CPULoadPercentMin { get; set; }

        /// <summary>
        /// CPU Load(%)的平均值
        /// </summary>
        [DataMember]
        public double CPULoadPercentAvg { get; set; }

        /// <summary>
        /// 取样模式
        /// </summary>
        [DataMember]
        public MergeType MergeMode
        {
            // MergeMode is serialized with the rest, so readers can tell half-hour, two-hour and
            // daily rows apart.
            get;
            set;
        }
    }
}
