/*
 * Lists the valid access-point configuration rows a wireless controller reports, one
 * VaildAPStateEntity per Item under VaildAPConfigProfile/wsValidAPConfigEntry, in document order.
 * Attributes are copied as text, except that the AP mode code is turned into a label. A missing or
 * non-effective table and any exception both give null, while an effective table with no Items
 * gives an empty list.
 */
using System;
using System.Xml;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common.Tools;
using System.Collections.Generic;
using System.Xml.Linq;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class VaildAPStateManage
    {
        public static List<VaildAPStateEntity> Analyze(string strResultXml,string strOID)
        {
            try
            {
                XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);

                List<VaildAPStateEntity> VaildAPList = new List<VaildAPStateEntity>();

                XElement elementStatus = XmlUtils.GetXElementByPath(strResultXml, "./Profile/VaildAPConfigProfile/wsValidAPConfigEntry");
                if (elementStatus != null && XmlUtils.IsEffective(elementStatus))
                {
                    IEnumerable<XElement> elements = elementStatus.Elements("Item");
                    foreach (XElement element in elements)
                    {
                        VaildAPStateEntity VaildAP = new VaildAPStateEntity();

                        if (element.Attribute("wsAPMacAddress") != null)
                        {
                            VaildAP.wsAPMacAddress =  element.Attribute("wsAPMacAddress").Value;
                        }

                        // Codes 1, 2 and 3 become Managed, Standalone and Rogue; any other code,
                        // such as "4", stays as its raw text.
                        if (element.Attribute("wsAPMode") != null)
                        {
                            VaildAP.wsAPMode = element.Attribute("wsAPMode").Value;
                            switch (VaildAP.wsAPMode)
                            {
                                case "1":
                                    VaildAP.wsAPMode = "Managed";
                                    break;
                                case "2":
                                    VaildAP.wsAPMode = "Standalone";
                                    break;
                                case "3":
                                    VaildAP.wsAPMode = "Rogue";
                                    break;
                            }
                        }

                        // The profile id and row status are kept as raw text without any mapping;
                        // absent attributes leave the entity's defaults.
                        if (element.Attribute("wsUseAPProfileId") != null)
                        {
                            VaildAP.wsUseAPProfileId = element.Attribute("wsUseAPProfileId").Value;
                        }

                        if (element.Attribute("wsAPConfigRowStatus") != null)
                        {
                            VaildAP.wsAPConfigRowStatus = element.Attribute("wsAPConfigRowStatus").Value;
                        }

                        VaildAPList.Add(VaildAP);

                    }

                    return VaildAPList;
                }

                return null;
            }
            catch
            {
                return null;
            }
        }
    }
}
