/*
 * Reads whether SNTP is enabled from a device's XML reply. The raw sntpState value is mapped for
 * the device OID through StatusMappingManage and then through CommonUtils.GetStatus.
 */
using System;
using System.Xml;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common.Tools;
using System.Xml.Linq;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class SNTPStatusManage
    {
        public static bool? Analyze(string strResultXml,string strOID)
        {
            try
            {
                XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);
                XElement xElement = XmlUtils.GetXElementByPath(strResultXml, "./Profile/SNTPSettingProfile/sntpState");
                // Null covers three cases: a non-success cause, an absent sntpState element (the
                // attribute read throws) and any other parse error.
                if (xElement.Attribute("Cause") != null && xElement.Attribute("Cause").Value == Constant.Cause_Success)
                {
                    return CommonUtils.GetStatus(StatusMappingManage.GetSNTPStatus(strOID,xmlDoc.SelectSingleNode("Device/Profile/SNTPSettingProfile/sntpState").InnerXml));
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
