/*
 * Holds one merged traffic sample for a device on top of the Sensor base: the maximum, minimum and
 * average of received, transmitted and total traffic, plus the MergeMode that produced them.
 * DataContract serialization takes only the [DataMember] properties declared here, along with
 * whatever the base marks.
 */
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson;
using RennoNor.MitaLix.Common;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common.Tools;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class DeviceTrafficMerge : Sensor
    {
        [DataMember]
        public double RXMax { get; set; }

        [DataMember]
        public double RXMin { get; set; }

        [DataMember]
        public double RXAvg { get; set; }

        [DataMember]
        public double TXMax { get; set; }

        [DataMember]
        public double TXMin { get; set; }

        [DataMember]
        public double TXAvg { get; set; }

        [DataMember]
        public double TotalMax { get; set; }

        [DataMember]
        public double TotalMin { get; set; }

        [DataMember]
        public double TotalAvg { get; set; }

        [DataMember]
        public MergeType MergeMode { get; set; }
    }
}
