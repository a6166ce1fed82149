/*
 * Builds PoE status entities for a device's ports from a result XML string in two passes. The
 * first pass creates one entity per Item of the port control table, translating priority, power
 * limit, admin mode and status codes through StatusMappingManage with the device OID. The second
 * pass walks the port info table, finds the entity with the same PortIndex or appends a new one,
 * and fills only fields that are still null. Control-table values therefore take precedence over
 * info-table values, so the order of the passes matters. Any exception discards everything and
 * returns null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class PortPOEStatusManage
    {
        /// <summary>
        /// 端口状态数据解析
        /// </summary>
        /// <param name="strResultXml"></param>
        /// <param name="strOID"></param>
        /// <returns></returns>
        public static List<PortPOEStatusEntity> PortPOEStatusAnalyze(string strResultXml, string strOID)
        {
            try
            {
                // Holds the PortIndex of the info row being merged; it is reassigned for each row
                // that has a PortIndex and read only within that row.
                int iIndex = 0;
                List<PortPOEStatusEntity> resultList = new List<PortPOEStatusEntity>();
                XmlUtils.StringToXmlDocument(strResultXml);

                XElement xElement1 = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_PortPOEStatus/PortCtrlEntry");
                // Unlike the other table readers in this folder, this one checks only that the
                // element exists, not whether XmlUtils considers it effective.
                if (xElement1 != null)
                {
                    foreach (XElement xeleItem in xElement1.Elements("Item"))
                    {
                        PortPOEStatusEntity portStatus = new PortPOEStatusEntity();

                        #region PortCtrlEntry

                        // An Item without PortIndex still produces an entity, with PortIndex at
                        // its default. An info row whose PortIndex converts to the same value can
                        // then match it.
                        if (xeleItem.Attribute("PortIndex") != null)
                        {
                            portStatus.PortIndex = CommonUtils.ObjectToInt32(xeleItem.Attribute("PortIndex").Value);
                        }

                        if (xeleItem.Attribute("Priority") != null)
                        {
                            // Raw codes are passed together with strOID, so the translation can
                            // depend on the device OID. The second pass applies the same
                            // translation to info rows.
                            portStatus.Priority = StatusMappingManage.GetPoEPowerPriority(strOID,xeleItem.Attribute("Priority").Value);
                        }

                        if (xeleItem.Attribute("PowerLimit") != null)
                        {

                            // With a UserDefined attribute, the limit is stored as the user value
                            // followed by the mapped limit in parentheses; for example UserDefined
                            // "15" gives "15(X)", where X is the mapped text. Otherwise only the
                            // mapped limit is stored.
                            if (xeleItem.Attribute("UserDefined") != null)
                            {
                                portStatus.PowerLimit = string.Format("{0}({1})", xeleItem.Attribute("UserDefined").Value, StatusMappingManage.GetPoEPowerLimitList(strOID,xeleItem.Attribute("PowerLimit").Value));
                            }
                            else
                            {
                                portStatus.PowerLimit = StatusMappingManage.GetPoEPowerLimitList(strOID,xeleItem.Attribute("PowerLimit").Value);
                                
                            }
                        }

                        if (xeleItem.Attribute("AdminMode") != null)
                        {
                            portStatus.AdminMode = StatusMappingManage.GetPoEState(strOID,xeleItem.Attribute("AdminMode").Value);
                        }

                        if (xeleItem.Attribute("Class") != null)
                        {
                            // Class, Power, Voltage, Current, TimeRange and OperStatus are copied
                            // verbatim as strings, with no unit conversion.
                            portStatus.Class = xeleItem.Attribute("Class").Value;
                        }

                        if (xeleItem.Attribute("Power") != null)
                        {
                            portStatus.Power = xeleItem.Attribute("Power").Value;
                        }

                        if (xeleItem.Attribute("Voltage") != null)
                        {
                            portStatus.Voltage = xeleItem.Attribute("Voltage").Value;
                        }

                        if (xeleItem.Attribute("Current") != null)
                        {
                            portStatus.Current = xeleItem.Attribute("Current").Value;
                        }

                        if (xeleItem.Attribute("Status") != null)
                        {
                            portStatus.Status = StatusMappingManage.GetPoECurrentState(strOID,xeleItem.Attribute("Status").Value);
                        }

                        if (xeleItem.Attribute("TimeRange") != null)
                        {
                            portStatus.TimeRange = xeleItem.Attribute("TimeRange").Value;
                        }

                        if (xeleItem.Attribute("OperStatus") != null)
                        {
                            portStatus.OperStatus = xeleItem.Attribute("OperStatus").Value;
                        }

                        if (xeleItem.Attribute("UserDefined") != null)
                        {
                            portStatus.UserDefined =xeleItem.Attribute("UserDefined").Value;
                        }

                        // Every control Item is appended, so duplicate PortIndex values yield
                        // duplicate entities; the merge below only ever updates the first of them.
                        resultList.Add(portStatus);

                        #endregion
                    }
                }

                XElement xElement2 = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_PortPOEStatus/PortInfoEntry");
                if (xElement2 != null)
                {
                    foreach (XElement powerItem in xElement2.Elements("Item"))
                    {
                        PortPOEStatusEntity portPower = null;

                        #region PortInfoEntry

                        // Info rows without PortIndex are ignored entirely, since they cannot be
                        // matched to a port.
                        if (powerItem.Attribute("PortIndex") != null)
                        {
                             iIndex = CommonUtils.ObjectToInt32(powerItem.Attribute("PortIndex").Value);

                             // The linear search also covers entities appended by earlier info
                             // rows, so two info rows with the same PortIndex merge into one
                             // entity.
                             foreach (PortPOEStatusEntity modelItem in resultList)
                             {
                                 if (modelItem.PortIndex == iIndex)
                                 {
                                   portPower = modelItem;
                                   break;
                                 }
                             }

                             if (portPower == null)
                             {
                                 portPower = new PortPOEStatusEntity();
                                 // A new port is indexed by the PortIndex of its info row.
                                 portPower.PortIndex = iIndex;
                                 resultList.Add(portPower);
                             }

                             // Each field is set only while it is still null, so a value from the
                             // control table, or from an earlier info row for the same port, is
                             // never overwritten. For example, a control Priority that maps to
                             // "High" plus an info Priority that maps to "Low" stays "High".
                             if (portPower.Priority == null && powerItem.Attribute("Priority") != null)
                             {
                                 portPower.Priority = StatusMappingManage.GetPoEPowerPriority(strOID, powerItem.Attribute("Priority").Value);
                             }

                            // The UserDefined value used in the formatted limit comes from this
                            // info row, not from the control row that may already have set
                            // UserDefined.
                            if (portPower.PowerLimit == null && powerItem.Attribute("PowerLimit") != null)
                            
                            {

                                if (powerItem.Attribute("UserDefined") != null)
                                {
                                    portPower.PowerLimit = string.Format("{0}({1})", powerItem.Attribute("UserDefined").Value,
                                                                       StatusMappingManage.GetPoEPowerLimitList(strOID,powerItem.Attribute("PowerLimit").Value));
                                }
                                else
                                {
                                    portPower.PowerLimit = StatusMappingManage.GetPoEPowerLimitList(strOID,powerItem.Attribute("PowerLimit").Value);

                                }
                            }

                             if (portPower.AdminMode == null && powerItem.Attribute("AdminMode") != null)
                             {
                                 portPower.AdminMode =StatusMappingManage.GetPoEState(strOID,powerItem.Attribute("AdminMode").Value);
                             }

                             if (portPower.Class == null && powerItem.Attribute("Class") != null)
                             {
                                 portPower.Class = powerItem.Attribute("Class").Value;
                             }

                              if (portPower.Power == null && powerItem.Attribute("Power") != null)
                             {
                                 portPower.Power = powerItem.Attribute("Power").Value;
                             }

                              if (portPower.Voltage == null && powerItem.Attribute("Voltage") != null)
                             {
                                 portPower.Voltage = powerItem.Attribute("Voltage").Value;
                             }

                              if (portPower.Current == null && powerItem.Attribute("Current") != null)
                             {
                                 portPower.Current = powerItem.Attribute("Current").Value;
                             }

                              if (portPower.Status == null && powerItem.Attribute("Status") != null)
                             {
                                 portPower.Status = StatusMappingManage.GetPoECurrentState(strOID,powerItem.Attribute("Status").Value);
                             }

                              if (portPower.TimeRange == null && powerItem.Attribute("TimeRange") != null)
                             {
                                 portPower.TimeRange =powerItem.Attribute("TimeRange").Value;
                             }

                              if (portPower.OperStatus == null && powerItem.Attribute("OperStatus") != null)
                             {
                                 portPower.OperStatus = powerItem.Attribute("OperStatus").Value;
                             }

                              // UserDefined is merged last, after the power limit has already been
                              // formatted from this row's own attribute.
                              if (portPower.UserDefined == null && powerItem.Attribute("UserDefined") != null)
                             {
                                 portPower.UserDefined = powerItem.Attribute("UserDefined").Value;
                             }

                        }

                        #endregion
                    }
                }

                // The list holds the control-table ports in Item order, followed by ports found
                // only in the info table in the order first seen. It is empty when neither table
                // is present.
                return resultList;
            }
            catch
            {
                return null;
            }


        }
    }
}
