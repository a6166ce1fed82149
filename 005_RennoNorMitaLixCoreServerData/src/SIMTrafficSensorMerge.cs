/*
 * Holds one sensor's merged SIM traffic for a task period: use status, downlink and uplink sums,
 * minimum, maximum and average speed in each direction, and the MergeType that produced them.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// SIM卡流量传感器合并数据
    /// </summary>
    [DataContract]
    public class SIMTrafficSensorMerge : Sensor
    {
        /// <summary>
        /// 某一个的任务周期内SIM卡使用状态
        /// </summary>
        [DataMember]
        public int StatSIMUseStatus { get; set; }


        /// <summary>
        /// SIM卡下行流量总和
        /// </summary>
        [DataMember]
        public double SIMTotalDLSum { get; set; }
        /// <summary>
        /// Uplink counterpart of SIMTotalDLSum.
        /// </summary>
        [DataMember]
        public double SIMTotalULSum { get; set; }

        /// <summary>
        /// SIM卡的最大下载
        /// </summary>
        [DataMember]
        public double SIMTotalDLSpeedMax { get; set; }
        /// <summary>
        /// Smallest download speed, paired with SIMTotalDLSpeedMax.
        /// </summary>
        [DataMember]
        public double SIMTotalDLSpeedMin { get; set; }
        /// <summary>
        /// Average download speed.
        /// </summary>
        [DataMember]
        public double SIMTotalDLSpeedAvg { get; set; }

        /// <summary>
        /// SIM卡的最大上传
        /// </summary>
        [DataMember]
        public double SIMTotalULSpeedMax { get; set; }
        /// <summary>
        /// Smallest upload speed, paired with SIMTotalULSpeedMax.
        /// </summary>
        [DataMember]
        public double SIMTotalULSpeedMin { get; set; }
        /// <summary>
        /// Average upload speed.
        /// </summary>
        [DataMember]
        public double SIMTotalULSpeedAvg { get; set; }



        /// <summary>
        /// 归一化统计方式
        /// </summary>
        [DataMember]
        public MergeType MergeMode { get; set; }



    }
}
