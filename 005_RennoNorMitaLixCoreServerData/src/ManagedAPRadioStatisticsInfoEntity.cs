/*
 * Holds one set of radio counters for a managed AP, alongside SwitchId, ApId, ManagedAPMacAddress
 * and RadioInterface. The counters cover WLAN packets and bytes received, sent and dropped, plus
 * frame, fragment, retry, RTS, ACK, FCS and WEP-error counts. The class has no [DataContract], so
 * the [DataMember] marks on the first three properties do not narrow what a DataContractSerializer
 * writes.
 */
using RennoNor.MitaLix.Common;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.IdGenerators;
using System.Runtime.Serialization;


namespace RennoNor.MitaLix.CoreServerData
{
    /*AP 指标实体*/
    public class ManagedAPRadioStatisticsInfoEntity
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
        /// ApId already holds the MAC, according to its trailing comment. This property is set
        /// separately, and nothing here keeps the two equal.
        /// </summary>
        public string ManagedAPMacAddress { get; set; }
        public string RadioInterface { get; set; }
        /// <summary>
        /// Every counter is a long, so it holds values up to 9,223,372,036,854,775,807.
        /// </summary>
        public long ManagedAPRadioWLANPktsRecvd { get; set; }
        public long ManagedAPRadioWLANBytesRecvd { get; set; }
        public long ManagedAPRadioWLANPktsTransmitted { get; set; }
        public long ManagedAPRadioWLANBytesTransmitted { get; set; }
        public long ManagedAPRadioTxFragmentCount { get; set; }
        public long ManagedAPRadioMcastTxFrameCount { get; set; }
        public long ManagedAPRadioFailedCount { get; set; }
        public long ManagedAPRadioRetryCount { get; set; }
        public long ManagedAPRadioMultipleRetryCount { get; set; }
        public long ManagedAPRadioFrameDuplicateCount { get; set; }
        public long ManagedAPRadioRTSSuccessCount { get; set; }
        public long ManagedAPRadioRTSFailureCount { get; set; }
        public long ManagedAPRadioACKFailureCount { get; set; }
        public long ManagedAPRadioRecvdFragmentCount { get; set; }
        public long ManagedAPRadioMcastRecvdFrameCount { get; set; }
        public long ManagedAPRadioFCSErrorCount { get; set; }
        public long ManagedAPRadioTxFrameCount { get; set; }
        public long ManagedAPRadioWEPUndecryptableCount { get; set; }
        public long ManagedAPRadioWLANPktsRecvDropped { get; set; }
        public long ManagedAPRadioWLANBytesRecvDropped { get; set; }
        public long ManagedAPRadioWLANPktsTransmitDropped { get; set; }
        public long ManagedAPRadioWLANBytesTransmitDropped { get; set; }
    }  
}
