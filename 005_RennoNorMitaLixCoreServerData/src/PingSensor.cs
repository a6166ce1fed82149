using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Ping sample: the response time of one probe of the device.
    /// </summary>
    [DataContract]
    public class PingSensor : Sensor
    {
        [DataMember]
        public int ResponseTime { get; set; }
    }
}
