/*
 * Derives a syslog status entity from the SyslogProfile section. SyslogStatus comes from
 * sysLogCtrlState, mapped per OID through StatusMappingManage and CommonUtils.GetStatus. Managed
 * combines the profile's managed attribute with the server reachability readings. Reachability is
 * taken from a single sysLogServerState element when it reports success, otherwise from the rows
 * of sysLogServerEntry. Any exception returns null for the whole entity.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class SyslogStatusManage
    {
        /// <summary>
        /// Syslog服务器状态分析
        /// </summary>
        /// <param name="strResultXml"></param>
        /// <param name="strOID"></param>
        /// <returns></returns>
        public static CoreServerData.SyslogStatusEntity Analyze(string strResultXml, string strOID)
        {
            try
            {
                System.Xml.XmlDocument xmlResult = Common.Tools.XmlUtils.StringToXmlDocument(strResultXml);
                CoreServerData.SyslogStatusEntity syslogStatus = new CoreServerData.SyslogStatusEntity();
                // Starts as false, so a profile without a managed attribute counts as unmanaged
                // and Managed ends false.
                bool? isManaged = false;
                //SyslogProfile下是否被管理 check
                XElement managedXElment = XmlUtils.GetXElementByPath(strResultXml, "./Profile/SyslogProfile");
                if (managedXElment != null && managedXElment.Attribute("managed") != null)
                {
                    isManaged = CommonUtils.ObjectToBool((managedXElment.Attribute("managed")).Value);
                }

                //syslog服务器状态
                XElement sysLogCtrlStateXElment =
                    XmlUtils.GetXElementByPath(strResultXml, "./Profile/SyslogProfile/sysLogCtrlState");
                if (sysLogCtrlStateXElment != null)
                {
                    // SyslogStatus is null, not false, whenever the state element is absent or its
                    // Cause is not success.
                    if ((sysLogCtrlStateXElment.Attribute("Cause") != null) &&
                        (sysLogCtrlStateXElment.Attribute("Cause").Value == CoreServerData.Constant.Cause_Success))
                    {
                        syslogStatus.SyslogStatus =
                            CommonUtils.GetStatus(
                               StatusMappingManage.GetSyslogStatus(strOID,
                                                                   xmlResult.SelectSingleNode(
                                                                       "Device/Profile/SyslogProfile/sysLogCtrlState").
                                                                       InnerXml));
                    }
                    else
                    {
                        syslogStatus.SyslogStatus = null;
                    }
                }
                else
                {
                    syslogStatus.SyslogStatus = null;
                }
                if (true == isManaged)
                {
                    XElement xeReachable = XmlUtils.GetXElementByPath(strResultXml, "./Profile/SyslogProfile/sysLogServerState");
                    XElement xeItems = XmlUtils.GetXElementByPath(strResultXml, "./Profile/SyslogProfile/sysLogServerEntry");
                    // A managed profile with neither reachability element counts as managed.
                    if (xeReachable == null && xeItems == null)
                    {
                        syslogStatus.Managed = true;
                    }
                    else if (xeReachable != null && xeReachable.Attribute("Cause") != null && xeReachable.Attribute("Cause").Value == CoreServerData.Constant.Cause_Success)
                    {
                        syslogStatus.Managed = isManaged == true && CommonUtils.GetStatus(StatusMappingManage.GetSyslogServerStatus(strOID, xmlResult.SelectSingleNode("Device/Profile/SyslogProfile/sysLogServerState").InnerXml));
                    }
                    else if (xeItems != null)
                    {
                        // Each row overwrites Managed, and a row without sysLogServerState counts
                        // as reachable. The loop stops at the first true, so the result is true if
                        // any row is reachable and otherwise the last row's status; e.g. rows
                        // mapping to false, true, false give true.
                        foreach (var item in xeItems.Elements("Item"))
                        {
                            if (item.Attribute("sysLogServerState") != null)
                            {
                                syslogStatus.Managed = isManaged == true && CommonUtils.GetStatus(StatusMappingManage.GetSyslogServerStatus(strOID, item.Attribute("sysLogServerState").Value));
                            }
                            else
                            {
                                syslogStatus.Managed = true;
                            }
                            if (syslogStatus.Managed==true && syslogStatus.Managed == true)
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Unmanaged profiles skip the reachability checks entirely.
                    syslogStatus.Managed = false;
                }
                return syslogStatus;
            }
            catch
            {
                return null;
            }
        }
    }
}
