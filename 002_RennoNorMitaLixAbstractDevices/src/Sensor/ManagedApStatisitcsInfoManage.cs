/*
 * Parses managed-AP statistics from a sensor result document into a Hashtable of typed lists.
 * Analyze reads up to three sections under Profile/Sensor_ManagedApStatistics: per-AP, per-radio
 * and per-VAP entries. Each Item element becomes one entity whose fields are copied from its
 * attributes. Each section that is found and effective adds one list, keyed by the section's
 * element name; a section that is absent leaves its key out. Any exception during parsing discards
 * everything and yields null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    /// <summary>
    /// Holds no state; the single static method does all the work.
    /// </summary>
    public class ManagedApStatisitcsInfoManage
    {
        /// <summary>
        /// The Hashtable's values are List&lt;ManagedApStatisticsInfoEntity&gt;,
        /// List&lt;ManagedAPRadioStatisticsInfoEntity&gt; or
        /// List&lt;ManagedAPVAPStatisticsInfoEntity&gt;, depending on the key, so each value must
        /// be cast according to its key. Null means the whole parse failed. An empty table means
        /// none of the three sections was usable.
        /// </summary>
        public static Hashtable Analyze(string strResultXml)
        {
            try
            {
                // The table is filled section by section and returned only at the end, so a
                // failure in a later section loses the earlier sections too.
                var retHt = new Hashtable();
                XmlUtils.StringToXmlDocument(strResultXml);
                XElement xe;

                #region wsManagedAPStatisticsEntry
                // The sections are independent: if the AP section is missing or not effective, it
                // is skipped and the radio and VAP sections are still tried.
                xe = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_ManagedApStatistics/wsManagedAPStatisticsEntry");
                // Both checks must pass; an element that is present but not effective is treated
                // like an absent one, and no key is added.
                if ((xe != null) && XmlUtils.IsEffective(xe))
                {
                    var Items = new List<ManagedApStatisticsInfoEntity>();
                    // Only direct child elements named Item count. An Item with none of the
                    // expected attributes still adds an entity holding default values.
                    foreach (XElement subXe in xe.Elements("Item"))
                    {
                        var item = new ManagedApStatisticsInfoEntity();
                        // The MAC is uppercased here and in the other two sections, so the same AP
                        // reads alike in all three lists. Every attribute is optional, and a
                        // missing one leaves the entity's default.
                        if (subXe.Attribute("wsManagedAPMacAddress") != null) item.ManagedAPMacAddress = subXe.Attribute("wsManagedAPMacAddress").Value.ToUpper();
                        // Convert.ToInt64 throws on an empty, non-numeric or out-of-range value
                        // such as "12a". That ends the whole method with null instead of skipping
                        // the field or the item.
                        if (subXe.Attribute("wsManagedAPWLANPktsRecvd") != null) item.ManagedAPWLANPktsRecvd = Convert.ToInt64(subXe.Attribute("wsManagedAPWLANPktsRecvd").Value);
                        if (subXe.Attribute("wsManagedAPWLANBytesRecvd") != null) item.ManagedAPWLANBytesRecvd = Convert.ToInt64(subXe.Attribute("wsManagedAPWLANBytesRecvd").Value);
                        if (subXe.Attribute("wsManagedAPWLANPktsTransmitted") != null) item.ManagedAPWLANPktsTransmitted = Convert.ToInt64(subXe.Attribute("wsManagedAPWLANPktsTransmitted").Value);
                        if (subXe.Attribute("wsManagedAPWLANBytesTransmitted") != null) item.ManagedAPWLANBytesTransmitted = Convert.ToInt64(subXe.Attribute("wsManagedAPWLANBytesTransmitted").Value);
                        if (subXe.Attribute("wsManagedAPEthernetPktsRecvd") != null) item.ManagedAPEthernetPktsRecvd = Convert.ToInt64(subXe.Attribute("wsManagedAPEthernetPktsRecvd").Value);
                        if (subXe.Attribute("wsManagedAPEthernetBytesRecvd") != null) item.ManagedAPEthernetBytesRecvd = Convert.ToInt64(subXe.Attribute("wsManagedAPEthernetBytesRecvd").Value);
                        if (subXe.Attribute("wsManagedAPEthernetMcastPktsRecvd") != null) item.ManagedAPEthernetMcastPktsRecvd = Convert.ToInt64(subXe.Attribute("wsManagedAPEthernetMcastPktsRecvd").Value);
                        if (subXe.Attribute("wsManagedAPEthernetPktsTransmitted") != null) item.ManagedAPEthernetPktsTransmitted = Convert.ToInt64(subXe.Attribute("wsManagedAPEthernetPktsTransmitted").Value);
                        if (subXe.Attribute("wsManagedAPEthernetBytesTransmitted") != null) item.ManagedAPEthernetBytesTransmitted = Convert.ToInt64(subXe.Attribute("wsManagedAPEthernetBytesTransmitted").Value);
                        if (subXe.Attribute("wsManagedAPEthernetTransmitErrorCount") != null) item.ManagedAPEthernetTransmitErrorCount = Convert.ToInt64(subXe.Attribute("wsManagedAPEthernetTransmitErrorCount").Value);
                        if (subXe.Attribute("wsManagedAPEthernetRecvdErrorCount") != null) item.ManagedAPEthernetRecvdErrorCount = Convert.ToInt64(subXe.Attribute("wsManagedAPEthernetRecvdErrorCount").Value);
                        if (subXe.Attribute("wsManagedAPWLANPktsRecvDropped") != null) item.ManagedAPWLANPktsRecvDropped = Convert.ToInt64(subXe.Attribute("wsManagedAPWLANPktsRecvDropped").Value);
                        if (subXe.Attribute("wsManagedAPWLANBytesRecvDropped") != null) item.ManagedAPWLANBytesRecvDropped = Convert.ToInt64(subXe.Attribute("wsManagedAPWLANBytesRecvDropped").Value);
                        if (subXe.Attribute("wsManagedAPWLANPktsTransmitDropped") != null) item.ManagedAPWLANPktsTransmitDropped = Convert.ToInt64(subXe.Attribute("wsManagedAPWLANPktsTransmitDropped").Value);
                        if (subXe.Attribute("wsManagedAPWLANBytesTransmitDropped") != null) item.ManagedAPWLANBytesTransmitDropped = Convert.ToInt64(subXe.Attribute("wsManagedAPWLANBytesTransmitDropped").Value);
                        // These three ARP counters use Convert.ToInt32, so a value above
                        // 2147483647 throws OverflowException and the method returns null. The
                        // 64-bit counters above would accept the same value.
                        if (subXe.Attribute("wsManagedAPARPReqsFromBcastToUcast") != null) item.ManagedAPARPReqsFromBcastToUcast = Convert.ToInt32(subXe.Attribute("wsManagedAPARPReqsFromBcastToUcast").Value);
                        if (subXe.Attribute("wsManagedAPFilteredARPRequest") != null) item.ManagedAPFilteredARPRequest = Convert.ToInt32(subXe.Attribute("wsManagedAPFilteredARPRequest").Value);
                        if (subXe.Attribute("wsManagedAPBroadcastedARPRequests") != null) item.ManagedAPBroadcastedARPRequests = Convert.ToInt32(subXe.Attribute("wsManagedAPBroadcastedARPRequests").Value);

                        Items.Add(item);
                    }

                    // Hashtable.Add throws on a repeated key, but each of the three keys is added
                    // at most once per call.
                    retHt.Add("wsManagedAPStatisticsEntry", Items);
                }
                #endregion

                #region wsManagedAPRadioStatisticsEntry
                xe = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_ManagedApStatistics/wsManagedAPRadioStatisticsEntry");
                if ((xe != null) && XmlUtils.IsEffective(xe))
                {
                    var Items = new List<ManagedAPRadioStatisticsInfoEntity>();
                    foreach (XElement subXe in xe.Elements("Item"))
                    {
                        var item = new ManagedAPRadioStatisticsInfoEntity();
                        if (subXe.Attribute("wsManagedAPMacAddress") != null) item.ManagedAPMacAddress = subXe.Attribute("wsManagedAPMacAddress").Value.ToUpper();
                        // RadioInterface is stored exactly as read, neither uppercased nor
                        // trimmed, so it can differ in case from the MAC next to it.
                        if (subXe.Attribute("wsManagedAPRadioInterface") != null) item.RadioInterface = subXe.Attribute("wsManagedAPRadioInterface").Value;

                        // All radio counters are parsed as Int64, with the same all-or-nothing
                        // failure on a bad value as in the AP section.
                        if (subXe.Attribute("wsManagedAPRadioWLANPktsRecvd") != null) item.ManagedAPRadioWLANPktsRecvd = Convert.ToInt64(subXe.Attribute("wsManagedAPRadioWLANPktsRecvd").Value);
                        if (subXe.Attribute("wsManagedAPRadioWLANBytesRecvd") != null) item.ManagedAPRadioWLANBytesRecvd = Convert.ToInt64(subXe.Attribute("wsManagedAPRadioWLANBytesRecvd").Value);
                        if (subXe.Attribute("wsManagedAPRadioWLANPktsTransmitted") != null) item.ManagedAPRadioWLANPktsTransmitted = Convert.ToInt64(subXe.Attribute("wsManagedAPRadioWLANPktsTransmitted").Value);
                        if (subXe.Attribute("wsManagedAPRadioWLANBytesTransmitted") != null) item.ManagedAPRadioWLANBytesTransmitted = Convert.ToInt64(subXe.Attribute("wsManagedAPRadioWLANBytesTransmitted").Value);
                        if (subXe.Attribute("wsManagedAPRadioTxFragmentCount") != null) item.ManagedAPRadioTxFragmentCount = Convert.ToInt64(subXe.Attribute("wsManagedAPRadioTxFragmentCount").Value);
                        if (subXe.Attribute("wsManagedAPRadioMcastTxFrameCount") != null) item.ManagedAPRadioMcastTxFrameCount = Convert.ToInt64(subXe.Attribute("wsManagedAPRadioMcastTxFrameCount").Value);
                        if (subXe.Attribute("wsManagedAPRadioFailedCount") != null) item.ManagedAPRadioFailedCount = Convert.ToInt64(subXe.Attribute("wsManagedAPRadioFailedCount").Value);
                        if (subXe.Attribute("wsManagedAPRadioRetryCount") != null) item.ManagedAPRadioRetryCount = Convert.ToInt64(subXe.Attribute("wsManagedAPRadioRetryCount").Value);
                        if (subXe.Attribute("wsManagedAPRadioMultipleRetryCount") != null) item.ManagedAPRadioMultipleRetryCount = Convert.ToInt64(subXe.Attribute("wsManagedAPRadioMultipleRetryCount").Value);
                        if (subXe.Attribute("wsManagedAPRadioFrameDuplicateCount") != null) item.ManagedAPRadioFrameDuplicateCount = Convert.ToInt64(subXe.Attribute("wsManagedAPRadioFrameDuplicateCount").Value);
                        if (subXe.Attribute("wsManagedAPRadioRTSSuccessCount") != null) item.ManagedAPRadioRTSSuccessCount = Convert.ToInt64(subXe.Attribute("wsManagedAPRadioRTSSuccessCount").Value);
                        if (subXe.Attribute("wsManagedAPRadioRTSFailureCount") != null) item.ManagedAPRadioRTSFailureCount = Convert.ToInt64(subXe.Attribute("wsManagedAPRadioRTSFailureCount").Value);
                        if (subXe.Attribute("wsManagedAPRadioACKFailureCount") != null) item.ManagedAPRadioACKFailureCount = Convert.ToInt64(subXe.Attribute("wsManagedAPRadioACKFailureCount").Value);
                        if (subXe.Attribute("wsManagedAPRadioRecvdFragmentCount") != null) item.ManagedAPRadioRecvdFragmentCount = Convert.ToInt64(subXe.Attribute("wsManagedAPRadioRecvdFragmentCount").Value);
                        if (subXe.Attribute("wsManagedAPRadioMcastRecvdFrameCount") != null) item.ManagedAPRadioMcastRecvdFrameCount = Convert.ToInt64(subXe.Attribute("wsManagedAPRadioMcastRecvdFrameCount").Value);
                        if (subXe.Attribute("wsManagedAPRadioFCSErrorCount") != null) item.ManagedAPRadioFCSErrorCount = Convert.ToInt64(subXe.Attribute("wsManagedAPRadioFCSErrorCount").Value);
                        if (subXe.Attribute("wsManagedAPRadioTxFrameCount") != null) item.ManagedAPRadioTxFrameCount = Convert.ToInt64(subXe.Attribute("wsManagedAPRadioTxFrameCount").Value);
                        if (subXe.Attribute("wsManagedAPRadioWEPUndecryptableCount") != null) item.ManagedAPRadioWEPUndecryptableCount = Convert.ToInt64(subXe.Attribute("wsManagedAPRadioWEPUndecryptableCount").Value);


                        if (subXe.Attribute("wsManagedAPRadioWLANPktsRecvDropped") != null) item.ManagedAPRadioWLANPktsRecvDropped = Convert.ToInt64(subXe.Attribute("wsManagedAPRadioWLANPktsRecvDropped").Value);
                        if (subXe.Attribute("wsManagedAPRadioWLANPktsTransmitDropped") != null) item.ManagedAPRadioWLANPktsTransmitDropped = Convert.ToInt64(subXe.Attribute("wsManagedAPRadioWLANPktsTransmitDropped").Value);
                        if (subXe.Attribute("wsManagedAPRadioWLANBytesTransmitDropped") != null) item.ManagedAPRadioWLANBytesTransmitDropped = Convert.ToInt64(subXe.Attribute("wsManagedAPRadioWLANBytesTransmitDropped").Value);

                        // An item is added only after all its attributes have parsed, so no
                        // partially filled entity is ever stored.
                        Items.Add(item);
                    }

                    // Stored under the XML element name, which matches the last path segment just
                    // read.
                    retHt.Add("wsManagedAPRadioStatisticsEntry", Items);
                }
                #endregion

                #region wsManagedAPVAPStatisticsEntry
                // VAP items carry a third identifier, ManagedVAPId, alongside the AP MAC and
                // RadioInterface.
                xe = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_ManagedApStatistics/wsManagedAPVAPStatisticsEntry");
                if ((xe != null) && XmlUtils.IsEffective(xe))
                {
                    var Items = new List<ManagedAPVAPStatisticsInfoEntity>();
                    foreach (XElement subXe in xe.Elements("Item"))
                    {
                        var item = new ManagedAPVAPStatisticsInfoEntity();
                        if (subXe.Attribute("wsManagedAPMacAddress") != null) item.ManagedAPMacAddress = subXe.Attribute("wsManagedAPMacAddress").Value.ToUpper();
                        if (subXe.Attribute("wsManagedAPRadioInterface") != null) item.RadioInterface = subXe.Attribute("wsManagedAPRadioInterface").Value;
                        // The VAP id is kept as a string with no numeric conversion, so any text
                        // is accepted and it cannot cause a parse failure.
                        if (subXe.Attribute("wsManagedVAPId") != null) item.ManagedVAPId = subXe.Attribute("wsManagedVAPId").Value;

                        // All VAP counters are Int64, so they do not share the Int32 overflow
                        // limit of the AP's ARP fields above.
                        if (subXe.Attribute("wsManagedVAPAssociationFailures") != null) item.ManagedVAPAssociationFailures = Convert.ToInt64(subXe.Attribute("wsManagedVAPAssociationFailures").Value);
                        if (subXe.Attribute("wsManagedVAPAuthenticationFailures") != null) item.ManagedVAPAuthenticationFailures = Convert.ToInt64(subXe.Attribute("wsManagedVAPAuthenticationFailures").Value);
                        if (subXe.Attribute("wsManagedVAPWLANPktsRecvd") != null) item.ManagedVAPWLANPktsRecvd = Convert.ToInt64(subXe.Attribute("wsManagedVAPWLANPktsRecvd").Value);
                        if (subXe.Attribute("wsManagedVAPWLANBytesRecvd") != null) item.ManagedVAPWLANBytesRecvd = Convert.ToInt64(subXe.Attribute("wsManagedVAPWLANBytesRecvd").Value);
                        if (subXe.Attribute("wsManagedVAPWLANPktsTransmitted") != null) item.ManagedVAPWLANPktsTransmitted = Convert.ToInt64(subXe.Attribute("wsManagedVAPWLANPktsTransmitted").Value);
                        if (subXe.Attribute("wsManagedVAPWLANBytesTransmitted") != null) item.ManagedVAPWLANBytesTransmitted = Convert.ToInt64(subXe.Attribute("wsManagedVAPWLANBytesTransmitted").Value);
                        if (subXe.Attribute("wsManagedVAPWLANPktsRecvDropped") != null) item.ManagedVAPWLANPktsRecvDropped = Convert.ToInt64(subXe.Attribute("wsManagedVAPWLANPktsRecvDropped").Value);
                        if (subXe.Attribute("wsManagedVAPWLANBytesRecvDropped") != null) item.ManagedVAPWLANBytesRecvDropped = Convert.ToInt64(subXe.Attribute("wsManagedVAPWLANBytesRecvDropped").Value);
                        if (subXe.Attribute("wsManagedVAPWLANPktsTransmitDropped") != null) item.ManagedVAPWLANPktsTransmitDropped = Convert.ToInt64(subXe.Attribute("wsManagedVAPWLANPktsTransmitDropped").Value);
                        if (subXe.Attribute("wsManagedVAPWLANBytesTransmitDropped") != null) item.ManagedVAPWLANBytesTransmitDropped = Convert.ToInt64(subXe.Attribute("wsManagedVAPWLANBytesTransmitDropped").Value);

                        Items.Add(item);
                    }

                    retHt.Add("wsManagedAPVAPStatisticsEntry", Items);
                }
                #endregion

                // Returned even when only some of the three sections were found. Reading a missing
                // key through the Hashtable indexer gives null rather than throwing, so test each
                // key before casting.
                return retHt;
            }
            catch
            {
                // Every exception lands here, from a bad number to an unexpected XML shape, and
                // the caller gets null with no detail of the cause.
                return null;
            }
        }
    }
}
