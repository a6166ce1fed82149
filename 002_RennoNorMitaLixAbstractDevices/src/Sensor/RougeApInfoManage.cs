/*
 * Turns a device's rogue-AP scan XML into a list of entities, one per Item under the
 * wsRFScanAPStatusEntry element. Status, 802.11n mode and physical mode codes are mapped through
 * StatusMappingManage using the OID. The age is converted by CommonUtils. Any exception makes the
 * method return null rather than a partial list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.AbstractDevices;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    /// <summary>
    /// 获取无线恶意无线AP(动态状态 Rogue AP Info)的管理类
    /// </summary>
    public class RougeApInfoManage
    {
        public static List<RougeApInfoEntity> Analyze(string strResultXml, string strOID)
        {
            // When the entry element is missing or not effective, this list comes back empty,
            // which callers can tell apart from the null that signals failure.
            List<RougeApInfoEntity> list = new List<RougeApInfoEntity>();
            try
            {
                bool isDot11n = false;

                // The result is not used, but if this call throws, the catch turns the whole
                // result into null.
                XmlUtils.StringToXmlDocument(strResultXml);
                XElement xRogueAPInfo = XmlUtils.GetXElementByPath(strResultXml, @"./Profile/Sensor_RogueAPInfo/wsRFScanAPStatusEntry");
                if ((xRogueAPInfo != null) && XmlUtils.IsEffective(xRogueAPInfo))
                {
                    foreach (XElement item in xRogueAPInfo.Elements("Item"))
                    {
                        // An attribute that is absent leaves its property at the entity's default.
                        RougeApInfoEntity entity = new RougeApInfoEntity();
                        if (item.Attribute("wsRFScanAPStatus") != null)
                        {
                            entity.APStatus = StatusMappingManage.GetRFScanAPStatus(strOID, item.Attribute("wsRFScanAPStatus").Value);
                        }
                        if (item.Attribute("wsRFScanAPMacAddress") != null)
                        {
                            entity.APMacAddress = item.Attribute("wsRFScanAPMacAddress").Value;
                        }
                        if (item.Attribute("wsRFScanAPSSID") != null)
                        {
                            entity.APSSID = item.Attribute("wsRFScanAPSSID").Value;
                        }
                        int ichannel;
                        if (item.Attribute("wsRFScanAPChannel") != null)
                        {
                            // A channel that is not an integer is skipped silently, leaving
                            // APChannel at its default.
                            if (int.TryParse(item.Attribute("wsRFScanAPChannel").Value, out ichannel))
                            {
                                entity.APChannel = ichannel;
                            }
                        }
                        if (item.Attribute("wsRFScanAPAge") != null)
                        {
                            entity.APAge = CommonUtils.ConvertDeviceTimeFormat(item.Attribute("wsRFScanAPAge").Value);
                        }
                        // The 802.11n flag must be read before the physical mode below, since it
                        // decides that mode's suffix.
                        if (item.Attribute("wsRFScanAPDot11nMode") != null)
                        {
                            isDot11n = CommonUtils.GetStatus(StatusMappingManage.GetRFScanAPDot11nMode(strOID, item.Attribute("wsRFScanAPDot11nMode").Value));
                        }
                        if (item.Attribute("wsRFScanAPPhysicalMode") != null)
                        {
                            entity.APPhysicalMode = StatusMappingManage.GetRFScanAPPhysicalMode(strOID, item.Attribute("wsRFScanAPPhysicalMode").Value);
                            if (isDot11n)
                            {
                                // For example, a mapped mode of "a" with the 802.11n flag set
                                // becomes "a/n".
                                entity.APPhysicalMode = string.Format("{0}/n", entity.APPhysicalMode);
                            }
                        }
                        list.Add(entity);
                    }
                }
            }
            catch
            {
                // Discards the entities already built, so a failure on one item yields null for
                // the whole call.
                list = null;
            }
            return list;
        }
    }
}
