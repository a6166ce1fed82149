/*
 * Reads the free-real memory sensor from a result XML into a MemoryFreeRealSensor, returned in a
 * Hashtable under an empty-string key. The value comes from one of three sources. The first is an
 * expression evaluated by SensorManage.GetValueByExpression, used when the node carries expression
 * attributes. The second is the master module's dRAMutilization among per-module Item elements,
 * and the third is the node's own text. A failed ExecResult or a missing value marks the sensor
 * ineffective with a value of 0. GetSensorChannels names the single channel this sensor reports.
 */
using System;
using System.Collections;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class MemoryFreeRealSensorManage : SensorManage
    {
        /// <summary>
        /// Analyze the string Result Xml 
        /// </summary>
        /// <param name="strResultXml"></param>
        /// <returns></returns>
        public override Hashtable Analyze(string strResultXml)
        {
            try
            {
                XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);
                MemoryFreeRealSensor sensor = new MemoryFreeRealSensor();
                DateTime sensorExecTime = GetSensorExecTime(xmlDoc);
                // DateTime.MinValue means no execution time was found, so the sensor keeps its
                // default ExecTime.
                if (sensorExecTime != DateTime.MinValue)
                {
                    sensor.ExecTime = sensorExecTime;
                }
                XmlNode node = xmlDoc.SelectSingleNode("Device/Profile/Sensor_MemoryFreeReal/MemoryFreeReal");
                // The expression path needs both expression and expressionType; otherwise the
                // element's content is parsed directly.
                if (node != null && node.Attributes["expression"] != null && node.Attributes["expressionType"] != null)
                {
                    // matchIndex defaults to 0 when the attribute is absent.
                    var matchIndex = node.Attributes["matchIndex"] != null ? CommonUtils.ObjectToInt32(node.Attributes["matchIndex"].Value) : 0;
                    // If expressionType is not an ExpressionType name, Enum.Parse throws and
                    // Analyze returns null.
                    var obj = SensorManage.GetValueByExpression((ExpressionType)Enum.Parse(typeof(ExpressionType), node.Attributes["expressionType"].Value), strResultXml, node.Attributes["expression"].Value, SensorType.Sensor_MemoryFreeReal, "MemoryFreeReal", matchIndex);
                    if (obj == null)
                    {
                        sensor.MemoryFreeReal = 0;
                        sensor.IsEffective = false;
                    }
                    else
                    {
                        // The evaluated value is multiplied by 100, so 0.35 becomes 35.
                        sensor.MemoryFreeReal = CommonUtils.ObjectToDouble(obj) * 100;
                        sensor.IsEffective = true;
                    }
                }
                else
                {
                    XElement sensorMemoryFreeRealEle = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_MemoryFreeReal");
                    // Failure is recognised only when an ExecResult attribute is present and not
                    // success; without that attribute the value is still read.
                    if (sensorMemoryFreeRealEle != null && sensorMemoryFreeRealEle.Attribute("ExecResult") != null && sensorMemoryFreeRealEle.Attribute("ExecResult").Value != Constant.Cause_Success)
                    {
                        sensor.MemoryFreeReal = 0;
                        sensor.IsEffective = false;
                    }
                    else
                    {
                        XElement ele = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_MemoryFreeReal/MemoryFreeReal");
                        // If the MemoryFreeReal element is missing, this line throws and Analyze
                        // returns null.
                        if (ele.Elements("Item").Count() > 0)
                        {
                            // The master defaults to position 1, the first Item, when no module is
                            // flagged as master.
                            int masterIndex = 1;
                            XElement moduleLedElement = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_MemoryFreeReal/chassisControlModuleLEDlnfoEntry");
                            if (moduleLedElement != null && XmlUtils.IsEffective(moduleLedElement))
                            {
                                foreach (var item in moduleLedElement.Elements("Item"))
                                {
                                    // Takes the first module whose master flag is "1" and that
                                    // also carries an index; flagged modules without an index are
                                    // passed over.
                                    if (item.Attribute("chassisControlModuleLEDInfoMaster") != null && item.Attribute("chassisControlModuleLEDInfoMaster").Value == "1")
                                    {
                                        if (item.Attribute("chassisControlModuleLEDInfoIndex") != null)
                                        {
                                            masterIndex = CommonUtils.ObjectToInt32(item.Attribute("chassisControlModuleLEDInfoIndex").Value);
                                            break;
                                        }
                                    }
                                }
                            }
                            // The sensor stays ineffective at 0 if masterIndex exceeds the number
                            // of Items, or if no Item from that position onward has
                            // dRAMutilization.
                            sensor.MemoryFreeReal = 0;
                            sensor.IsEffective = false;
                            int i = 1;
                            // i counts 1-based positions and stops advancing once it equals
                            // masterIndex. With masterIndex 3, the first two Items are skipped,
                            // and the third and any later ones are checked until one has
                            // dRAMutilization.
                            foreach (var eleItem in ele.Elements("Item"))
                            {
                                if (i != masterIndex)
                                {
                                    i++;
                                    continue;
                                }
                                if (eleItem.Attribute("dRAMutilization") != null)
                                {
                                    sensor.MemoryFreeReal = CommonUtils.ObjectToDouble(eleItem.Attribute("dRAMutilization").Value);
                                    sensor.IsEffective = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Empty node text means there is no reading. Here node comes from the
                            // XmlDocument path and must exist for this check to run.
                            if (string.IsNullOrEmpty(node.InnerXml))
                            {
                                sensor.MemoryFreeReal = 0;
                                sensor.IsEffective = false;
                            }
                            else
                            {
                                sensor.MemoryFreeReal = CommonUtils.ObjectToDouble(node.InnerXml);
                                sensor.IsEffective = true;
                            }
                        }
                    }
                }

                // The empty-string key holds the single sensor result.
                return new Hashtable { { "", sensor } };
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Maps the MemoryFreeReal channel to its display label.
        /// </summary>
        public override Hashtable GetSensorChannels()
        {
            return new Hashtable { { "MemoryFreeReal", "Memory Utilization" } };
        }
    }
}
