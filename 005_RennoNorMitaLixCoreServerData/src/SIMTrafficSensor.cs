using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// cgprs 流量回归类
    /// </summary>
    [DataContract]
    public class SIMTrafficSensor : Sensor
    {
        /// <summary>
        /// stat_SIM使用状态
        /// </summary>
        [DataMember]
        public int StatSIMUseStatus { get; set; }

        /// <summary>
        ///   STAT_SIM总下载数据量
        /// </summary>
        [DataMember]
        public double StatSIMTotalDL { get; set; }

        /// <summary>
        /// STAT_SIM总上传数据量
        /// </summary>
        [DataMember]
        public double StatSIMTotalUL { get; set; }

        /// <summary>
        ///  STAT_SIM总下载数据量的增量
        /// </summary>
        [DataMember]
        public double SIMTotalDLDiff { get; set; }

        /// <summary>
        /// STAT_SIM总上传数据量的增量
        /// </summary>
        [DataMember]
        public double SIMTotalULDiff { get; set; }

        /// <summary>
        /// STAT_SIM总下载速率
        /// </summary>
        [DataMember]
        public double SIMTotalDLSpeed { get; set; }
       
        /// <summary>
        /// STAT_SIM总上传速率
        /// </summary>
        [DataMember]
        public double SIMTotalULSpeed { get; set; }
        
    }
}
