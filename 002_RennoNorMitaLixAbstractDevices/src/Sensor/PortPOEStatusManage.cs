using System;
using System.Collections.Generic;
using System.Xml.Linq;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    /// <summary>
    /// Merges the PortCtrlEntry and PortInfoEntry tables of a PoE status result into one entity per
    /// port.
    /// </summary>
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
                int iIndex = 0;
                List<PortPOEStatusEntity> resultList = new List<PortPOEStatusEntity>();
                // The result of this call is discarded. A badly formed document still throws here,
                // so the method returns null before any parsing starts.
                XmlUtils.StringToXmlDocument(strResultXml);

                XElement xElement1 = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_PortPOEStatus/PortCtrlEntry");
                if (xElement1 != null)
                {
                    foreach (XElement xeleItem in xElement1.Elements("Item"))
                    {
                        PortPOEStatusEntity model1 = new PortPOEStatusEntity();

                        #region PortCtrlEntry

                        if (xeleItem.Attribute("PortIndex") != null)
                        {
                            model1.PortIndex = CommonUtils.ObjectToInt32(xeleItem.Attribute("PortIndex").Value);
                        }

                        if (xeleItem.Attribute("Priority") != null)
                        {
                            // The code mappings depend on the device OID, so the same raw value
                            // can map to different text on different models.
                            model1.Priority = StatusMappingManage.GetPoEPowerPriority(strOID,xeleItem.Attribute("Priority").Value);
                        }

                        if (xeleItem.Attribute("PowerLimit") != null)
                        {

                            if (xeleItem.Attribute("UserDefined") != null)
                            {
                                // When a user-defined limit is present, the text reads
                                // "userValue(mappedLimit)".
                                model1.PowerLimit = string.Format("{0}({1})", xeleItem.Attribute("UserDefined").Value, StatusMappingManage.GetPoEPowerLimitList(strOID,xeleItem.Attribute("PowerLimit").Value));
                            }
                            else
                            {
                                model1.PowerLimit = StatusMappingManage.GetPoEPowerLimitList(strOID,xeleItem.Attribute("PowerLimit").Value);
                                
                            }
                        }

                        if (xeleItem.Attribute("AdminMode") != null)
                        {
                            model1.AdminMode = StatusMappingManage.GetPoEState(strOID,xeleItem.Attribute("AdminMode").Value);
                        }

                        if (xeleItem.Attribute("Class") != null)
                        {
                            model1.Class = xeleItem.Attribute("Class").Value;
                        }

                        if (xeleItem.Attribute("Power") != null)
                        {
                            model1.Power = xeleItem.Attribute("Power").Value;
                        }

                        if (xeleItem.Attribute("Voltage") != null)
                        {
                            model1.Voltage = xeleItem.Attribute("Voltage").Value;
                        }

                        if (xeleItem.Attribute("Current") != null)
                        {
                            model1.Current = xeleItem.Attribute("Current").Value;
                        }

                        if (xeleItem.Attribute("Status") != null)
                        {
                            model1.Status = StatusMappingManage.GetPoECurrentState(strOID,xeleItem.Attribute("Status").Value);
                        }

                        if (xeleItem.Attribute("TimeRange") != null)
                        {
                            model1.TimeRange = xeleItem.Attribute("TimeRange").Value;
                        }

                        if (xeleItem.Attribute("OperStatus") != null)
                        {
                            model1.OperStatus = xeleItem.Attribute("OperStatus").Value;
                        }

                        if (xeleItem.Attribute("UserDefined") != null)
                        {
                            model1.UserDefined =xeleItem.Attribute("UserDefined").Value;
                        }

                        // Control entries are always added, even without a PortIndex. Such an
                        // entry then holds the default index and can be matched by an info row
                        // with that index.
                        resultList.Add(model1);

                        #endregion
                    }
                }

                // The info table only fills fields that the control table left null. Control
                // values therefore take precedence for a port that appears in both.
                XElement xElement2 = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_PortPOEStatus/PortInfoEntry");
                if (xElement2 != null)
                {
                    foreach (XElement xeleItem2 in xElement2.Elements("Item"))
                    {
                        PortPOEStatusEntity model2 = null;

                        #region PortInfoEntry

                        // Info rows without a PortIndex are ignored completely.
                        if (xeleItem2.Attribute("PortIndex") != null)
                        {
                             iIndex = CommonUtils.ObjectToInt32(xeleItem2.Attribute("PortIndex").Value);

                             foreach (PortPOEStatusEntity modelItem in resultList)
                             {
                                 // Only the first entry with a matching index is merged into.
                                 // Later duplicates are never touched.
                                 if (modelItem.PortIndex == iIndex)
                                 {
                                   model2 = modelItem;
                                   break;
                                 }
                             }

                             if (model2 == null)
                             {
                                 model2 = new PortPOEStatusEntity();
                                 // A new port is indexed by the PortIndex of its info row.
                                 model2.PortIndex = iIndex;
                                 resultList.Add(model2);
                             }

                             if (model2.Priority == null && xeleItem2.Attribute("Priority") != null)
                             {
                                 model2.Priority = StatusMappingManage.GetPoEPowerPriority(strOID, xeleItem2.Attribute("Priority").Value);
                             }

                            if (model2.PowerLimit == null && xeleItem2.Attribute("PowerLimit") != null)
                            
                            {

                                if (xeleItem2.Attribute("UserDefined") != null)
                                {
                                    model2.PowerLimit = string.Format("{0}({1})", xeleItem2.Attribute("UserDefined").Value,
                                                                       StatusMappingManage.GetPoEPowerLimitList(strOID,xeleItem2.Attribute("PowerLimit").Value));
                                }
                                else
                                {
                                    model2.PowerLimit = StatusMappingManage.GetPoEPowerLimitList(strOID,xeleItem2.Attribute("PowerLimit").Value);

                                }
                            }

                             if (model2.AdminMode == null && xeleItem2.Attribute("AdminMode") != null)
                             {
                                 model2.AdminMode =StatusMappingManage.GetPoEState(strOID,xeleItem2.Attribute("AdminMode").Value);
                             }

                             if (model2.Class == null && xeleItem2.Attribute("Class") != null)
                             {
                                 model2.Class = xeleItem2.Attribute("Class").Value;
                             }

                              if (model2.Power == null && xeleItem2.Attribute("Power") != null)
                             {
                                 model2.Power = xeleItem2.Attribute("Power").Value;
                             }

                              if (model2.Voltage == null && xeleItem2.Attribute("Voltage") != null)
                             {
                                 model2.Voltage = xeleItem2.Attribute("Voltage").Value;
                             }

                              if (model2.Current == null && xeleItem2.Attribute("Current") != null)
                             {
                                 model2.Current = xeleItem2.Attribute("Current").Value;
                             }

                              if (model2.Status == null && xeleItem2.Attribute("Status") != null)
                             {
                                 model2.Status = StatusMappingManage.GetPoECurrentState(strOID,xeleItem2.Attribute("Status").Value);
                             }

                              if (model2.TimeRange == null && xeleItem2.Attribute("TimeRange") != null)
                             {
                                 model2.TimeRange =xeleItem2.Attribute("TimeRange").Value;
                             }

                              if (model2.OperStatus == null && xeleItem2.Attribute("OperStatus") != null)
                             {
                                 model2.OperStatus = xeleItem2.Attribute("OperStatus").Value;
                             }

                              if (model2.UserDefined == null && xeleItem2.Attribute("UserDefined") != null)
                             {
                                 model2.UserDefined = xeleItem2.Attribute("UserDefined").Value;
                             }

                        }

                        #endregion
                    }
                }

                return resultList;
            }
            catch
            {
                // Any exception discards all ports parsed so far.
                return null;
            }


        }
    }
}
