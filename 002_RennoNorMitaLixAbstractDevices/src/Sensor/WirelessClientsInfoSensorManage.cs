/*
 * Builds the wireless client list and an authenticated-client count from a result XML. A first
 * pass turns each Item of clientInformationEntry into a WirelessClientsInfoEntity, skipping
 * Peer-Switch rows. A second pass overwrites traffic counters from
 * wsAuthenticatedClientStatisticsEntry for clients whose MAC matches. The list and a
 * WirelessClientsInfoSensor are returned in one Hashtable under the keys
 * "WirelessClientsInfoEntity" and "WirelessClientsInfoSensor", and every entry shares the sensor
 * execution time. Any exception returns null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RennoNor.MitaLix.CoreServerData;
using System.Xml;
using System.Xml.Linq;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class WirelessClientsInfoSensorManage : SensorManage
    {
        /// <summary>
        /// Status char analyze
        /// </summary>
        /// <param name="strResultXml"></param>
        /// <param name="strOID"></param>
        /// <returns></returns>
        public Hashtable Analyze(string strResultXml, string strOID)
        {
            try
            {
                Hashtable result = new Hashtable();
                // new DateTime() equals DateTime.MinValue, so if no execution time is found, every
                // entry and the sensor carry MinValue.
                DateTime execTime = new DateTime();
                List<WirelessClientsInfoEntity> clientsInfoList = new List<WirelessClientsInfoEntity>();

                XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);
                DateTime sensorExecTime = GetSensorExecTime(xmlDoc);
                if (sensorExecTime != DateTime.MinValue)
                {
                    execTime = sensorExecTime;
                }

                //Sensor_AuthenticatedClientsInfo
                XElement authenticatedClientsInfoElement = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_AuthenticatedClientsInfo/clientInformationEntry");
                // Each pass runs only when its element exists and XmlUtils.IsEffective accepts it;
                // otherwise that pass contributes nothing.
                if (authenticatedClientsInfoElement != null && XmlUtils.IsEffective(authenticatedClientsInfoElement))
                {
                    foreach (XElement item in authenticatedClientsInfoElement.Elements("Item"))
                    {
                        string clientAssociatingSwitch = string.Empty;
                        if (item.Attribute("clientAssociatingSwitch") != null)
                        {
                            clientAssociatingSwitch = item.Attribute("clientAssociatingSwitch").Value;
                            // Peer-Switch rows are skipped here, so they are neither listed nor
                            // counted.
                            if (clientAssociatingSwitch == "Peer-Switch")
                            {
                                continue;
                            }
                        }
                        WirelessClientsInfoEntity wirelessClientsInfoEntity = new WirelessClientsInfoEntity()
                        {
                            clientAssociatingSwitch = clientAssociatingSwitch
                        };
                        if (item.Attribute("clientMacAddress") != null)
                        {
                            wirelessClientsInfoEntity.ClientMac = item.Attribute("clientMacAddress").Value.ToUpper();
                        }

                        if (item.Attribute("clientSSIDName") != null)
                        {
                            wirelessClientsInfoEntity.SSIDName = item.Attribute("clientSSIDName").Value;
                        }

                        if (item.Attribute("clientAuthenticated") != null)
                        {
                            // The OID-specific mapping decides whether the client is counted. A
                            // row without clientAuthenticated defaults to "authenticated" and is
                            // counted.
                            wirelessClientsInfoEntity.AuthenticatedMode = StatusMappingManage.GetAssociatedClientStatus(strOID, item.Attribute("clientAuthenticated").Value);
                        }
                        else
                        {
                            wirelessClientsInfoEntity.AuthenticatedMode = "authenticated";
                        }

                        if (item.Attribute("wsManagedAPMacAddress") != null)
                        {
                            wirelessClientsInfoEntity.APMacAddress = item.Attribute("wsManagedAPMacAddress").Value.ToUpper();
                        }

                        if (item.Attribute("clientBSSID") != null)
                        {
                            wirelessClientsInfoEntity.clientBSSID = item.Attribute("clientBSSID").Value;
                        }

                        if (item.Attribute("clientRadioInterface") != null)
                        {
                            wirelessClientsInfoEntity.clientRadioInterface = item.Attribute("clientRadioInterface").Value;
                        }

                        if (item.Attribute("clientSwitchMacAddress") != null)
                        {
                            wirelessClientsInfoEntity.clientSwitchMacAddress = item.Attribute("clientSwitchMacAddress").Value;
                        }

                        if (item.Attribute("clientSwitchIpAddress") != null)
                        {
                            wirelessClientsInfoEntity.clientSwitchIpAddress = item.Attribute("clientSwitchIpAddress").Value;
                        }

                        if (item.Attribute("radioInterface") != null)
                        {
                            wirelessClientsInfoEntity.radioInterface = item.Attribute("radioInterface").Value;
                        }

                        // This is applied after clientSSIDName, so when both attributes are
                        // present, SSIDName holds the SSID index.
                        if (item.Attribute("ssidIndex") != null)
                        {
                            wirelessClientsInfoEntity.SSIDName = item.Attribute("ssidIndex").Value;
                        }

                        if (item.Attribute("apAssocRxPackets") != null)
                        {
                            // These apAssoc counters may be replaced by the statistics pass below
                            // when the client's MAC appears there.
                            wirelessClientsInfoEntity.RxPackets = CommonUtils.ObjectToInt64(item.Attribute("apAssocRxPackets").Value);
                        }

                        if (item.Attribute("apAssocTxPackets") != null)
                        {
                            wirelessClientsInfoEntity.TxPackets = CommonUtils.ObjectToInt64(item.Attribute("apAssocTxPackets").Value);
                        }
                        if (item.Attribute("apAssocRxBytes") != null)
                        {
                            wirelessClientsInfoEntity.RxBytes = CommonUtils.ObjectToInt64(item.Attribute("apAssocRxBytes").Value);
                        }
                        if (item.Attribute("apAssocTxBytes") != null)
                        {
                            wirelessClientsInfoEntity.TxBytes = CommonUtils.ObjectToInt64(item.Attribute("apAssocTxBytes").Value);
                        }


                        if (item.Attribute("wsAuthenticatedClientAge") != null)
                        {
                            wirelessClientsInfoEntity.Age = CommonUtils.ConvertDeviceTimeFormat(item.Attribute("wsAuthenticatedClientAge").Value);
                        }
                        if (item.Attribute("wsAuthenticatedClientNwTime") != null)
                        {
                            // CreatedTime is the current local time minus the network time, so a
                            // converted span of 2 hours gives a time 2 hours ago.
                            wirelessClientsInfoEntity.CreatedTime = DateTime.Now.Subtract(
                                CommonUtils.ConvertToTimeSpan(item.Attribute("wsAuthenticatedClientNwTime").Value));
                        }
                        if (item.Attribute("wsAuthenticatedClientIpAddress") != null)
                        {
                            wirelessClientsInfoEntity.ClientIP = item.Attribute("wsAuthenticatedClientIpAddress").Value;
                        }
                        if (item.Attribute("ifIndex") != null)
                        {
                            wirelessClientsInfoEntity.Index = CommonUtils.ObjectToInt32(item.Attribute("ifIndex").Value);
                        }

                        // Every entry gets the same execution time, read once from the document.
                        wirelessClientsInfoEntity.ExecTime = execTime;
                        clientsInfoList.Add(wirelessClientsInfoEntity);
                    }
                }

                //Sensor_AuthenticatedClientsInfo ForWsAuthenticatedClientStatistics
                XElement wsStatisticsElement = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_AuthenticatedClientsInfo/wsAuthenticatedClientStatisticsEntry");
                if (wsStatisticsElement != null && XmlUtils.IsEffective(wsStatisticsElement))
                {
                    foreach (XElement item in wsStatisticsElement.Elements("Item"))
                    {
                        // Each statistics row updates only the first client with that MAC. Rows
                        // for MACs not in the list are ignored, and clients without
                        // clientMacAddress never match.
                        foreach (WirelessClientsInfoEntity entity in clientsInfoList)
                        {
                            // The statistics MAC is upper-cased so it matches the client MACs
                            // collected above.
                            if (item.Attribute("wsAuthenticatedClientMacAddress") != null && entity.ClientMac == item.Attribute("wsAuthenticatedClientMacAddress").Value.ToUpper())
                            {
                                if (item.Attribute("wsAuthenticatedClientPktsRecvd") != null)
                                {
                                    // Each counter is replaced only when its attribute is present;
                                    // otherwise the value from the first pass stays.
                                    entity.RxPackets = CommonUtils.ObjectToInt64(item.Attribute("wsAuthenticatedClientPktsRecvd").Value);
                                }
                                if (item.Attribute("wsAuthenticatedClientBytesRecvd") != null)
                                {
                                    entity.RxBytes = CommonUtils.ObjectToInt64(item.Attribute("wsAuthenticatedClientBytesRecvd").Value);
                                }
                                if (item.Attribute("wsAuthenticatedClientPktsTransmitted") != null)
                                {
                                    entity.TxPackets = CommonUtils.ObjectToInt64(item.Attribute("wsAuthenticatedClientPktsTransmitted").Value);
                                }
                                if (item.Attribute("wsAuthenticatedClientBytesTransmitted") != null)
                                {
                                    entity.TxBytes = CommonUtils.ObjectToInt64(item.Attribute("wsAuthenticatedClientBytesTransmitted").Value);
                                }
                                break;
                            }
                        }
                    }
                }

                result.Add("WirelessClientsInfoEntity", clientsInfoList);

                WirelessClientsInfoSensor wirelessClientsInfoSensor = new WirelessClientsInfoSensor() { ExecTime = execTime };
                if (clientsInfoList != null)
                {
                    // The sensor is marked effective even when no clients were parsed, in which
                    // case the count is 0.
                    wirelessClientsInfoSensor.IsEffective = true;
                    // The mode is lower-cased before comparing with "authenticated", so
                    // "Authenticated" counts, while "unauthenticated" or an empty mode does not.
                    wirelessClientsInfoSensor.AuthenticatedClientsCount = clientsInfoList.FindAll(s => !string.IsNullOrEmpty(s.AuthenticatedMode) && s.AuthenticatedMode.ToLower() == "authenticated").Count;
                }
                else
                {
                    wirelessClientsInfoSensor.IsEffective = false;
                    wirelessClientsInfoSensor.AuthenticatedClientsCount = 0;
                }
                result.Add("WirelessClientsInfoSensor", wirelessClientsInfoSensor);
                return result;
            }
            catch
            {

                // Null signals a failed parse; an empty client list is still a successful result.
                return null;
            }

        }

        /// <summary>
        /// Maps the AuthenticatedClientsCount channel to its display label.
        /// </summary>
        public override Hashtable GetSensorChannels()
        {
            return new Hashtable { { "AuthenticatedClientsCount", "Authenticated Client" } };
        }
    }
}
