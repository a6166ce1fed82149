/*
 * Plain holder for string values read from a device over SNMP: system fields, interface MAC,
 * bridge address and LLDP chassis id, with no behaviour of its own.
 */
using System.ServiceProcess;
using System.Management;

namespace RennoNor.MitaLix.CoreServerData
{
    public class SNMPEntity
    {
        public string Descr { get; set; }
        public string ObjectID { get; set; }
        public string UpTime { get; set; }
        public string Contact { get; set; }
        public string Name { get; set; }
        public string Location { get; set; }
        public string Services { get; set; }
        public string IfTabMacAddress { get; set; }
        public string BaseBridgeAddress { get; set; }
        public string lldpLocChassisId { get; set; }
    }
}
