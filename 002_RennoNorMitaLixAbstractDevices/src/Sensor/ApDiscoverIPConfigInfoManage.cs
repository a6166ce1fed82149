/*
 * Turns a device result XML string into an ApDiscoverIPConfigInfoEntity that holds a poll-mode
 * flag and a list of polled-IP rows. Analyze reads the same string twice: once as an XmlDocument
 * for the poll-mode value, and once through XmlUtils element lookups for everything else. Any
 * exception during parsing is swallowed and reported as a null result, the same as a missing
 * profile.
 */
using System;
using System.Collections.Generic;
using RennoNor.MitaLix.Common.Tools;
using System.Xml;
using RennoNor.MitaLix.CoreServerData;
using System.Xml.Linq;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class ApDiscoverIPConfigInfoManage
    {
        public static ApDiscoverIPConfigInfoEntity Analyze(string strResultXml, string strOID)
        {
            try
            {
                XmlDocument oXmlDocument = XmlUtils.StringToXmlDocument(strResultXml);

                XElement apDiscoverIPConfigProfile = XmlUtils.GetXElementByPath(strResultXml, "./Profile/ApDiscoverIPConfigProfile");
                // Without a profile element that passes IsEffective there is nothing to map, so
                // callers get null rather than an empty entity.
                if (apDiscoverIPConfigProfile == null || !XmlUtils.IsEffective(apDiscoverIPConfigProfile))
                {
                    return null;
                }

                ApDiscoverIPConfigInfoEntity oApDiscoverIPConfigInfoEntity = new ApDiscoverIPConfigInfoEntity();

                XElement wsIPPollMode = XmlUtils.GetXElementByPath(strResultXml, "./Profile/ApDiscoverIPConfigProfile/wsIPPollMode");
                if (wsIPPollMode != null && XmlUtils.IsEffective(wsIPPollMode))
                {
                    // Only the exact inner text "1" yields true; "0", "2", whitespace or any other
                    // text yields false.
                    oApDiscoverIPConfigInfoEntity.IPPollMode = oXmlDocument.SelectSingleNode("Device/Profile/ApDiscoverIPConfigProfile/wsIPPollMode").InnerXml == "1" ? true : false;
                }

                XElement wsIPPollListEntry = XmlUtils.GetXElementByPath(strResultXml, "./Profile/ApDiscoverIPConfigProfile/wsIPPollListEntry");
                if (wsIPPollListEntry != null && XmlUtils.IsEffective(wsIPPollListEntry))
                {
                    List<ApDiscoverIPConfigEntity> list = new List<ApDiscoverIPConfigEntity>();
                    // Each Item element becomes one row in document order, and an entry with no
                    // Item children yields an empty list.
                    foreach (XElement itemXml in wsIPPollListEntry.Elements("Item"))
                    {
                        ApDiscoverIPConfigEntity oApDiscoverIPConfigEntity = new ApDiscoverIPConfigEntity();

                        // An absent attribute leaves that row property at its default instead of
                        // failing the item.
                        if (itemXml.Attribute("wsPollIpAddress") != null)
                        {
                            oApDiscoverIPConfigEntity.PollIpAddress = itemXml.Attribute("wsPollIpAddress").Value;
                        }

                        if (itemXml.Attribute("wsPollIPStatus") != null)
                        {
                            oApDiscoverIPConfigEntity.PollIPStatus = itemXml.Attribute("wsPollIPStatus").Value;
                        }

                        if (itemXml.Attribute("wsIPPollRowStatus") != null)
                        {
                            oApDiscoverIPConfigEntity.IPPollRowStatus = itemXml.Attribute("wsIPPollRowStatus").Value;
                        }

                        list.Add(oApDiscoverIPConfigEntity);
                    }

                    // When the entry element is missing or fails IsEffective, the list property is
                    // never assigned.
                    oApDiscoverIPConfigInfoEntity.ApDiscoverIPConfigList = list;
                }

                return oApDiscoverIPConfigInfoEntity;
            }
            catch
            {
                return null;
            }

        }

    }
}
