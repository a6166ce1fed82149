/*
 * Builds the list of port descriptions for a device from two interface tables in the result XML.
 * An optional chassis XML first supplies the set of interface indexes that may appear; when that
 * set is non-empty, every other index is dropped. Each ifXTable row creates one entry with name,
 * speed and connector flag. ifTable rows are then merged into those entries by ifIndex, and any
 * index not seen yet gets a new entry. The order matters because ifTable only fills speed when
 * ifXTable left it at zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class PortInfoManage
    {
        /// <summary>
        /// 端口信息解析
        /// </summary>
        /// <param name="strResultXml"></param>
        /// <param name="chassisXml"></param>
        /// <returns></returns>
        public static List<CoreServerData.PortInfo> PortInfoAnalyze(string strResultXml, string chassisXml)
        {
            // Stays null when no chassis XML or no chassisPortLEDInfoEntry element is given; null
            // and an empty list both mean no filtering, since the checks below also require Any().
            List<int> chassisPortInfos = null;
            try
            {
                if (chassisXml != null)
                {
                    XElement chassisTableXE = XmlUtils.GetXElementByPath(chassisXml, "./Profile/PortLED_Information/chassisPortLEDInfoEntry");
                    if (chassisTableXE != null)
                    {
                        chassisPortInfos = new List<int>();
                        foreach (var item in chassisTableXE.Elements("Item"))
                        {
                            if (item.Attribute("chassisPortLEDIFIndex") != null)
                            {
                                chassisPortInfos.Add(Common.Tools.CommonUtils.ObjectToInt32(item.Attribute("chassisPortLEDIFIndex").Value));
                            }
                        }
                    }
                }

                // Holds the index of the current ifTable row so the FirstOrDefault lambda below
                // can compare entries against it.
                int ifIndex = 0;
                List<CoreServerData.PortInfo> infos = new List<CoreServerData.PortInfo>();
                XmlDocument xmlResult = Common.Tools.XmlUtils.StringToXmlDocument(strResultXml);
                XElement ifXTableXE = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_Port/ifXTable");

                if (ifXTableXE != null)
                {
                    foreach (var item in ifXTableXE.Elements("Item"))
                    {
                        // A row with a Cause other than success is skipped; a row with no Cause
                        // attribute at all is treated as valid.
                        if (item.Attribute("Cause") != null &&
                             item.Attribute("Cause").Value != CoreServerData.Constant.Cause_Success)
                        {
                            continue;
                        }
                        else
                        {
                            CoreServerData.PortInfo info = new CoreServerData.PortInfo();

                            if (item.Attribute("ifIndex") != null)
                            {
                                info.ifIndex = Common.Tools.CommonUtils.ObjectToInt32(item.Attribute("ifIndex").Value);
                                // The filter only runs when the row carries ifIndex, so an
                                // ifXTable row without one is still added with its default index.
                                if (chassisPortInfos != null && chassisPortInfos.Any() && !chassisPortInfos.Contains(info.ifIndex))
                                {
                                    continue;
                                }
                            }

                            if (item.Attribute("ifName") != null)
                            {
                                info.ifName = item.Attribute("ifName").Value;
                            }
                            if (item.Attribute("ifHighSpeed") != null)
                            {
                                info.ifSpeed = Common.Tools.CommonUtils.ObjectToInt64(item.Attribute("ifHighSpeed").Value);

                                // Values above 100000 are divided by 1000000, so 1000000000
                                // becomes 1000, while 1000 or exactly 100000 are kept as read; the
                                // same rule is repeated for ifTable below.
                                if (info.ifSpeed > 100000)
                                {
                                    info.ifSpeed = info.ifSpeed / 1000000;
                                }
                            }
                            if (item.Attribute("ifConnectorPresent") != null)
                            {
                                info.ifConnectorPresent = Common.Tools.CommonUtils.ObjectToInt32(item.Attribute("ifConnectorPresent").Value);
                            }
                            infos.Add(info);
                        }
                    }
                }
                // ifTable is read after ifXTable so its rows can complete entries already built,
                // looked up by ifIndex.
                XElement ifTableXE = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_Port/ifTable");
                if (ifTableXE != null)
                {
                    foreach (var item in ifTableXE.Elements("Item"))
                    {
                        if (item.Attribute("Cause") != null &&
                            item.Attribute("Cause").Value != CoreServerData.Constant.Cause_Success)
                        {
                            continue;
                        }
                        else
                        {
                            CoreServerData.PortInfo info = null;
                            // Rows without ifIndex are skipped entirely here, unlike in the
                            // ifXTable loop, as there is no key to merge them on.
                            if (item.Attribute("ifIndex") != null)
                            {
                                ifIndex = Common.Tools.CommonUtils.ObjectToInt32(item.Attribute("ifIndex").Value);
                                if (chassisPortInfos != null && chassisPortInfos.Any() && !chassisPortInfos.Contains(ifIndex))
                                {
                                    continue;
                                }
                                // FirstOrDefault takes the first entry with this index, so if
                                // ifXTable held duplicates only the first is updated; an index
                                // absent from ifXTable gets a new entry appended.
                                info = infos.FirstOrDefault(s => s.ifIndex == ifIndex);
                                if (info == null)
                                {
                                    info = new CoreServerData.PortInfo();
                                    info.ifIndex = Common.Tools.CommonUtils.ObjectToInt32(item.Attribute("ifIndex").Value);
                                    infos.Add(info);
                                }

                                if (item.Attribute("ifDescr") != null)
                                {
                                    info.ifDescr = item.Attribute("ifDescr").Value;
                                }
                                // ifSpeed from ifTable is only used while the entry's speed is
                                // still zero, so a speed from ifHighSpeed wins; e.g. with no
                                // ifHighSpeed, ifSpeed 100000000 is read and scaled to 100.
                                if (info.ifSpeed == 0 && item.Attribute("ifSpeed") != null)
                                {
                                    info.ifSpeed = Common.Tools.CommonUtils.ObjectToInt64(item.Attribute("ifSpeed").Value);
                                    if (info.ifSpeed > 100000)
                                    {
                                        info.ifSpeed = info.ifSpeed / 1000000;
                                    }
                                }
                                if (item.Attribute("ifPhysAddress") != null)
                                {
                                    info.ifPhysAddress = item.Attribute("ifPhysAddress").Value;
                                }

                                if (item.Attribute("ifAdminStatus") != null)
                                {
                                    info.ifAdminStatus = Common.Tools.CommonUtils.ObjectToInt32(item.Attribute("ifAdminStatus").Value);
                                }
                                if (item.Attribute("ifOperStatus") != null)
                                {
                                    info.ifOperStatus = Common.Tools.CommonUtils.ObjectToInt32(item.Attribute("ifOperStatus").Value);
                                }
                                if (item.Attribute("ifLastChange") != null)
                                {
                                    info.ifLastChange = Common.Tools.CommonUtils.ConvertDeviceTimeFormat(item.Attribute("ifLastChange").Value);
                                }
                            }
                        }
                    }
                }
                return infos;
            }
            catch
            {
                // Any exception discards the entries built so far, so callers get null rather than
                // a partial list.
                return null;
            }
        }
    }
}
