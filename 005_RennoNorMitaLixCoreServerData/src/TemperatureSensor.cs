using System;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 温度
    /// </summary>
    [DataContract]
    public class TemperatureSensor : Sensor
    {
        /// <summary>
        /// 温度单元
        /// </summary>
        [DataMember]
        public int TempUnitId { get; set; }
        /// <summary>
        /// 温度索引
        /// </summary>
        [DataMember]
        public int TempIndex { get; set; }
        /// <summary>
        /// 温度描述
        /// </summary>
        [DataMember]
        public string TempDescr { get; set; }
        /// <summary>
        /// 当前温度
        /// </summary>
        [DataMember]
        public Nullable<int> TempCurrent { get; set; }
        /// <summary>
        /// 低温阀值
        /// </summary>
        [DataMember]
        public Nullable<int> TempThresholdLow { get; set; }
        /// <summary>
        /// 高温阀值
        /// </summary>
        [DataMember]
        public Nullable<int> TempThresholdHigh { get; set; }
    }
}
