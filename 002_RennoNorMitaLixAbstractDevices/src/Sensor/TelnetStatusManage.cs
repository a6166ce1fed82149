/*
 * Reads the Telnet status and TCP port from a result XML into a TelnetStatusEntity. The status
 * text is used only when its Cause attribute is success. It is passed with the device OID to
 * StatusMappingManage.GetTelnetStatus and then converted by CommonUtils.GetStatus. The port
 * follows the same Cause check, with -1 marking a failed read. Any exception makes Analyze return
 * null.
 */
using System;
using RennoNor.MitaLix.CoreServerData;
using System.Xml;
using System.Xml.Linq;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class TelnetStatusManage
    {
        /// <summary>
        /// Status char analyze
        /// </summary>
        /// <param name="strResultXml"></param>
        /// <param name="strOID"></param>
        /// <returns></returns>
        public static TelnetStatusEntity Analyze(string strResultXml, string strOID)
        {
            try
            {
                XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);
                TelnetStatusEntity telnetStatus = new TelnetStatusEntity();
                //TelnetStaus
                XElement telnetStatusElement = XmlUtils.GetXElementByPath(strResultXml, "./Profile/TelnetProfile/telnetStatus");
                // A missing status element leaves the default status.
                if (telnetStatusElement != null && telnetStatusElement.Attribute("Cause") != null && telnetStatusElement.Attribute("Cause").Value == Constant.Cause_Success)
                {
                    // The raw status text and the OID go to StatusMappingManage first, and its
                    // result is converted into the status value.
                    telnetStatus.TelnetStatus = CommonUtils.GetStatus(StatusMappingManage.GetTelnetStatus(strOID, xmlDoc.SelectSingleNode("Device/Profile/TelnetProfile/telnetStatus").InnerXml));
                }

                //telnetTcpPort
                XElement telnetPortElement = XmlUtils.GetXElementByPath(strResultXml, "./Profile/TelnetProfile/telnetTcpPort");
                // If the port element is absent, Port keeps its default. If the element exists but
                // its Cause is missing or not success, Port is set to -1.
                if (telnetPortElement != null)
                {
                    if (telnetPortElement.Attribute("Cause") != null && telnetPortElement.Attribute("Cause").Value == Constant.Cause_Success)
                    {
                        telnetStatus.Port = CommonUtils.ObjectToInt32(xmlDoc.SelectSingleNode("Device/Profile/TelnetProfile/telnetTcpPort").InnerXml);
                    }
                    else
                    {
                        telnetStatus.Port = -1;
                    }
                }
                return telnetStatus;
            }
            catch
            {
                // Any failure while parsing or mapping returns null instead of a partial entity.
                return null;
            }
        }
    }
}
