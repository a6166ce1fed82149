/*
 * Reads the safeguard engine state from a device's XML reply into a SafeguardEngineStatusEntity.
 * When the element's Cause equals the success constant, StatusMappingManage.GetSafeguardStatus
 * translates the raw safeguard value for the device OID, and CommonUtils.GetStatus then converts
 * it.
 */
using System;
using System.Xml;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common.Tools;
using System.Xml.Linq;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class SafeguardEngineStatusManage
    {
        public static SafeguardEngineStatusEntity Analyze(string strResultXml,string strOID)
        {
            try
            {
                XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);

                SafeguardEngineStatusEntity safeguardEngineStatusEntity  = new SafeguardEngineStatusEntity();

                XElement xElement = XmlUtils.GetXElementByPath(strResultXml, "./Profile/SafeguardProfile/safeguard");
                // A missing safeguard element makes this read throw, so the caller gets null; a
                // non-success cause instead returns the entity with its default status.
                if (xElement.Attribute("Cause") != null && xElement.Attribute("Cause").Value == Constant.Cause_Success)
                {
                    safeguardEngineStatusEntity.SafeguardEngineStatus = CommonUtils.GetStatus(StatusMappingManage.GetSafeguardStatus(strOID,xmlDoc.SelectSingleNode("Device/Profile/SafeguardProfile/safeguard").InnerXml));
                }
                return safeguardEngineStatusEntity  ;
            }
            catch
            {
                return null;
            }
        }
    }
}
