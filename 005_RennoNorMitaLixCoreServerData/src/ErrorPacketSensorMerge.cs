/*
 * Data contract extending Sensor with an Index, received and transmitted totals, and the maximum,
 * minimum and average speed in each direction. It also carries a MergeType in MergeMode, and every
 * property is marked for serialization.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class ErrorPacketSensorMerge : Sensor
    {
        [DataMember]
        public int Index { get; set; }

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
