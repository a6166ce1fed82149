/*
 * Turns one syslog reading into a SyslogSensor holding the execution time, the severity parsed
 * from the Severity element and the Message text, returned as the single entry of a Hashtable.
 */
using System;
using System.Collections;
using System.Xml;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class SyslogSensorManage : SensorManage
    {
        public override Hashtable Analyze(string strResultXml)
        {
            try
            {
                XmlDocument xmlResult = XmlUtils.StringToXmlDocument(strResultXml);
                SyslogSensor sensor = new SyslogSensor();
                DateTime datetime = GetSensorExecTime(xmlResult);
                if (datetime != DateTime.MinValue)
                {
                    sensor.ExecTime = datetime;
                }
                string strValue = xmlResult.SelectSingleNode("Device/Profile/Sensor_Syslog/Severity").InnerXml;
                if (!string.IsNullOrEmpty(strValue))
                {
                    // Enum.Parse accepts a member name or a numeric string; an unknown value
                    // throws and the method returns null.
                    sensor.SyslogSeverity = (SyslogSeverityType)Enum.Parse(typeof(SyslogSeverityType), strValue);
                }
                sensor.Log = xmlResult.SelectSingleNode("Device/Profile/Sensor_Syslog/Message").InnerXml;
                return new Hashtable { { "", sensor } };
            }
            catch
            {
                // Any failure, including a missing Message node, returns null rather than a
                // partial sensor.
                return null;
            }
        }
    }
}
