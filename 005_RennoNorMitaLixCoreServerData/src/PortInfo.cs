/*
 * Serializable record of one network interface on a device, keyed by _id and tied to its device by
 * DeviceID. The other fields carry the names of IF-MIB interface-table columns such as index,
 * description, status, speed and last change.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class PortInfo
    {
        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public string DeviceID { get; set; }
        [DataMember]
        public int ifIndex { get; set; }
        [DataMember]
        public string ifDescr { get; set; }
        [DataMember]
        public string ifPhysAddress { get; set; }
        [DataMember]
        public int ifAdminStatus { get; set; }
        [DataMember]
        public int ifOperStatus { get; set; }
        [DataMember]
        public string ifLastChange { get; set; }
        [DataMember]
        public string ifName { get; set; }
        [DataMember]
        public int ifConnectorPresent { get; set; }
        [DataMember]
        public long ifSpeed { get; set; }
    }
}
