/*
 * Holds one performance sample of a core device as a document with a string _id: CPU, traffic,
 * bandwidth, memory and free space readings, plus the time the sample was taken.
 */
using System;
using System.Runtime.Serialization;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.MitaLix.CoreServerData
{
    public class CorePerformance
    {
        public string CoreMAC { get; set; }
        [DataMember]
        public double CPU { get; set; }
        [DataMember]
        public double TrafficRX { get; set; }
        [DataMember]
        public double TrafficTX { get; set; }
        [DataMember]
        public double TrafficTotal { get; set; }
        [DataMember]
        public double Bandwidth { get; set; }
        [DataMember]
        public double Memory { get; set; }
        [DataMember]
        public double FreeMegabytes { get; set; }
        [DataMember]
        public double FreePercent { get; set; }
        /// <summary>
        /// Kind Local makes the MongoDB driver turn the stored UTC time back into local time when
        /// the document is read.
        /// </summary>
        [DataMember]
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime ExecTime { get; set; }
        [DataMember]
        public string _id { get; set; }
    }
}
