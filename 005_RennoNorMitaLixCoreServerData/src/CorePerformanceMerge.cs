/*
 * Holds one merged performance sample for a core, stamped with ExecTime and the MergeMode used to
 * build it. For CPU, received, transmitted and total traffic, memory, free megabytes and free
 * percent it stores the maximum, minimum and average, each as a double.
 */
using System;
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
    /// <summary>
    /// With [DataContract], DataContractSerializer writes only members marked [DataMember].
    /// MongoDB's class mapping ignores these marks and maps every public property.
    /// </summary>
    [DataContract]
    public class CorePerformanceMerge
    {
        [DataMember]
        public string _id { get; set; }

        [DataMember]
        public double CPUMax { get; set; }

        [DataMember]
        public double CPUMin { get; set; }

        [DataMember]
        public double CPUAvg { get; set; }

        [DataMember]
        public double TrafficRXMax { get; set; }

        [DataMember]
        public double TrafficRXMin { get; set; }

        [DataMember]
        public double TrafficRXAvg { get; set; }

        [DataMember]
        public double TrafficTXMax { get; set; }

        [DataMember]
        public double TrafficTXMin { get; set; }

        [DataMember]
        public double TrafficTXAvg { get; set; }

        [DataMember]
        public double TrafficTotalMax { get; set; }

        [DataMember]
        public double TrafficTotalMin { get; set; }

        [DataMember]
        public double TrafficTotalAvg { get; set; }

        [DataMember]
        public double MemoryMax { get; set; }

        [DataMember]
        public double MemoryMin { get; set; }

        [DataMember]
        public double MemoryAvg { get; set; }

        [DataMember]
        public double FreeMegabytesMax { get; set; }

        [DataMember]
        public double FreeMegabytesMin { get; set; }

        [DataMember]
        public double FreeMegabytesAvg { get; set; }

        [DataMember]
        public double FreePercentMax { get; set; }

        [DataMember]
        public double FreePercentMin { get; set; }

        [DataMember]
        public double FreePercentAvg { get; set; }

        /// <summary>
        /// Stored in UTC, read back as local time.
        /// </summary>
        [DataMember]
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime ExecTime { get; set; }

        [DataMember]
        public MergeType MergeMode { get; set; }

        /// <summary>
        /// Without [DataMember], this property is left out of DataContract serialization but is
        /// still stored in MongoDB.
        /// </summary>
        public string CoreMAC { get; set; }
    }
}
