/*
 * Turns a device result XML string into an AP discovery VLAN configuration entity: a discovery
 * mode flag plus a list of VLAN rows read from the Item children of the VLAN list element. The
 * string is parsed both as an XmlDocument, which supplies the mode value, and through XmlUtils
 * path lookups, which supply the elements. Any exception during either step makes the method
 * return null rather than a partly filled entity.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class ApDiscoveryVlanConfigInfoManage
    {
        /// <summary>
        /// AP发现VLAN配置数据解析
        /// </summary>
        /// <param name="strResultXml"></param>
        /// <param name="strOID"></param>
        /// <returns></returns>
        public static ApDiscoveryVlanConfigInfoEntity Analyze(string strResultXml, string strOID)
        {
            try
            {
                XmlDocument xmlDocument = XmlUtils.StringToXmlDocument(strResultXml);

                XElement xElementProfile = XmlUtils.GetXElementByPath(strResultXml, "./Profile/ApDiscoveryVlanConfigProfile");

                // Without a usable profile element there is nothing to map, so null is returned;
                // callers get null both for "no data" and for a failed parse.
                if (xElementProfile == null || !XmlUtils.IsEffective(xElementProfile)) return null;

                ApDiscoveryVlanConfigInfoEntity apDiscoveryVlanConfigInfoEntity = new ApDiscoveryVlanConfigInfoEntity();

                XElement xElement1 = XmlUtils.GetXElementByPath(strResultXml, "./Profile/ApDiscoveryVlanConfigProfile/wsL2DiscoveryMode");
                if (xElement1 != null && XmlUtils.IsEffective(xElement1))
                {
                    // Only the exact text "1" sets the flag; "0", " 1" or "true" all give false.
                    // When the element is missing or not effective, the property keeps its
                    // default.
                    apDiscoveryVlanConfigInfoEntity.L2DiscoveryMode = xmlDocument.SelectSingleNode("Device/Profile/ApDiscoveryVlanConfigProfile/wsL2DiscoveryMode").InnerXml == "1" ? true : false;
                }

                XElement xElement2 = XmlUtils.GetXElementByPath(strResultXml, "./Profile/ApDiscoveryVlanConfigProfile/wsL2DiscoveryVlanListEntry");
                if (xElement2 != null && XmlUtils.IsEffective(xElement2))
                {
                    List<ApDiscoveryVlanConfigEntity> apDiscoveryVlanConfigEntityList = new List<ApDiscoveryVlanConfigEntity>();
                    // Every Item becomes one entity, even one with neither attribute, so the list
                    // length equals the Item count. An effective element with no Items yields an
                    // empty list, while a missing one leaves ApDiscoveryVlanConfigList unset.
                    foreach (XElement xeleItem in xElement2.Elements("Item"))
                    {
                        ApDiscoveryVlanConfigEntity apDiscoveryVlanConfigEntity = new ApDiscoveryVlanConfigEntity();
                        if (xeleItem.Attribute("wsL2DiscoveryVlanId") != null)
                        {
                            apDiscoveryVlanConfigEntity.L2DiscoveryVlanId = xeleItem.Attribute("wsL2DiscoveryVlanId").Value;
                        }

                        if (xeleItem.Attribute("wsL2DiscoveryVlanRowStatus") != null)
                        {
                            apDiscoveryVlanConfigEntity.L2DiscoveryVlanRowStatus = xeleItem.Attribute("wsL2DiscoveryVlanRowStatus").Value;
                        }

                        apDiscoveryVlanConfigEntityList.Add(apDiscoveryVlanConfigEntity);
                    }

                    apDiscoveryVlanConfigInfoEntity.ApDiscoveryVlanConfigList = apDiscoveryVlanConfigEntityList;
                }

                return apDiscoveryVlanConfigInfoEntity;
            }
            catch
            {
                return null;
            }
        }
    }
}
