/*
 * Reads a device result XML into a WebStatusEntity that holds a web status and a TCP port. Each
 * value is read only when its element carries a Cause attribute equal to Constant.Cause_Success.
 * The element is found with a path relative to the root, and its text is then read from the
 * XmlDocument under the Device root. Any exception while parsing returns null instead of a partly
 * filled entity.
 */
using System;
using RennoNor.MitaLix.CoreServerData;
using System.Xml;
using RennoNor.MitaLix.Common.Tools;
using System.Xml.Linq;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class WebStatusManage
    {
        public static WebStatusEntity Analyze(string strResultXml, string strOID)
        {
            try
            {
                XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);
                WebStatusEntity entity = new WebStatusEntity();
                XElement xeWebStatus = XmlUtils.GetXElementByPath(strResultXml, "./Profile/WebProfile/webStatus");
                // The status stays unset when webStatus is absent or Cause does not report success.
                if (xeWebStatus != null && xeWebStatus.Attribute("Cause") != null)
                {
                    if (xeWebStatus.Attribute("Cause").Value == Constant.Cause_Success)
                    {
                        // The raw webStatus text is mapped through StatusMappingManage for this
                        // OID before CommonUtils.GetStatus converts it.
                        entity.WebStatus = CommonUtils.GetStatus(StatusMappingManage.GetWebStatus(strOID, xmlDoc.SelectSingleNode("Device/Profile/WebProfile/webStatus").InnerXml));
                    }
                }

                XElement xePort = XmlUtils.GetXElementByPath(strResultXml, "./Profile/WebProfile/webTcpPort");
                // Port starts at 1 and keeps that value unless webTcpPort is present and reports
                // success.
                entity.Port = 1;
                if (xePort != null && xePort.Attribute("Cause") != null)
                {
                    if (xePort.Attribute("Cause").Value == Constant.Cause_Success)
                    {
                        entity.Port = CommonUtils.ObjectToInt32(xmlDoc.SelectSingleNode("Device/Profile/WebProfile/webTcpPort").InnerXml);
                    }
                }

                return entity;
            }
            catch
            {
                return null;
            }
        }
    }
}
