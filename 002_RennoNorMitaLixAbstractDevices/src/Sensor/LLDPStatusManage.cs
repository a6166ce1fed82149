/*
 * Builds a device's LLDP status as a list of PortStatus values from its XML result. A successful
 * device-wide swL2DevCtrlLLDPState takes precedence and yields a single entry with Index -1. Only
 * when that is absent is the per-port lldpPortConfigEntry table read, giving one entry per port.
 * Raw state values are translated for the device's OID by StatusMappingManage.GetLLDPStatus and
 * then by CommonUtils.GetStatus.
 */
using System;
using System.Collections.Generic;
using RennoNor.MitaLix.CoreServerData;
using System.Xml.Linq;
using System.Xml;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class LLDPStatusManage
    {
        public static List<PortStatus> Analyze(string strResultXml, string strOID)
        {
            try
            {
               List<PortStatus> ps = new List<PortStatus>();

               XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);

               XElement treeRootLLDPState =
                   XmlUtils.GetXElementByPath(strResultXml, "./Profile/LLDPProfile/swL2DevCtrlLLDPState");

               PortStatus p;
               // The global branch needs a Cause attribute equal to Constant.Cause_Success, so a
               // global element without Cause falls through to the per-port table.
               if (treeRootLLDPState != null  && treeRootLLDPState.Attribute("Cause") != null && treeRootLLDPState.Attribute("Cause").Value == Constant.Cause_Success)
               {
                   p = new PortStatus();
                   p.Index = -1;
                   p.Status =
                   CommonUtils.GetStatus(
                       StatusMappingManage.GetLLDPStatus(strOID,
                                                         xmlDoc.SelectSingleNode(
                                                             "Device/Profile/LLDPProfile/swL2DevCtrlLLDPState")
                                                             .InnerXml));
                   ps.Add(p);
               }
               else
               {
                   XElement treeRootLLDPEntry =
                  XmlUtils.GetXElementByPath(strResultXml, "./Profile/LLDPProfile/lldpPortConfigEntry");

                   // Unlike the global check, a port table with no Cause attribute is accepted.
                   // Only a missing table or an explicit non-success Cause returns null.
                   if(treeRootLLDPEntry == null || (treeRootLLDPEntry.Attribute("Cause") != null && treeRootLLDPEntry.Attribute("Cause").Value != Constant.Cause_Success))
                   {
                       return null;
                   }

                   foreach(XElement xe in treeRootLLDPEntry.Elements("Item"))
                   {
                       int lldpPortConfigPortNum ;
                       // Items whose port number is absent or not an integer, such as "A1", are
                       // skipped and add no entry.
                       if(xe.Attribute("lldpPortConfigPortNum") != null && 
                           int.TryParse(xe.Attribute("lldpPortConfigPortNum").Value, out lldpPortConfigPortNum))
                       {
                           p = new PortStatus();
                           p.Index = lldpPortConfigPortNum;

                           if(xe.Attribute("lldpPortConfigAdminStatus") != null)
                           {
                                    // A port without an admin status is still added, with Status
                                    // left at its default.
                                    p.Status =
                                        CommonUtils.GetStatus(StatusMappingManage.GetLLDPStatus(strOID, xe.Attribute("lldpPortConfigAdminStatus").Value));
                           }
                           ps.Add(p);
                       }
                   }
               }
               return ps;
            }
            catch
            {
                return null;
            }
        }
    }
}
