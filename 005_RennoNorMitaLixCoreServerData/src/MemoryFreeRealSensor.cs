using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Memory sample stored as a double.
    /// </summary>
    [DataContract]
    public class MemoryFreeRealSensor : Sensor
    {
        [DataMember]
        public double MemoryFreeReal { get; set; }
    }
}
