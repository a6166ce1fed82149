/*
 * Data contract extending Sensor with integer transmitted and received counts. Alongside them it
 * carries double-valued differences and speeds for each direction.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class WirelessErrorPacketSensor : Sensor
    {
        [DataMember]
        public double TransmittedDiff { get; set; }

        [DataMember]
        public int Transmitted { get; set; }

        [DataMember]
        public double ReceivedDiff { get; set; }

        [DataMember]
        public int Received { get; set; }

        [DataMember]
        public double ReceivedSpeed { get; set; }

        [DataMember]
        public double TransmittedSpeed { get; set; }
    }
}
