/*
 * Holds the status of one radio on a managed access point, keyed by _id, SwitchId and ApId, which
 * carry DataMember, while the radio readings are plain properties with no attributes.
 */
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    public class ManagedAPRadioStatusInfoEntity
    {
        public ManagedAPRadioStatusInfoEntity()
        {
        }
        
        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public string SwitchId { get; set; }
        [DataMember]
        public string ApId { get; set; }

        public string ManagedAPMacAddress { get; set; }
        public string RadioInterface { get; set; }
        public string RadioMacAddress { get; set; }
        /// <summary>
        /// The channel and the two fixed-indicator flags are typed values, and the other readings,
        /// including power, client count and utilization, are strings, so any numeric use needs
        /// parsing.
        /// </summary>
        public int RadioChannel { get; set; }
        public string RadioTxPower { get; set; }
        public string RadioAuthenticatedClients { get; set; }
        public string RadioWLANUtilization { get; set; }
        public bool RadioFixedChannelIndicator { get; set; }
        public string RadioMCAStatus { get; set; }
        public bool RadioFixedPowerIndicator { get; set; }
        public string RadioMPAStatus { get; set; }
        public string RadioNeighborCount { get; set; }
        public string RadioFixedChannelAction { get; set; }
        public string RadioFixedPowerAction { get; set; }
        public string RadioFixedPower { get; set; }
        public string RadioBandwidth { get; set; }
        public string SupportedChannels { get; set; }
    }
}
