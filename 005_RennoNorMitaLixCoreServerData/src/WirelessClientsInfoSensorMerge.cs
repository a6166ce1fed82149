/*
 * Holds one merged wireless-client sample: the maximum, minimum and average of the total client
 * count and of the authenticated client count, plus the MergeMode that names the sampling level.
 * The extremes are integers while the averages are doubles, because an average of whole counts can
 * be fractional; for example, counts of 3 and 4 average to 3.5. SensorMergeAccess maps this type
 * to the Snr_WirelessClient collections and picks among them by MergeMode.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class WirelessClientsInfoSensorMerge : Sensor
    {
        /// <summary>
        /// 客户端总数的最大值
        /// </summary>
        [DataMember]
        public int TotalClientsCountMax { get; set; }

        /// <summary>
        /// 客户端总数的最小值
        /// </summary>
        [DataMember]
        public int TotalClientsCountMin { get; set; }

        /// <summary>
        /// 客户端总数的平均值
        /// </summary>
        [DataMember]
        public double TotalClientsCountAvg { get; set; }

        /// <summary>
        /// 已认证客户端数的最大值
        /// </summary>
        [DataMember]
        public int AuthenticatedClientsCountMax { get; set; }

        /// <summary>
        /// 已认证客户端数的最小值
        /// </summary>
        [DataMember]
        public int AuthenticatedClientsCountMin { get; set; }

        /// <summary>
        /// 已认证客户端数的平均值
        /// </summary>
        [DataMember]
        public double AuthenticatedClientsCountAvg { get; set; }

        /// <summary>
        /// 取样模式
        /// </summary>
        [DataMember]
        public MergeType MergeMode
        {
            get;
            set;
        }
    }
}
