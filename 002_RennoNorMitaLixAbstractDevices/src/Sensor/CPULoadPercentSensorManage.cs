/*
 * Parses the CPU load sensor section of a device result XML into one CPULoadPercentSensor and
 * exposes the channel label it reports. Analyze first stamps the execution time, then decides
 * validity from the ExecResult attribute and the value node. It then reads the number either
 * directly or through the base class's expression extraction. The sensor is returned as the only
 * entry of a Hashtable keyed by an empty string, and any exception yields null instead.
 */
using System;
using System.Collections;
using System.Xml;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerData;
using System.Xml.Linq;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    [Serializable]
    public class CPULoadPercentSensorManage : SensorManage
    {

        public override Hashtable Analyze(string strResultXml)
        {
            try
            {
                XmlDocument oXmlDocument = XmlUtils.StringToXmlDocument(strResultXml);

                CPULoadPercentSensor sensor = new CPULoadPercentSensor();

                #region Sensor ExecTime
                DateTime execTime = GetSensorExecTime(oXmlDocument);
                // DateTime.MinValue signals no usable time, so ExecTime keeps its default in that
                // case.
                if (execTime != DateTime.MinValue)
                {
                    sensor.ExecTime = execTime;
                }
                #endregion

                XElement cpuLoadPercentSensor = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_CPULoadPercent");
                // Failure is marked only when an ExecResult is present and differs from
                // Constant.Cause_Success; a missing element or missing attribute falls through to
                // reading the value.
                if (cpuLoadPercentSensor != null && cpuLoadPercentSensor.Attribute("ExecResult") != null && cpuLoadPercentSensor.Attribute("ExecResult").Value != Constant.Cause_Success)
                {
                    sensor.CPULoadPercent = 0;
                    sensor.IsEffective = false;
                }
                else
                {
                    // If this node is absent, the InnerXml access below throws and Analyze returns
                    // null.
                    XmlNode cpuLoadPercentXmlNode = oXmlDocument.SelectSingleNode("Device/Profile/Sensor_CPULoadPercent/CPULoadPercent");
                    if (string.IsNullOrEmpty(cpuLoadPercentXmlNode.InnerXml))
                    {
                        sensor.CPULoadPercent = 0;
                        sensor.IsEffective = false;
                    }
                    else
                    {
                        sensor.IsEffective = true;

                        if (cpuLoadPercentXmlNode.Attributes["expression"] != null
                            && cpuLoadPercentXmlNode.Attributes["expressionType"] != null)
                        {

                            // Extraction is used only when both expression attributes are present,
                            // and matchIndex defaults to 0 when omitted. An expressionType that is
                            // not a name of ExpressionType makes Enum.Parse throw, so Analyze
                            // returns null.
                            int matchIndex = cpuLoadPercentXmlNode.Attributes["matchIndex"] != null
                                ? CommonUtils.ObjectToInt32(cpuLoadPercentXmlNode.Attributes["matchIndex"].Value) : 0;
                            sensor.CPULoadPercent = CommonUtils.ObjectToDouble(GetValueByExpression((ExpressionType)Enum.Parse(typeof(ExpressionType), cpuLoadPercentXmlNode.Attributes["expressionType"].Value),
                                                                                                     strResultXml,
                                                                                                     cpuLoadPercentXmlNode.Attributes["expression"].Value,
                                                                                                     SensorType.Sensor_CPULoadPercent, "CPULoadPercent", matchIndex));
                        }
                        else
                        {
                            // Without expression attributes the node text itself is converted, so
                            // a value like "37.5" becomes 37.5.
                            sensor.CPULoadPercent = CommonUtils.ObjectToDouble(cpuLoadPercentXmlNode.InnerXml);
                        }
                    }
                }

                return new Hashtable() { { "", sensor } };
            }
            catch
            {
                return null;
            }
        }

        public override System.Collections.Hashtable GetSensorChannels()
        {
            Hashtable hashtable = new Hashtable();
            // The key is the sensor property name and the value is its display label.
            hashtable.Add("CPULoadPercent", "CPU Utilization");
            return hashtable;
        }

    }
}
