/*
 * Reads a device's HTTPS web server state and port from its XML reply into an HttpsStatusEntity.
 * Each value is taken only when its element reports the success cause; otherwise the entity keeps
 * its defaults. Any exception returns null.
 */
using System;
using System.Xml;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common.Tools;
using System.Xml.Linq;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class HttpsStatusManage
    {
        /// <summary>
        /// A missing webHttpsStatus element leaves the default status; the port element is
        /// optional.
        /// </summary>
        public static HttpsStatusEntity Analyze(string strResultXml,string strOID)
        {
            try
            {
                XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);
                HttpsStatusEntity httpsStatusEntity = new HttpsStatusEntity();

                XElement xElement = XmlUtils.GetXElementByPath(strResultXml, "./Profile/WebHttpsProfile/webHttpsStatus");
                // The element's Cause attribute must equal Constant.Cause_Success; the text itself
                // is then read from the matching Device/Profile path of the parsed document.
                if (xElement != null && xElement.Attribute("Cause") != null && xElement.Attribute("Cause").Value == Constant.Cause_Success)
                {
                    string status = xmlDoc.SelectSingleNode("Device/Profile/WebHttpsProfile/webHttpsStatus").InnerXml;
                    // Text "1" becomes "Enable" and anything else becomes "Disable" before
                    // CommonUtils.GetStatus converts it.
                    httpsStatusEntity.HttpsStatus = CommonUtils.GetStatus(status == "1" ? "Enable" : "Disable");
                }

                XElement xElement1 = XmlUtils.GetXElementByPath(strResultXml, "./Profile/WebHttpsProfile/webHttpsPort");
                if (xElement1 != null && xElement1.Attribute("Cause") != null && xElement1.Attribute("Cause").Value == Constant.Cause_Success)
                {
                    // The port text is converted through CommonUtils.ObjectToInt32.
                    httpsStatusEntity.Port = CommonUtils.ObjectToInt32(xmlDoc.SelectSingleNode("Device/Profile/WebHttpsProfile/webHttpsPort").InnerXml);
                }

                return httpsStatusEntity;
            }
            catch
            {
                return null;
            }
        }
    }
}
