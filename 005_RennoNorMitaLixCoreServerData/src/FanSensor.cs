using System.Runtime.Serialization;


namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 风扇传感器条件
    /// </summary>
    [DataContract]
    public class FanSensor : Sensor
    {

        /// <summary>
        /// 传感器ID
        /// </summary>
        [DataMember]
        public int FanUnitId { get; set; }
        /// <summary>
        /// 传感器ID
        /// </summary>
        [DataMember]
        public int FanIndex { get; set; }
        /// <summary>
        /// 风扇描述
        /// </summary>
        [DataMember]
        public string FanDescr { get; set; }
        /// <summary>
        /// 风扇状态
        /// </summary>
        [DataMember]
        public string FanStatus { get; set; }

        /// <summary>
        /// Parameterless constructor; it sets nothing, so every property starts at its default
        /// until the serializer or caller fills it.
        /// </summary>
        public FanSensor()
        {
        }
    }
}
