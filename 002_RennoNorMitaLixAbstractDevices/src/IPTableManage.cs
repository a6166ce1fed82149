/*
 * Collects the addresses a device reports in its IP address table and returns them sorted. Each
 * Item under Sensor_IPTable/ipAddrEntry adds its ipAdEntAddr attribute, and Items without that
 * attribute are skipped. A parse failure returns null.
 */
using System;
using System.Xml;
using System.Linq;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common.Tools;
using System.Collections.Generic;
using System.Xml.Linq;

namespace RennoNor.MitaLix.AbstractDevices
{
    public class IPTableManage
    {
        public static List<string> IPTableInfoAnalyze(string strResultXml)
        {
            try
            {
                List<string> IPTable = new List<string>();
                XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);
               
                XElement elementStatus = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_IPTable/ipAddrEntry");
                // A missing table yields an empty list, not null.
                if (elementStatus != null)
                {
                    IEnumerable<XElement> elements = elementStatus.Elements("Item");
                    foreach (XElement element in elements)
                    {
                        if (element.Attribute("ipAdEntAddr") != null)
                        {
                            IPTable.Add(element.Attribute("ipAdEntAddr").Value);
                        }
                    }
                }

                List<string> ret = (from i in IPTable orderby i select i).ToList();
                return ret;
            }
            catch
            {
                return null;
            }
        }
    }
}
