/*
 * Holds the reported status of one managed access point under a switch, keyed by _id, SwitchId and
 * APId, which carry DataMember. The remaining properties have no attributes and cover addressing,
 * hardware and software identity, profile, configuration failures and the managing switch.
 */
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    public class ManagedApStatusInfoEntity
    {
        public ManagedApStatusInfoEntity()
        {
        }

        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public string SwitchId { get; set; }
        /// <summary>
        /// Spelled APId here but ApId in the radio and VAP status entities, so code matching them
        /// must use each name as it stands.
        /// </summary>
        [DataMember]
        public string APId { get; set; }

        public string ManagedAPMacAddress { get; set; }
        public string ManagedAPIpAddress { get; set; }
        public string ManagedAPVendorId { get; set; }
        public string ManagedAPSoftwareVersion { get; set; }
        public string ManagedAPHWType { get; set; }
        public string ManagedAPSerialNumber { get; set; }
        public string ManagedAPPartNumber { get; set; }
        public string ManagedAPDiscoveryReason { get; set; }
        public string ManagedAPStatus { get; set; }
        /// <summary>
        /// The only non-string reading, while uptime, age, addresses and status are all kept as
        /// strings.
        /// </summary>
        public int ManagedAPAuthenticatedClients { get; set; }
        public string ManagedAPSysUpTime { get; set; }
        public string ManagedAPProfileId { get; set; }
        public string ManagedAPProfileName { get; set; }
        public string ManagedAPProtocolVersion { get; set; }
        public string ManagedAPCodeDownloadStatus { get; set; }
        public string ManagedAPLocation { get; set; }
        public string ManagedAPLastFailingConfigElement { get; set; }
        public string ManagedAPConfigFailureErrMsg { get; set; }
        public string ManagedAPDebugStatus { get; set; }
        public string ManagedAPAge { get; set; }
        public string ManagedAPIpMask { get; set; }
        public string ManagedAPManagingSwitch { get; set; }
        public string ManagedAPSwitchMacAddress { get; set; }
        public string ManagedAPSwitchIpAddress { get; set; }
    }
}
