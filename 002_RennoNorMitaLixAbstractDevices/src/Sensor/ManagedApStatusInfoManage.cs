/*
 * Parses a device's XML status response into a Hashtable of entity lists, keyed by section name,
 * one list per section found under ./Profile/Sensor_ManagedApStatus. The sections are read in a
 * fixed order because later ones depend on lists that earlier ones stored. Radio rows are filtered
 * against the AP list, and VAP rows against the radio list. SSID rows are built by joining AP,
 * radio and profile VAP data, then filled in from the radio-profile and network sections. Eligible
 * channels are written into the radio entities already stored. Raw codes are translated through
 * StatusMappingManage using the vendor OID, and a section that is missing or rejected by
 * XmlUtils.IsEffective adds no key, so callers must check each key before use.
 */
namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    #region namespace

    using System;
    using System.Linq;
    using System.Text;
    using System.Xml.Linq;
    using System.Collections;
    using System.Collections.Generic;
    using RennoNor.MitaLix.Common.Tools;
    using RennoNor.MitaLix.CoreServerData;

    #endregion

    /// <summary>
    /// ManagedApStatusInfoManage
    /// </summary>
    public class ManagedApStatusInfoManage
    {
        #region Public methods
        /// <summary>
        /// Analyze the specified XML to lists of managed AP status data
        /// </summary>
        /// <param name="strResultXml">Response from device</param>
        /// <param name="strOID">Vendor OID</param>
        /// <returns>A system.Collections.Hashtable contains some modeling data.</returns>
        public static System.Collections.Hashtable Analyze(string strResultXml, string strOID)
        {
            // Collects the result lists. The keys that can be added are "wsManagedAPStatusEntry",
            // "wsManagedAPRadioStatusEntry", "wsManagedAPVAPStatusEntry",
            // "WirelessSSIDInfoEntityList" and "wsAPProfileEntry". Each is added at most once
            // along this straight-line flow, which matters because Hashtable.Add throws on a
            // duplicate key. The eligible channel section adds no key of its own; it updates radio
            // entities in place.
            System.Collections.Hashtable entriesByTable = new System.Collections.Hashtable();
            RennoNor.MitaLix.Common.Tools.XmlUtils.StringToXmlDocument(strResultXml);
            // The AP section must be read first. When it is absent, no AP key exists, so the radio
            // filter keeps every row and the SSID join has no APs to iterate.
            XElement xEleMAPRadioStatus = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_ManagedApStatus/wsManagedAPStatusEntry");
            
            if (null != xEleMAPRadioStatus && XmlUtils.IsEffective(xEleMAPRadioStatus))
            {
                List<ManagedApStatusInfoEntity> allStatusDatas = new List<ManagedApStatusInfoEntity>();
                // Each Item element is one AP. Every attribute is optional, and an absent
                // attribute leaves the matching entity property at its default.
                foreach (XElement xEleR in xEleMAPRadioStatus.Elements("Item"))
                {
                    string wsManageAPManagingSwitchMac = string.Empty;
                    if (xEleR.Attribute("wsManagedAPManagingSwitch") != null)
                    {
                        // The managing-switch code is translated through the OID-specific mapping.
                        // Any row whose mapped value is exactly "Peer-Switch" is skipped before an
                        // entity is built, so it never reaches the AP list. An item with no such
                        // attribute keeps an empty string and is never skipped.
                        wsManageAPManagingSwitchMac = StatusMappingManage.GetClientAssociatingSwitch(strOID, xEleR.Attribute("wsManagedAPManagingSwitch").Value);

                        if (wsManageAPManagingSwitchMac == "Peer-Switch")
                        {
                            continue;
                        }
                    }

                    ManagedApStatusInfoEntity entity = new ManagedApStatusInfoEntity();
                    // Set even when the attribute was absent, so the property is an empty string
                    // rather than left unassigned.
                    entity.ManagedAPManagingSwitch = wsManageAPManagingSwitchMac;

                    if (xEleR.Attribute("wsManagedAPMacAddress") != null)
                    {
                        // Upper-cased because later joins compare MACs with ==, and the radio, VAP
                        // and eligible-channel sections upper-case their AP MACs the same way. For
                        // example, "aa:bb" here and "AA:BB" in a radio row still match.
                        entity.ManagedAPMacAddress = xEleR.Attribute("wsManagedAPMacAddress").Value.ToUpper();
                    }

                    if (xEleR.Attribute("wsManagedAPIpAddress") != null)
                    {
                        entity.ManagedAPIpAddress = xEleR.Attribute("wsManagedAPIpAddress").Value;
                    }

                    if (xEleR.Attribute("wsManagedAPVendorId") != null)
                    {
                        // Vendor id, hardware type, discovery reason, AP status and code download
                        // status are all stored as values mapped for this OID, not as the raw
                        // device codes.
                        entity.ManagedAPVendorId = StatusMappingManage.GetVendorId(strOID, xEleR.Attribute("wsManagedAPVendorId").Value);
                    }

                    if (xEleR.Attribute("wsManagedAPSoftwareVersion") != null)
                    {
                        entity.ManagedAPSoftwareVersion = xEleR.Attribute("wsManagedAPSoftwareVersion").Value;
                    }

                    if (xEleR.Attribute("wsManagedAPHWType") != null)
                    {
                        entity.ManagedAPHWType = StatusMappingManage.GetHWType(strOID, xEleR.Attribute("wsManagedAPHWType").Value);
                    }

                    if (xEleR.Attribute("wsManagedAPSerialNumber") != null)
                    {
                        entity.ManagedAPSerialNumber = xEleR.Attribute("wsManagedAPSerialNumber").Value;
                    }

                    if (xEleR.Attribute("wsManagedAPPartNumber") != null)
                    {
                        entity.ManagedAPPartNumber = xEleR.Attribute("wsManagedAPPartNumber").Value;
                    }

                    if (xEleR.Attribute("wsManagedAPDiscoveryReason") != null)
                    {
                        entity.ManagedAPDiscoveryReason = StatusMappingManage.GetDiscoveryReason(strOID, xEleR.Attribute("wsManagedAPDiscoveryReason").Value);
                    }

                    if (xEleR.Attribute("wsManagedAPStatus") != null)
                    {
                        entity.ManagedAPStatus = StatusMappingManage.GetAPStatus(strOID, xEleR.Attribute("wsManagedAPStatus").Value);
                    }

                    if (xEleR.Attribute("wsManagedAPAuthenticatedClients") != null)
                    {
                        // The client count is the only AP field converted to an integer, via
                        // CommonUtils.ObjectToInt32; the other counts below stay as strings.
                        entity.ManagedAPAuthenticatedClients = CommonUtils.ObjectToInt32(xEleR.Attribute("wsManagedAPAuthenticatedClients").Value);
                    }

                    if (xEleR.Attribute("wsManagedAPSysUpTime") != null)
                    {
                        // Uptime and age (further down) both go through ConvertDeviceTimeFormat,
                        // so both hold the same converted format.
                        entity.ManagedAPSysUpTime = CommonUtils.ConvertDeviceTimeFormat(xEleR.Attribute("wsManagedAPSysUpTime").Value);
                    }

                    if (xEleR.Attribute("wsManagedAPProfileId") != null)
                    {
                        entity.ManagedAPProfileId = xEleR.Attribute("wsManagedAPProfileId").Value;
                    }

                    if (xEleR.Attribute("wsManagedAPProfileName") != null)
                    {
                        entity.ManagedAPProfileName = xEleR.Attribute("wsManagedAPProfileName").Value;
                    }

                    if (xEleR.Attribute("wsManagedAPProtocolVersion") != null)
                    {
                        entity.ManagedAPProtocolVersion = xEleR.Attribute("wsManagedAPProtocolVersion").Value;
                    }

                    if (xEleR.Attribute("wsManagedAPCodeDownloadStatus") != null)
                    {
                        entity.ManagedAPCodeDownloadStatus = StatusMappingManage.GetCodeDownloadStatus(strOID, xEleR.Attribute("wsManagedAPCodeDownloadStatus").Value);
                    }

                    if (xEleR.Attribute("wsManagedAPLocation") != null)
                    {
                        entity.ManagedAPLocation = xEleR.Attribute("wsManagedAPLocation").Value;
                    }

                    if (xEleR.Attribute("wsManagedAPLastFailingConfigElement") != null)
                    {
                        entity.ManagedAPLastFailingConfigElement = xEleR.Attribute("wsManagedAPLastFailingConfigElement").Value;
                    }

                    if (xEleR.Attribute("wsManagedAPConfigFailureErrMsg") != null)
                    {
                        entity.ManagedAPConfigFailureErrMsg = xEleR.Attribute("wsManagedAPConfigFailureErrMsg").Value;
                    }

                    if (xEleR.Attribute("wsManagedAPDebugStatus") != null)
                    {
                        entity.ManagedAPDebugStatus = xEleR.Attribute("wsManagedAPDebugStatus").Value;
                    }

                    if (xEleR.Attribute("wsManagedAPAge") != null)
                    {
                        entity.ManagedAPAge = CommonUtils.ConvertDeviceTimeFormat(xEleR.Attribute("wsManagedAPAge").Value);
                    }

                    if (xEleR.Attribute("wsManagedAPSwitchMacAddress") != null)
                    {
                        // The switch MAC is upper-cased just like the AP MAC, while the switch IP
                        // and mask are kept as given.
                        entity.ManagedAPSwitchMacAddress = xEleR.Attribute("wsManagedAPSwitchMacAddress").Value.ToUpper();
                    }

                    if (xEleR.Attribute("wsManagedAPSwitchIpAddress") != null)
                    {
                        entity.ManagedAPSwitchIpAddress = xEleR.Attribute("wsManagedAPSwitchIpAddress").Value;
                    }

                    if (xEleR.Attribute("wsManagedAPIpMask") != null)
                    {
                        entity.ManagedAPIpMask = xEleR.Attribute("wsManagedAPIpMask").Value;
                    }

                    // Every item that was not skipped is added, including items with no MAC
                    // attribute; such entities can match no radio row, because radio rows carry a
                    // MAC or none at all.
                    allStatusDatas.Add(entity);
                }
                // Added even when no Item elements exist, so the key can map to an empty list. An
                // empty list still enables the radio filter, which then drops every radio row that
                // has a MAC.
                entriesByTable.Add("wsManagedAPStatusEntry", allStatusDatas);
            }

            #region Radio Status

            // Read after the AP list is stored, because the filter inside this loop looks up that
            // list by key.
            XElement xEleMAPRadiosStatus = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_ManagedApStatus/wsManagedAPRadioStatusEntry");
            if (null != xEleMAPRadiosStatus && XmlUtils.IsEffective(xEleMAPRadiosStatus))
            {
                List<ManagedAPRadioStatusInfoEntity> allRadioStatusDatas = new List<ManagedAPRadioStatusInfoEntity>();
                foreach (XElement xEleR in xEleMAPRadiosStatus.Elements("Item"))
                {
                    // A fresh entity per Item. The MAC check below happens only inside the
                    // attribute block, so rows without a MAC are never filtered.
                    ManagedAPRadioStatusInfoEntity entity = new ManagedAPRadioStatusInfoEntity();

                    if (xEleR.Attribute("wsManagedAPMacAddress") != null)
                    {
                        entity.ManagedAPMacAddress = xEleR.Attribute("wsManagedAPMacAddress").Value.ToUpper();
                        List<ManagedApStatusInfoEntity> list = entriesByTable["wsManagedAPStatusEntry"] as List<ManagedApStatusInfoEntity>;
                        // A radio row is kept only if its upper-cased MAC matches an AP already in
                        // the AP list. This drops the radios of peer-switch APs skipped above. A
                        // row with no MAC attribute skips this check and is kept, as is every row
                        // when the AP section was absent.
                        if (list != null && list.Find(o => o.ManagedAPMacAddress == entity.ManagedAPMacAddress) == null)
                        {
                            continue;
                        }
                    }

                    if (xEleR.Attribute("wsManagedAPRadioInterface") != null)
                    {
                        entity.RadioInterface = xEleR.Attribute("wsManagedAPRadioInterface").Value;
                    }

                    if (xEleR.Attribute("wsManagedAPRadioMacAddress") != null)
                    {
                        // Unlike the AP MAC, the radio MAC is stored without case change.
                        entity.RadioMacAddress = xEleR.Attribute("wsManagedAPRadioMacAddress").Value;
                    }

                    if (xEleR.Attribute("wsManagedAPRadioChannel") != null)
                    {
                        // TryParse assigns only on success, so a non-numeric channel leaves
                        // RadioChannel at its default. For example, "36" sets 36, while "auto"
                        // leaves it unchanged.
                        int tmp = 0;
                        if (int.TryParse(xEleR.Attribute("wsManagedAPRadioChannel").Value, out tmp))
                        {
                            entity.RadioChannel = tmp;
                        }
                    }

                    if (xEleR.Attribute("wsManagedAPRadioTxPower") != null)
                    {
                        entity.RadioTxPower = xEleR.Attribute("wsManagedAPRadioTxPower").Value;
                    }

                    if (xEleR.Attribute("wsManagedAPRadioAuthenticatedClients") != null)
                    {
                        entity.RadioAuthenticatedClients = xEleR.Attribute("wsManagedAPRadioAuthenticatedClients").Value;
                    }

                    if (xEleR.Attribute("wsManagedAPRadioWLANUtilization") != null)
                    {
                        entity.RadioWLANUtilization = xEleR.Attribute("wsManagedAPRadioWLANUtilization").Value;
                    }

                    if (xEleR.Attribute("wsManagedAPRadioFixedChannelIndicator") != null)
                    {
                        // Mapped through the OID table and then passed to CommonUtils.GetStatus;
                        // the fixed-power indicator below follows the same two steps.
                        entity.RadioFixedChannelIndicator = RennoNor.MitaLix.Common.Tools.CommonUtils.GetStatus(StatusMappingManage.GetRadioFixedChannelIndicator(strOID, xEleR.Attribute("wsManagedAPRadioFixedChannelIndicator").Value));
                    }

                    if (xEleR.Attribute("wsManagedAPRadioMCAStatus") != null)
                    {
                        // MCA and MPA status, fixed channel and power actions, and bandwidth are
                        // stored as OID-mapped values. Neighbor count, tx power and fixed power
                        // stay as raw strings.
                        entity.RadioMCAStatus = StatusMappingManage.GetRadioMCAStatus(strOID, xEleR.Attribute("wsManagedAPRadioMCAStatus").Value);
                    }

                    if (xEleR.Attribute("wsManagedAPRadioFixedPowerIndicator") != null)
                    {
                        entity.RadioFixedPowerIndicator = RennoNor.MitaLix.Common.Tools.CommonUtils.GetStatus(StatusMappingManage.GetRadioFixedPowerIndicator(strOID, xEleR.Attribute("wsManagedAPRadioFixedPowerIndicator").Value));
                    }

                    if (xEleR.Attribute("wsManagedAPRadioMPAStatus") != null)
                    {
                        entity.RadioMPAStatus = StatusMappingManage.GetRadioMPAStatus(strOID, xEleR.Attribute("wsManagedAPRadioMPAStatus").Value);
                    }

                    if (xEleR.Attribute("wsManagedAPRadioNeighborCount") != null)
                    {
                        entity.RadioNeighborCount = xEleR.Attribute("wsManagedAPRadioNeighborCount").Value;
                    }

                    if (xEleR.Attribute("wsManagedAPRadioFixedChannelAction") != null)
                    {
                        entity.RadioFixedChannelAction = StatusMappingManage.GetRadioFixedChannelAction(strOID, xEleR.Attribute("wsManagedAPRadioFixedChannelAction").Value);
                    }

                    if (xEleR.Attribute("wsManagedAPRadioFixedPowerAction") != null)
                    {
                        entity.RadioFixedPowerAction = StatusMappingManage.GetRadioFixedPowerAction(strOID, xEleR.Attribute("wsManagedAPRadioFixedPowerAction").Value);
                    }

                    if (xEleR.Attribute("wsManagedAPRadioFixedPower") != null)
                    {
                        entity.RadioFixedPower = xEleR.Attribute("wsManagedAPRadioFixedPower").Value;
                    }

                    if (xEleR.Attribute("wsManagedAPRadioBandwidth") != null)
                    {
                        entity.RadioBandwidth = StatusMappingManage.GetRadioBandwidth(strOID, xEleR.Attribute("wsManagedAPRadioBandwidth").Value);
                    }

                    allRadioStatusDatas.Add(entity);
                }

                // Stored so that both the VAP filter and the SSID join can read it by key. This
                // key also gates the eligible channel merge at the end.
                entriesByTable.Add("wsManagedAPRadioStatusEntry", allRadioStatusDatas);
            }
            
            #endregion RADIO Status


            #region Vap Status
            // Read only after the radio list is stored, since this section's filter looks that
            // list up.
            XElement xEleMAPVapsStatus = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_ManagedApStatus/wsManagedAPVAPStatusEntry");
            if (null != xEleMAPVapsStatus && XmlUtils.IsEffective(xEleMAPVapsStatus))
            {
                List<ManagedAPVAPStatusInfoEntity> allRadioStatusDatas = new List<ManagedAPVAPStatusInfoEntity>();
                foreach (XElement xEleR in xEleMAPVapsStatus.Elements("Item"))
                {
                    ManagedAPVAPStatusInfoEntity entity = new ManagedAPVAPStatusInfoEntity();

                    if (xEleR.Attribute("wsManagedAPMacAddress") != null)
                    {
                        // Upper-cased so it compares equal to the already upper-cased AP MAC held
                        // in the radio rows.
                        entity.ManagedAPMacAddress = xEleR.Attribute("wsManagedAPMacAddress").Value.ToUpper();
                        List<ManagedAPRadioStatusInfoEntity> list = entriesByTable["wsManagedAPRadioStatusEntry"] as List<ManagedAPRadioStatusInfoEntity>;
                        // A VAP row is kept only if some radio row carries the same AP MAC. That
                        // radio row exists only for an AP that survived the AP filter, so VAPs of
                        // peer-switch APs are dropped as well. A row with no MAC attribute skips
                        // this check and is kept, as is every row when the radio section was
                        // absent.
                        if (list != null && list.Find(o => o.ManagedAPMacAddress == entity.ManagedAPMacAddress) == null)
                        {
                            continue;
                        }
                    }

                    if (xEleR.Attribute("wsManagedAPRadioInterface") != null)
                    {
                        entity.RadioInterface = xEleR.Attribute("wsManagedAPRadioInterface").Value;
                    }

                    if (xEleR.Attribute("wsManagedVAPId") != null)
                    {
                        // VAP id, MAC, SSID and client count are copied as raw strings, with no
                        // OID mapping.
                        entity.VAPId = xEleR.Attribute("wsManagedVAPId").Value;
                    }

                    if (xEleR.Attribute("wsManagedVAPMacAddress") != null)
                    {
                        entity.VAPMacAddress = xEleR.Attribute("wsManagedVAPMacAddress").Value;
                    }

                    if (xEleR.Attribute("wsManagedVAPSSID") != null)
                    {
                        entity.VAPSSID = xEleR.Attribute("wsManagedVAPSSID").Value;
                    }

                    if (xEleR.Attribute("wsManagedVAPAuthenticatedClients") != null)
                    {
                        entity.VAPAuthenticatedClients = xEleR.Attribute("wsManagedVAPAuthenticatedClients").Value;
                    }

                    allRadioStatusDatas.Add(entity);
                }

                // Added even when there are no Item elements, leaving an empty list under the key.
                entriesByTable.Add("wsManagedAPVAPStatusEntry", allRadioStatusDatas);
            }

            #endregion Vap Status

            #region Wireless

            // Profile VAP Entry
            XElement xEleVApEntry = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_ManagedApStatus/wsAPProfileVAPEntry");
            // SSID rows need the profile VAP section itself. Without it, no
            // "WirelessSSIDInfoEntityList" key is added, even when AP and radio lists exist.
            if (null != xEleVApEntry && XmlUtils.IsEffective(xEleVApEntry))
            {
                List<WirelessSSIDInfoEntity> wirelessInfoEnList = new List<WirelessSSIDInfoEntity>();
                // SSID rows are built per AP, then per radio of that AP, then per profile VAP item
                // whose profile id and radio interface both match. So one AP with two radios, each
                // with three VAPs in its profile, yields six rows. Without the AP or the radio
                // list there are no rows, and an item missing either attribute matches nothing.
                foreach (ManagedApStatusInfoEntity entity in entriesByTable["wsManagedAPStatusEntry"] as List<ManagedApStatusInfoEntity> ?? new List<ManagedApStatusInfoEntity>())
                {
                    // Reassigned for every matching profile item, so each added row is a separate
                    // object.
                    WirelessSSIDInfoEntity wirelessEn = null;
                    List<ManagedAPRadioStatusInfoEntity> mapRadiosEntity
                        = (entriesByTable["wsManagedAPRadioStatusEntry"] as List<ManagedAPRadioStatusInfoEntity> ?? new List<ManagedAPRadioStatusInfoEntity>()).FindAll(o => o.ManagedAPMacAddress == entity.ManagedAPMacAddress);
                    foreach (ManagedAPRadioStatusInfoEntity radioEntity in mapRadiosEntity)
                    {
                        // Re-scans all profile VAP items for every radio of every AP, so the work
                        // grows with APs times radios times items. An AP whose profile id was
                        // never set cannot equal any attribute value, because attribute values are
                        // never null, so such an AP gets no rows.
                        IEnumerable<XElement> elementsWsVAP = xEleVApEntry.Elements("Item").Where<XElement>(ele =>
                            ele.Attribute("wsAPProfileId") != null && ele.Attribute("wsAPProfileId").Value == entity.ManagedAPProfileId
                            && ele.Attribute("wsAPRadioInterface") != null && ele.Attribute("wsAPRadioInterface").Value == radioEntity.RadioInterface);
                        foreach (XElement itemEle in elementsWsVAP)
                        {
                            wirelessEn = new WirelessSSIDInfoEntity();
                            // Each row records the AP MAC it was built for, which is upper-cased.
                            wirelessEn.ManagedApMac = entity.ManagedAPMacAddress;
                            if (itemEle.Attribute("wsAPRadioInterface") != null)
                            {
                                // Always present for matched items, because the filter required
                                // this attribute. RadioId therefore equals the radio's interface,
                                // and the later radio-profile join keys on it.
                                wirelessEn.RadioId = itemEle.Attribute("wsAPRadioInterface").Value;
                            }
                            if (itemEle.Attribute("wsVAPId") != null)
                            {
                                wirelessEn.VapId = itemEle.Attribute("wsVAPId").Value;
                            }
                            if (itemEle.Attribute("wsVAPMode") != null)
                            {
                                // The VAP mode is OID-mapped and then passed through
                                // CommonUtils.GetStatus, the same way the radio admin mode is
                                // handled further down.
                                wirelessEn.SSIDState = RennoNor.MitaLix.Common.Tools.CommonUtils.GetStatus(StatusMappingManage.GetVAPStatus(strOID, itemEle.Attribute("wsVAPMode").Value));
                            }
                            if (itemEle.Attribute("wsVAPNetworkId") != null)
                            {
                                // The network id becomes SSIDIndex, which is the only key the
                                // network section below uses to attach SSID names and security
                                // modes.
                                wirelessEn.SSIDIndex = CommonUtils.ObjectToInt32(itemEle.Attribute("wsVAPNetworkId").Value);
                            }
                            // Copied from the radio row. If that row's channel failed to parse,
                            // the copied value is the radio entity's default.
                            wirelessEn.Channel = radioEntity.RadioChannel;

                            wirelessInfoEnList.Add(wirelessEn);
                        }
                        
                    }
                }
                //Radio Entry
                XElement xEleRadioEntry = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_ManagedApStatus/wsAPProfileRadioEntry");
                // Matches on radio interface alone, not on AP or profile. One item therefore
                // updates every SSID row with that RadioId across all APs. When several items
                // share an interface, the last one processed wins for each field it carries.
                if (null != xEleRadioEntry && XmlUtils.IsEffective(xEleRadioEntry))
                {
                    foreach (XElement xEleR in xEleRadioEntry.Elements("Item"))
                    {
                        foreach (WirelessSSIDInfoEntity en in wirelessInfoEnList)
                        {
                            if (xEleR.Attribute("wsAPRadioInterface") != null && en.RadioId == xEleR.Attribute("wsAPRadioInterface").Value)
                            {
                                if (xEleR.Attribute("wsAPRadioAdminMode") != null)
                                {
                                    en.RadioState = RennoNor.MitaLix.Common.Tools.CommonUtils.GetStatus(StatusMappingManage.GetRadioStatus(strOID, xEleR.Attribute("wsAPRadioAdminMode").Value));
                                }
                                if (xEleR.Attribute("wsAPRadioFrequency") != null)
                                {
                                    // The frequency-to-mode table is fetched for each matching
                                    // pair. A null table, or a frequency code with no entry,
                                    // leaves WifiMode unchanged.
                                    Hashtable htWifiMode = StatusMappingManage.GetWifiRadioMode(strOID);
                                    if (htWifiMode != null)
                                    {
                                        object wifiMode = htWifiMode[xEleR.Attribute("wsAPRadioFrequency").Value];
                                        if (wifiMode != null)
                                        {
                                            en.WifiMode = wifiMode != null ? wifiMode.ToString() : string.Empty;
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
                
                // SSID Index Entry
                XElement xEleNetWorkEntry = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_ManagedApStatus/wsNetworkEntry");
                // Each network item updates every SSID row whose SSIDIndex equals its id converted
                // to an integer. Rows on different APs that share an index all receive the same
                // name and security mode.
                if (null != xEleNetWorkEntry && XmlUtils.IsEffective(xEleNetWorkEntry))
                {
                    foreach (XElement xEleR in xEleNetWorkEntry.Elements("Item"))
                    {
                        foreach (WirelessSSIDInfoEntity en in wirelessInfoEnList)
                        {
                            if (xEleR.Attribute("wsNetworkId") != null && en.SSIDIndex == CommonUtils.ObjectToInt32(xEleR.Attribute("wsNetworkId").Value))
                            {
                                if (xEleR.Attribute("wsNetworkSSID") != null)
                                {
                                    en.SSIDName = xEleR.Attribute("wsNetworkSSID").Value;
                                }
                                if (xEleR.Attribute("wsNetworkSecurityMode") != null)
                                {
                                    en.SSIDAuthenticationMode = StatusMappingManage.GetSSIDSecurityMode(strOID, xEleR.Attribute("wsNetworkSecurityMode").Value);
                                }
                            }
                        }
                    }
                }

                // Added only after both enrichment passes have run, so readers see the final
                // values. The list may be empty when no AP, radio and profile item line up.
                entriesByTable.Add("WirelessSSIDInfoEntityList", wirelessInfoEnList);
            }

            // Ap Profile Entry
            XElement xEleApProfileEntry = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_ManagedApStatus/wsAPProfileEntry");
            // The profile list depends on no other section and is stored whenever its section
            // exists.
            if (null != xEleApProfileEntry && XmlUtils.IsEffective(xEleApProfileEntry))
            {
                List<ProfileInfoEntity> prfileInfoEnList = new List<ProfileInfoEntity>();
                foreach (XElement xEleR in xEleApProfileEntry.Elements("Item"))
                {
                    ProfileInfoEntity profileEn = new ProfileInfoEntity();
                    if (xEleR.Attribute("wsAPProfileId") != null)
                    {
                        profileEn.APProfileId = xEleR.Attribute("wsAPProfileId").Value;
                    }

                    if (xEleR.Attribute("wsAPProfileName") != null)
                    {
                        profileEn.APProfileName = xEleR.Attribute("wsAPProfileName").Value;
                    }

                    // Items missing either attribute are still added, with those properties left
                    // at their defaults.
                    prfileInfoEnList.Add(profileEn);
                }

                entriesByTable.Add("wsAPProfileEntry", prfileInfoEnList);
            }
            #endregion

            #region Eligible chnnel list
            // Each Item holds eligible-channel data for one AP radio. The items are collected
            // first and then merged into the stored radio rows.
            XElement xEleChannelList = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_ManagedApStatus/wsManagedAPRadioEligibleChannelListEntry");
            if (null != xEleChannelList && XmlUtils.IsEffective(xEleChannelList))
            {
                // A working list only; it is never stored in the result table.
                List<ManagedAPRadioStatusInfoEntity> entityList = new List<ManagedAPRadioStatusInfoEntity>();
                foreach (XElement xEleR in xEleChannelList.Elements("Item"))
                {
                    ManagedAPRadioStatusInfoEntity entity = new ManagedAPRadioStatusInfoEntity();
                    if (xEleR.Attribute("wsManagedAPMacAddress") != null)
                    {
                        entity.ManagedAPMacAddress = xEleR.Attribute("wsManagedAPMacAddress").Value.ToUpper();
                    }
                    if (xEleR.Attribute("wsManagedAPRadioInterface") != null)
                    {
                        entity.RadioInterface = xEleR.Attribute("wsManagedAPRadioInterface").Value;
                    }
                    if (xEleR.Attribute("wsManagedAPRadioEligibleChannel") != null)
                    {
                        entity.SupportedChannels = xEleR.Attribute("wsManagedAPRadioEligibleChannel").Value;
                    }

                    entityList.Add(entity);
                }



                // The merge needs the stored radio list. If the radio section was absent, the
                // collected channel items are discarded and nothing about channels is returned.
                if (entriesByTable.ContainsKey("wsManagedAPRadioStatusEntry") && entriesByTable["wsManagedAPRadioStatusEntry"] is List<ManagedAPRadioStatusInfoEntity>)
                {
                    foreach (ManagedAPRadioStatusInfoEntity e in entriesByTable["wsManagedAPRadioStatusEntry"] as List<ManagedAPRadioStatusInfoEntity>)
                    {
                        // Matches on both AP MAC and radio interface, so two radios of one AP keep
                        // separate channel lists. Radio rows that match nothing keep their
                        // existing SupportedChannels.
                        List<ManagedAPRadioStatusInfoEntity> radioStatuses = entityList.FindAll(o => o.ManagedAPMacAddress == e.ManagedAPMacAddress && o.RadioInterface == e.RadioInterface);
                        StringBuilder sbChannelList = new StringBuilder();
                        foreach (ManagedAPRadioStatusInfoEntity radioStatus in radioStatuses)
                        {
                            // Builds a comma-joined string with a trailing comma. For example,
                            // items "1", "6" and "11" give "1,6,11,".
                            sbChannelList.Append(radioStatus.SupportedChannels);
                            sbChannelList.Append(",");
                        }
                        // Non-empty only when at least one item matched. The trailing comma is
                        // then removed, so "1,6,11," becomes "1,6,11", which is written into the
                        // stored radio entity.
                        if (sbChannelList.Length > 0)
                        {
                            e.SupportedChannels = sbChannelList.Remove(sbChannelList.Length - 1, 1).ToString();
                        }
                    }
                }
            }
            #endregion Eligible chnnel list
            // Only the sections that were found have keys; for example, a response with just AP
            // and profile data yields two keys.
            return entriesByTable;
        }
        #endregion
    }
}
