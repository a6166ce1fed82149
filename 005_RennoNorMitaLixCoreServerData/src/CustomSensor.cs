using System;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 动态添加传感器
    /// </summary>
    [DataContract]
    public class CustomSensor : Sensor
    {
        /// <summary>
        /// SensorId
        /// </summary>
        [DataMember]
        public String SensorId { set; get; }
        /// <summary>
        /// 传感器值
        /// </summary>
        [DataMember]
        public Object Value { set; get; }
        /// <summary>
        /// 是否是数字
        /// </summary>
        [DataMember]
        public Boolean IsNumber { set; get; }
    }
}
