/*
 * Data-contract record of merged wireless client counts for one SSID of a device over a time
 * bucket. It holds the maximum, minimum and average client count, stamped with ExecTime and with
 * the MergeType level it was merged at.
 */
using System;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Driver.Builders;
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class WirelessClientStaticsMerge
    {
        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public string DevId { set; get; }
        [DataMember]
        public int SSIDIndex { set; get; }
        [DataMember]
        public string Protocol { set; get; }
        [DataMember]
        public string AuthMode { set; get; }
        [DataMember]
        public string SSID { set; get; }
        [DataMember]
        public int ClientCountMax { set; get; }
        [DataMember]
        public int ClientCountMin { set; get; }
        [DataMember]
        public float ClientCountAvg { set; get; }
        /// <summary>
        /// The BsonDateTimeOptions attribute makes ExecTime come back from BSON as local time, not
        /// UTC.
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        [DataMember]
        public DateTime ExecTime { set; get; }
        [DataMember]
        public MergeType MergeMode { set; get; }
    }
}
