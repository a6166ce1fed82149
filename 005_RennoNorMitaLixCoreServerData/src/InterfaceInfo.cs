/*
 * Data contracts for one discovered device interface and the VLANs on it, mapped both for
 * DataContractSerializer and for MongoDB BSON. InterfaceInfo nests a list of VLANInfo entries, and
 * each entry carries its own ifIndex. Nothing here holds logic: callers fill and read the
 * properties.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson.Serialization.Attributes;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class InterfaceInfo
    {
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

        [DataMember]
        public string learnedIfName { get; set; }

        [DataMember]
        public DiscoverLinkMethod linkMethod { get; set; }

        /// <summary>
        /// The driver stores DateTime as UTC, and Kind Local converts it back when the document is
        /// read, so updateTime returns in server-local time.
        /// </summary>
        [DataMember]
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime updateTime { get; set; }

        [DataMember]
        public string uip { get; set; }

        /// <summary>
        /// Null unless a caller assigns it, since nothing here initialises either list.
        /// </summary>
        [DataMember]
        public List<string> learnedMacList { get; set; }

        [DataMember]
        public List<VLANInfo> vlanInfo { get; set; }
    }

    [DataContract]
    public class VLANInfo
    {
        [DataMember]
        public string vlanId { get; set; }

        [DataMember]
        public string vlanName { get; set; }

        [DataMember]
        public string vlanType { get; set; }

        [DataMember]
        public string vlanPortStatus { get; set; }

        [DataMember]
        public int ifIndex { get; set; }
    }
}
