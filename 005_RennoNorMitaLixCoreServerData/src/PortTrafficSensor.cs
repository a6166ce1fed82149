/*
 * Holds one sample of interface counters for a port on top of the Sensor base. ifIndex picks the
 * interface, the octet, packet and discard counts carry IF-MIB names, and the Diff fields and two
 * speeds sit alongside them. Every count is a double, which stores whole numbers exactly only up
 * to 2^53, so larger 64-bit counter values lose their lowest digits.
 */
using RennoNor.MitaLix.Common.Tools;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.IdGenerators;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class PortTrafficSensor : Sensor
    {
        [DataMember]
        public int ifIndex { set; get; }
        [DataMember]
        public double ifInOctets { set; get; }
        [DataMember]
        public double ifInOctetsDiff { set; get; }
        [DataMember]
        public double ifOutOctets { set; get; }
        [DataMember]
        public double ifOutOctetsDiff { set; get; }
        [DataMember]
        public double ifHCInUcastPkts { set; get; }
        [DataMember]
        public double ifHCOutUcastPkts { set; get; }
        [DataMember]
        public double ifHCInMulticastPkts { set; get; }
        [DataMember]
        public double ifHCOutMulticastPkts { set; get; }
        [DataMember]
        public double ifHCInBroadcastPkts { set; get; }
        [DataMember]
        public double ifHCOutBroadcastPkts { set; get; }
        [DataMember]
        public double ifInDiscards { set; get; }
        [DataMember]
        public double ifOutDiscards { set; get; }

        [DataMember]
        public double ReceivedSpeed { set; get; }
        [DataMember]
        public double TransmittedSpeed { set; get; }
    }
}
