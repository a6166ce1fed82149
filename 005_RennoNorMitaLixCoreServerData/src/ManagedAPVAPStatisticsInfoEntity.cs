/*
 * Holds one set of counters for a virtual AP on a managed AP: association and authentication
 * failures, and WLAN packets and bytes received, sent and dropped, each a long. It also carries
 * SwitchId, ApId, ManagedAPMacAddress, ManagedVAPId and RadioInterface. The class has no
 * [DataContract], so the [DataMember] marks do not narrow DataContract serialization.
 */
using RennoNor.MitaLix.Common;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.IdGenerators;
using System.Runtime.Serialization;


namespace RennoNor.MitaLix.CoreServerData
{
    /*AP 指标实体*/
    public class ManagedAPVAPStatisticsInfoEntity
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
        /// ApId holds the MAC, according to its trailing comment, and this property is set apart
        /// from it; nothing keeps the two equal.
        /// </summary>
        public string ManagedAPMacAddress { get; set; }

        //指标对象.
        public string ManagedVAPId { get; set; }
        public string RadioInterface { get; set; }
        public long ManagedVAPAssociationFailures { get; set; }
        public long ManagedVAPAuthenticationFailures { get; set; }
        public long ManagedVAPWLANPktsRecvd { get; set; }
        public long ManagedVAPWLANBytesRecvd { get; set; }
        public long ManagedVAPWLANPktsTransmitted { get; set; }
        public long ManagedVAPWLANBytesTransmitted { get; set; }
        public long ManagedVAPWLANPktsRecvDropped { get; set; }
        public long ManagedVAPWLANBytesRecvDropped { get; set; }
        public long ManagedVAPWLANPktsTransmitDropped { get; set; }
        public long ManagedVAPWLANBytesTransmitDropped { get; set; }
    } 

}
