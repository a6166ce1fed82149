using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 电源传感器条件
    /// </summary>
    [DataContract]
    public class PowerSensor : Sensor
    {
        /// <summary>
        /// 传感器ID
        /// </summary>
        [DataMember]
        public int PowerUnitId { get; set; }
        /// <summary>
        /// 传感器ID
        /// </summary>
        [DataMember]
        public int PowerIndex { get; set; }
        /// <summary>
        /// 电源描述
        /// </summary>
        [DataMember]
        public string PowerDescr { get; set; }
        /// <summary>
        /// 电源状态
        /// </summary>
        [DataMember]
        public string PowerStatus { get; set; }

        /// <summary>
        /// Parameterless constructor; it sets nothing, so every property starts at its default
        /// until the serializer or caller fills it.
        /// </summary>
        public PowerSensor()
        {
        }
    }
}
