/*
 * Merged WLAN traffic reading that extends Sensor with received and transmitted totals and speed
 * minimum, maximum and average, tagged with how it was merged, for data-contract serialization.
 */
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.IdGenerators;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class WLANUtilizationBytesSensorMerge : Sensor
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

        /// <summary>
        /// Tells which MergeType produced these aggregates.
        /// </summary>
        [DataMember]
        public MergeType MergeMode { get; set; }
    }
}
