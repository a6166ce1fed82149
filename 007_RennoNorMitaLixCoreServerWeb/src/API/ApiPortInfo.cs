/*
 * Describes one network port with identity, status and traffic counters named after SNMP interface
 * objects, plus an error-disabled state and its reason.
 */
using RennoNor.MitaLix.CoreServerWeb.Common;

using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.API
{
    public class ApiPortInfo
    {
        public int ifIndex { get; set; }
        public string ifDescr { get; set; }
        public string ifPhysAddress { get; set; }
        /// <summary>
        /// Admin and operational states are kept as raw integer codes, not as enum names.
        /// </summary>
        public int ifAdminStatus { get; set; }
        public string ifName { get; set; }
        public string ifAlias { get; set; }
        public long ifSpeed { get; set; }
        public string ifLastChange { get; set; }
        public int ifConnectorPresent { get; set; }
        public int ifOperStatus { get; set; }

        /// <summary>
        /// The counters are doubles, which hold whole numbers exactly only up to 2^53, about
        /// 9.0e15.
        /// </summary>
        public double ifInOctets { get; set; }
        public double ifOutOctets { get; set; }
        public double ifHCInUcastPkts { get; set; }
        public double ifHCOutUcastPkts { get; set; }
        public double ifHCInMulticastPkts { get; set; }
        public double ifHCOutMulticastPkts { get; set; }
        public double ifHCInBroadcastPkts { get; set; }
        public double ifHCOutBroadcastPkts { get; set; }
        public double ifInDiscards { get; set; }
        public double ifOutDiscards { get; set; }

        /// <summary>
        /// ErrorDisabled is an integer code, and its reason text sits in DisableReason.
        /// </summary>
        public int ErrorDisabled { get; set; }
        public string DisableReason { get; set; }
    }
}
