/*
 * Sensor reading for WLAN traffic: raw Transmitted and Received counters as long, plus the
 * difference and speed values for each direction as doubles.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class WLANUtilizationBytesSensor : Sensor
    {
        [DataMember]
        public double TransmittedDiff { get; set; }

        [DataMember]
        public long Transmitted { get; set; }

        [DataMember]
        public double ReceivedDiff { get; set; }

        [DataMember]
        public long Received { get; set; }

        [DataMember]
        public double ReceivedSpeed { get; set; }

        [DataMember]
        public double TransmittedSpeed { get; set; }
    }
}
