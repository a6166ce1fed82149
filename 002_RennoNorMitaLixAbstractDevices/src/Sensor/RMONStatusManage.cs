/*
 * Extracts a device's RMON on/off state from its XML reply into an RMONStatusEntity. When the rmon
 * element reports the success cause, StatusMappingManage.GetRmonStatus translates its raw value
 * for the device OID, and CommonUtils.GetStatus then converts the result. Otherwise the status
 * keeps its default.
 */
using System;
using System.Xml;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common.Tools;
using System.Xml.Linq;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class RMONStatusManage
    {
        public static RMONStatusEntity Analyze(string strResultXml,string strOID)
        {
            try
            {
                XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);
                RMONStatusEntity rmonStatusEntity = new RMONStatusEntity();

                XElement xElement = XmlUtils.GetXElementByPath(strResultXml, "./Profile/RmonProfile/rmon");
                // If the rmon element is absent, reading its attribute throws, and the method
                // returns null rather than a default entity.
                if (xElement.Attribute("Cause") != null && xElement.Attribute("Cause").Value == Constant.Cause_Success)
                {
                    rmonStatusEntity.RMONStatus = CommonUtils.GetStatus(StatusMappingManage.GetRmonStatus(strOID,xmlDoc.SelectSingleNode("Device/Profile/RmonProfile/rmon").InnerXml));
                }
                return rmonStatusEntity;
            }
            catch
            {
                return null;
            }
        }
    }
}
