using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Modem卡温度传感器类型
    /// </summary>
    [DataContract]
    public class ModemTemperatureSensor : Sensor
    {
        /// <summary>
        /// Modem的温度值
        /// </summary>
        [DataMember]
        public double ModemTemperature { get; set; }

    }
}
