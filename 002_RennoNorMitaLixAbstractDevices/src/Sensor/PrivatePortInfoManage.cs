/*
 * Reads the swL2PortInfoEntry rows of a device's port-information reply into PrivatePortInfo
 * objects, one per Item element. Analyze finds the entry element and tags each row with the given
 * device id. It converts each port attribute that is present to an integer. The error-disabled
 * code is also turned into a reason through StatusMappingManage, using the OID passed in.
 */
using System;
using System.Collections.Generic;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common;
using System.Xml.Linq;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    /// <summary>
    /// swL2PortInfoEntry
    /// </summary>
    public class PrivatePortInfoManage
    {
        #region 解析SNMP回复的私有信息端口信息（swL2PortInfoEntry，swL2PortInfoPerfEntry）

        /// <summary>
        /// 解析SNMP回复的私有信息端口信息（swL2PortInfoEntry，swL2PortInfoPerfEntry）
        /// </summary>
        /// <param name="strResultXml"></param>
        /// <returns></returns>
        public static List<PrivatePortInfo> Analyze(string strResultXml, string devId, string strOid)
        {
            // Stays empty when the entry element is missing, so callers get an empty list when
            // there are no rows and null only when parsing threw.
            List<PrivatePortInfo> list = new List<PrivatePortInfo>();

            try
            {
                XElement getElement = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_PrivatePort/swL2PortInfoEntry");

                //PDU元素不为null，遍历PDU元素下的Item列表
                if (getElement != null)
                {
                    // Each Item is one port row, and its fields are carried as attributes rather
                    // than as child elements.
                    foreach (XElement item in getElement.Elements("Item"))
                    {
                        
                        PrivatePortInfo info = new PrivatePortInfo();
                        info.DevId = devId;
                        // A row with this attribute still reaches the list below, but only DevId
                        // is set and every other field keeps its default.
                        if (item.Attribute("dLedIfLedStatus") != null)
                        {
                            //之前从这里获取led状态，但是这个oid的值全是负值，出来的led状态也是默认未知，而且也是之前使用的获得led状态是错的，应该使用从swlogicalDeviceTable表里读取
                        }
                        else
                        {
                            // Each attribute is read only when it is present, so a row that lacks
                            // some of them keeps defaults for those fields and does not fail.
                            if (item.Attribute("swL2PortInfoPortIndex") != null)
                            {
                                info.ifIndex = CommonUtils.ObjectToInt32(item.Attribute("swL2PortInfoPortIndex").Value);
                            }
                            if (item.Attribute("swL2PortInfoMediumType") != null)
                            {
                                info.MediumType = CommonUtils.ObjectToInt32(item.Attribute("swL2PortInfoMediumType").Value);
                            }
                            if (item.Attribute("swL2PortInfoUnitID") != null)
                            {
                                info.UnitID = CommonUtils.ObjectToInt32(item.Attribute("swL2PortInfoUnitID").Value);
                            }
                            if (item.Attribute("swL2PortInfoType") != null)
                            {
                                info.PortType = CommonUtils.ObjectToInt32(item.Attribute("swL2PortInfoType").Value);
                            }
                            if (item.Attribute("swL2PortInfoLinkStatus") != null)
                            {
                                info.LinkStatus = CommonUtils.ObjectToInt32(item.Attribute("swL2PortInfoLinkStatus").Value);
                            }
                            if (item.Attribute("swL2PortInfoNwayStatus") != null)
                            {
                                info.NwayStatus = CommonUtils.ObjectToInt32(item.Attribute("swL2PortInfoNwayStatus").Value);
                            }
                            if (item.Attribute("swL2PortInfoErrorDisabled") != null)
                            {
                                info.ErrorDisabled = CommonUtils.ObjectToInt32(item.Attribute("swL2PortInfoErrorDisabled").Value);
                                // The raw attribute text, not the converted integer, is passed
                                // along with strOid. For example, a value of "2" sets
                                // ErrorDisabled to 2 and DisableReason to whatever
                                // GetErrorDisabled returns for that OID and "2".
                                info.DisableReason = StatusMappingManage.GetErrorDisabled(strOid, item.Attribute("swL2PortInfoErrorDisabled").Value);
                            }
                        }

                        list.Add(info);
                    }
                }
            }
            catch (Exception ex)
            {
                Diagnose.Singleton.WriteException(ex, DiagnoseGrade.ERROR);
                // Any exception throws away the rows gathered so far; null marks the failure as
                // distinct from an empty result.
                return null;
            }
            return list;
        }
        #endregion


        #region change the OctetString to number list
        /// <summary>
        /// change the OctetString to number list
        /// </summary>
        /// <param name="str"></param>
        private static List<string> parseOctetString(string str, out int portCount)
        {
            portCount = 0;

            return null;
        }
        #endregion
    }
}
