using System.Runtime.Serialization;


namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    ///光模块温度--合并
    /// </summary>
    [DataContract]
    public class ModemTemperatureSensorMerge : Sensor
    {
        /// <summary>
        /// 光模块温度对象，最大值
        /// </summary>
        [DataMember]
        public double ModemTemperatureMax { get; set; }
        /// <summary>
        /// 光模块温度对象，最小值
        /// </summary>
        [DataMember]
        public double ModemTemperatureMin { get; set; }
        /// <summary>
        /// 光模块温度对象，平均值
        /// </summary>
        [DataMember]
        public double ModemTemperatureAvg { get; set; }
        /// <summary>
        /// 合并模式
        /// </summary>
        [DataMember]
        public MergeType MergeMode { get; set; }

    }
}
