/*
 * Holds data with no behaviour. One class pairs a string key with max, min and average values kept
 * as strings. The other extends Sensor with double totals and max, min and average speeds for
 * received and transmitted traffic, plus a MergeType mode.
 */
using System.Runtime.Serialization;
using MongoDB.Driver.Builders;
using MongoDB.Driver;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    public class MergePara
    {
        public string Key { get; set; }

        public string Max { get; set; }

        public string Min { get; set; }

        public string Avg { get; set; }
    }

    /// <summary>
    /// Marked DataContract, so only DataMember properties, here and in Sensor, take part in data
    /// contract serialization.
    /// </summary>
    [DataContract]
    public class WLANUtilizationPacketsSensorMerge : Sensor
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
