/*
 * Reads the link-aggregation profile of a device's XML result into one
 * LACPLinkAggregationInfoEntity per trunk Item. A profile-wide LinkAggregationState is read first
 * and used as each trunk's starting state, which a trunk's own swPortTrunkState attribute replaces
 * when present. The method returns an empty list when the trunk table is missing or rejected by
 * XmlUtils.IsEffective, and null when any exception occurs.
 */
using System;
using System.Collections.Generic;
using RennoNor.MitaLix.CoreServerData;
using System.Xml;
using RennoNor.MitaLix.Common.Tools;
using System.Xml.Linq;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{    
    public class LACPLinkAggregationInfoManage
    {        
        public static List<LACPLinkAggregationInfoEntity> Analyze(string strResultXml, string strOID)
        {
            try
            {
                List<LACPLinkAggregationInfoEntity> ls = new List<LACPLinkAggregationInfoEntity>();
                XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);

                // Stays false when the LinkAggregationState element is missing or ineffective, so
                // trunks without their own state attribute then report false.
                bool pS = false;

                XElement treeRootPS =
                    XmlUtils.GetXElementByPath(strResultXml, "./Profile/LinkAggregationProfile/LinkAggregationState");

                if (treeRootPS != null && XmlUtils.IsEffective(treeRootPS))
                {
                    pS =
                        xmlDoc.SelectSingleNode("Device/Profile/LinkAggregationProfile/LinkAggregationState").InnerXml ==
                        "1";
                }

                XElement treeRootLA =
                    XmlUtils.GetXElementByPath(strResultXml, "./Profile/LinkAggregationProfile/swPortTrunkEntry");

                if (treeRootLA != null && XmlUtils.IsEffective(treeRootLA))
                {
                    foreach (XElement xe in treeRootLA.Elements("Item"))
                    {
                        var l = new LACPLinkAggregationInfoEntity();
                        // The global value is assigned first so that the attribute check below can
                        // override it; for example, global state "1" with swPortTrunkState="2"
                        // ends as false.
                        l.PortState = pS;

                        if (xe.Attribute("swPortTrunkState") != null)
                        {
                            l.PortState = xe.Attribute("swPortTrunkState").Value == "1";
                        }

                        if (xe.Attribute("swPortTrunkActivePort") != null)
                        {
                            l.ActivePort = xe.Attribute("swPortTrunkActivePort").Value;
                        }
                        if (xe.Attribute("swPortTrunkIndex") != null)
                        {
                            // Index, master port and flooding port are numeric and go through
                            // CommonUtils.ObjectToInt32, whereas active port, port list and type
                            // are kept as raw strings.
                            l.PortIndex = CommonUtils.ObjectToInt32(xe.Attribute("swPortTrunkIndex").Value);
                        }
                        if (xe.Attribute("swPortTrunkMasterPort") != null)
                        {
                            l.MasterPort = CommonUtils.ObjectToInt32(xe.Attribute("swPortTrunkMasterPort").Value);
                        }
                        if (xe.Attribute("swPortTrunkPortList") != null)
                        {
                            l.PortList = xe.Attribute("swPortTrunkPortList").Value;
                        }
                        if (xe.Attribute("swPortTrunkType") != null)
                        {
                            l.PortType = xe.Attribute("swPortTrunkType").Value;
                        }
                        if (xe.Attribute("swPortTrunkFloodingPort") != null)
                        {
                            l.FloodingPort = CommonUtils.ObjectToInt32(xe.Attribute("swPortTrunkFloodingPort").Value);
                        }
                        // Each Item adds one entry, whichever attributes it carries.
                        ls.Add(l);
                    }
                }
                return ls;
            }
            catch
            {
                return null;
            }
        }
    }
}
