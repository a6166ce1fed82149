/*
 * Data-contract record for one LACP link aggregation on a device, holding its port index, master
 * port, member ports, port type, active port, state and flooding port.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class LACPLinkAggregationInfoEntity
    {
        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public string DevId { get; set; }
        [DataMember]
        public int PortIndex { get; set; }
        [DataMember]
        public int MasterPort { get; set; }
        /// <summary>
        /// This class does not derive MemberPorts from PortList. Both are plain properties, and
        /// whatever fills the record sets each one separately.
        /// </summary>
        [DataMember]
        public string PortList { get; set; }
        [DataMember]
        public string PortType { get; set; }
        [DataMember]
        public string ActivePort { get; set; }
        [DataMember]        
        public bool PortState { get; set; }
        [DataMember]        
        public int FloodingPort { get; set; }
        /// <summary>
        /// The member port indexes parsed from PortList.
        /// </summary>
        [DataMember]
        public List<int> MemberPorts { get; set; }
    }
}
