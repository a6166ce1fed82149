/*
 * Sensor record holding aggregated error-packet figures: the sums received and transmitted, the
 * maximum, minimum and average speeds in each direction, and MergeMode recording the MergeType of
 * the aggregation, all marked for data-contract serialization.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class WirelessErrorPacketSensorMerge : Sensor
    {
        [DataMember]
        public double ReceivedSum { get; set; }

        [DataMember]
        public double TransmittedSum { get; set; }

        [DataMember]
        public double ReceivedSpeedMax { get; set; }

        [DataMember]
        public double ReceivedSpeedMin { get; set; }

        [DataMember]
        public double ReceivedSpeedAvg { get; set; }

        [DataMember]
        public double TransmittedSpeedMax { get; set; }

        [DataMember]
        public double TransmittedSpeedMin { get; set; }

        [DataMember]
        public double TransmittedSpeedAvg { get; set; }

        [DataMember]
        public MergeType MergeMode { get; set; }        
    }

    
}
