/*
 * Reads the SSH admin state and port from a result XML into an SSHStatusEntity. Each value is
 * taken only when its element's Cause attribute equals success. The state text is mapped for the
 * device OID by StatusMappingManage and then converted by CommonUtils.GetStatus. Any exception
 * returns null.
 */
using System;
using RennoNor.MitaLix.CoreServerData;
using System.Xml;
using System.Xml.Linq;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class SSHStatusManage
    {
        /// <summary>
        /// Status char analyze
        /// </summary>
        /// <param name="strResultXml"></param>
        /// <param name="strOID"></param>
        /// <returns></returns>
        public static SSHStatusEntity Analyze(string strResultXml, string strOID)
        {
            try
            {
                XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);
                SSHStatusEntity SSHStatus = new SSHStatusEntity();
                //SSHStaus
                XElement sshStatusElement = XmlUtils.GetXElementByPath(strResultXml, "./Profile/SSHSettingProfile/sshAdminState");
                // A missing status element leaves the default status.
                if (sshStatusElement != null && sshStatusElement.Attribute("Cause") != null && sshStatusElement.Attribute("Cause").Value == Constant.Cause_Success)
                {
                    // The raw admin-state text is first mapped using the given OID and then turned
                    // into the entity's status value.
                    SSHStatus.SSHStatus = CommonUtils.GetStatus(StatusMappingManage.GetSSHStatus(strOID, xmlDoc.SelectSingleNode("Device/Profile/SSHSettingProfile/sshAdminState").InnerXml));
                }

                //sshPort
                XElement sshPortElement = XmlUtils.GetXElementByPath(strResultXml, "./Profile/SSHSettingProfile/sshPort");
                // If there is no port element, Port is left unset; if the element's Cause is
                // absent or not success, Port is set to -1.
                if (sshPortElement != null)
                {
                    if (sshPortElement.Attribute("Cause") != null && sshPortElement.Attribute("Cause").Value == Constant.Cause_Success)
                    {
                        SSHStatus.Port = CommonUtils.ObjectToInt32(xmlDoc.SelectSingleNode("Device/Profile/SSHSettingProfile/sshPort").InnerXml);
                    }
                    else
                    {
                        SSHStatus.Port = -1;
                    }
                }
                return SSHStatus;
            }
            catch
            {
                // Malformed XML or a failed lookup gives null rather than a partially filled
                // entity.
                return null;
            }
        }
    }
}
