/*
 * A record that the MongoDB driver stores in the "Snr_MacLocator" collection and that can be
 * serialized as a data contract, tying a device, interface and address fields to a MAC value with
 * an update time.
 */
using System;
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class MacLocator
    {
        /// <summary>
        /// The string key is left empty by callers, and MacLocatorAccess.SaveBatch fills it before
        /// insert.
        /// </summary>
        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public string devId { get; set; }
        [DataMember]
        public string sysName { get; set; }
        [DataMember]
        public string ip { get; set; }
        [DataMember]
        public string modelName { get; set; }
        [DataMember]
        public string pbsn { get; set; }
        [DataMember]
        public string probeName { get; set; }
        [DataMember]
        public int ifIndex { get; set; }
        [DataMember]
        public string ifName { get; set; }
        [DataMember]
        public string ifMac { get; set; }
        [DataMember]
        public string learnedMac { get; set; }
        /// <summary>
        /// MongoDB stores dates in UTC; this option makes the driver return the value converted to
        /// local time when reading.
        /// </summary>
        [DataMember]
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime updateTime { get; set; }
        [DataMember]
        public string uip { get; set; }
    }
}
