/*
 * Maps a device's DHCP status reading to a tri-state result. The dhcpStatus element must carry a
 * success Cause. Its text is then looked up in a per-OID table from StatusMappingManage, and the
 * mapped entry is turned into a bool through CommonUtils.GetStatus.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Linq;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class DHCPServerStatusManage
    {
        public static bool? Analyze(string strResultXml, string strOID)
        {
            try
            {
                XmlDocument xmlResult = Common.Tools.XmlUtils.StringToXmlDocument(strResultXml);
                CoreServerData.TrapStatusEntity trapStatus = new CoreServerData.TrapStatusEntity();
                XElement dhcpStatusCause = XmlUtils.GetXElementByPath(strResultXml, "./Profile/DHCPProfile/dhcpStatus");
                // Only a success Cause lets the raw value be used; any other Cause, an empty
                // value, a missing table or an unmapped value all fall through to null.
                if (dhcpStatusCause.Attribute("Cause") != null &&
                    dhcpStatusCause.Attribute("Cause").Value == CoreServerData.Constant.Cause_Success)
                {
                    XmlNode dhcpStatus = xmlResult.SelectSingleNode("Device/Profile/DHCPProfile/dhcpStatus");
                    if (dhcpStatus != null)
                    {
                        string dhcpStatuValue = dhcpStatus.InnerXml;
                        if (!string.IsNullOrEmpty(dhcpStatuValue))
                        {
                            Hashtable hash = StatusMappingManage.GetDHCPStatus(strOID);
                            if (hash != null && hash.ContainsKey(dhcpStatuValue))
                            {
                                return CommonUtils.GetStatus(hash[dhcpStatuValue]);
                            }
                        }
                    }

                }
            }
            catch
            {
            }
            // Null stands for an unknown status, distinct from false, and is also what any
            // exception in the parsing or lookup above produces.
            return null;
        }
    }
}
