/*
 * Turns a ping probe's XML result into a PingSensor and names its one chart channel. Analyze
 * returns the sensor in a Hashtable under the empty-string key. It records the execution time when
 * GetSensorExecTime finds one, then either marks the result ineffective or reads the response
 * time. A parsing exception returns null instead of a table.
 */
using System;
using System.Xml;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common.Tools;
using System.Collections;
using System.Xml.Linq;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    /// <summary>
    /// Ping Sensor-Manage
    /// </summary>
    public class PingSensorManage : SensorManage
    {
        /// <summary>
        /// Analyze
        /// </summary>        
        /// <param name="strResultXml">strResultXml</param>
        public override Hashtable Analyze(string strResultXml)
        {

            try
            {
                XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);
                var sensor = new PingSensor();
                
                // DateTime.MinValue means no time was found, so ExecTime keeps its default.
                DateTime tmpExecTime = GetSensorExecTime(xmlDoc);
                if (tmpExecTime != DateTime.MinValue)
                {
                    sensor.ExecTime = tmpExecTime;
                }

                XElement xElement = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_Ping");
                // Only an explicit ExecResult other than success marks the sample as failed; a
                // missing element or attribute falls through to reading the value.
                if (xElement != null && xElement.Attribute("ExecResult") != null && xElement.Attribute("ExecResult").Value != Constant.Cause_Success)
                {
                    sensor.ResponseTime = 0;
                    sensor.IsEffective = false;
                }
                else
                {
                    sensor.IsEffective = true;

                    sensor.ResponseTime = CommonUtils.ObjectToInt32(xmlDoc.SelectSingleNode(string.Format("Device/Profile/{0}/{1}", Constant.Sensor_Ping, Constant.Sensor_Parameter_Ping)).InnerXml);

                    // Any negative reading collapses to -1, so -5 and -1 both store -1, while 0
                    // stays 0.
                    if (sensor.ResponseTime < 0)
                    {
                        sensor.ResponseTime = -1;
                    }
                }

                // The single sensor is keyed by the empty string.
                return new Hashtable
                {
                    { "", sensor }
                };
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Keys are the sensor property names set in Analyze; values are their display labels.
        /// </summary>
        public override Hashtable GetSensorChannels()
        {
            return new Hashtable
                           {
                               {"ResponseTime", "Response Time"}
                           };
        }
    }
}
