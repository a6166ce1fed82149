/*
 * Sensor reading for error packets on one Index: raw Transmitted and Received counts as integers,
 * and the difference and speed values for each direction as doubles, marked for data-contract
 * serialization.
 */
using System;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class ErrorPacketSensor : Sensor
    {
        [DataMember]
        public int Index { get; set; }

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
