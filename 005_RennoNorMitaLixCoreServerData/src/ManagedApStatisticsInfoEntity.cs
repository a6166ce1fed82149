/*
 * Holds one set of counters for a managed AP as a whole: WLAN and Ethernet packets and bytes
 * received and sent, Ethernet errors, WLAN drops and three ARP request counts. It also carries
 * SwitchId, ApId and ManagedAPMacAddress. The class has no [DataContract], so the [DataMember]
 * marks on the first three properties do not narrow DataContract serialization.
 */
using RennoNor.MitaLix.Common;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.IdGenerators;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    //Auto-Config-AP 数据实体
    public class ManagedApStatisticsInfoEntity
    {
        ///<summary>
        ///唯一标示.
        /// </summary>
        [DataMember]
        public string _id { set; get; }
        ///<summary>
        /// SwitchId.
        /// </summary>
        [DataMember]
        public string SwitchId { set; get; }
        ///<summary>
        /// ApId.
        /// </summary>
        [DataMember]
        public string ApId { set; get; }//mac

        /// <summary>
        /// Set apart from ApId, which holds the MAC according to its trailing comment; nothing
        /// keeps the two equal.
        /// </summary>
        public string ManagedAPMacAddress { get; set; }
        public long ManagedAPWLANPktsRecvd { get; set; }
        public long ManagedAPWLANBytesRecvd { get; set; }
        public long ManagedAPWLANPktsTransmitted { get; set; }
        public long ManagedAPWLANBytesTransmitted { get; set; }
        public long ManagedAPEthernetPktsRecvd { get; set; }
        public long ManagedAPEthernetBytesRecvd { get; set; }
        public long ManagedAPEthernetMcastPktsRecvd { get; set; }
        public long ManagedAPEthernetPktsTransmitted { get; set; }
        public long ManagedAPEthernetBytesTransmitted { get; set; }
        public long ManagedAPEthernetTransmitErrorCount { get; set; }
        public long ManagedAPEthernetRecvdErrorCount { get; set; }
        public long ManagedAPWLANPktsRecvDropped { get; set; }
        public long ManagedAPWLANBytesRecvDropped { get; set; }
        public long ManagedAPWLANPktsTransmitDropped { get; set; }
        public long ManagedAPWLANBytesTransmitDropped { get; set; }
        /// <summary>
        /// The three ARP counts are int, so they top out at 2,147,483,647, while the other counters
        /// are long.
        /// </summary>
        public int ManagedAPARPReqsFromBcastToUcast { get; set; }
        public int ManagedAPFilteredARPRequest { get; set; }
        public int ManagedAPBroadcastedARPRequests { get; set; }
    }
}
