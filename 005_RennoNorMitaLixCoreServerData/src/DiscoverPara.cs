/*
 * Data contract holding one discovery job's settings, all serialized as members: id, name, PBSN,
 * SNMP version and config strings, IP version, IP coverage type, and the IP parameter text.
 */
using System;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class DiscoverPara
    {
        [DataMember]
        public string _id { set; get; }

        [DataMember]
        public string Name { set; get; }

        [DataMember]
        public string PBSN { set; get; }

        [DataMember]
        public SNMPVersion SnmpVersion { set; get; }

        [DataMember]
        public string[] SNMPConfig { set; get; }

        [DataMember]
        public IPVersionType IPVersion { set; get; }

        [DataMember]
        public IPCoverageType CoverageType { set; get; }

        [DataMember]
        public String IPPara { set; get; }
    }
}
