/*
 * Turns a wireless controller's access-point counts into one WirelessAccessPointsInfoSensor,
 * returned under the empty-string key, and names the four chart channels. An effective
 * Sensor_WirelessAccessPointsInfo element yields the total, managed, standalone and rogue counts.
 * Otherwise all four counts are zero and the sensor is marked ineffective. Any exception returns
 * null.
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
    /// Wireless Access Points Info Sensor-Manage
    /// </summary>
    public class WirelessAccessPointsInfoSensorManage : SensorManage
    {
        /// <summary>
        /// Analyze
        /// </summary>        
        /// <param name="strResultXml">strResultXml</param>
        public override Hashtable Analyze(string strResultXml)
        {
            try
            {
                var result = new Hashtable();
                XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);
                var sensor = new WirelessAccessPointsInfoSensor();

                // DateTime.MinValue is the no-time marker, so ExecTime is set only when a time was
                // found.
                DateTime tmpExecTime = GetSensorExecTime(xmlDoc);
                if (tmpExecTime != DateTime.MinValue)
                {
                    sensor.ExecTime = tmpExecTime;
                }

                XElement xElement = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_WirelessAccessPointsInfo");
                // Unlike the ping sensor, effectiveness here comes from XmlUtils.IsEffective
                // rather than an ExecResult comparison, and a missing element counts as
                // ineffective.
                if (xElement != null && XmlUtils.IsEffective(xElement))
                {
                    sensor.IsEffective = true;
                    // All four count elements must exist once the section is effective; a missing
                    // one makes InnerXml throw and the result null.
                    sensor.TotalAccessPointsCount = CommonUtils.ObjectToInt32(xmlDoc.SelectSingleNode("Device/Profile/Sensor_WirelessAccessPointsInfo/TotalAPs").InnerXml);
                    sensor.ManagedAccessPointsCount = CommonUtils.ObjectToInt32(xmlDoc.SelectSingleNode("Device/Profile/Sensor_WirelessAccessPointsInfo/TotalManagedAPs").InnerXml);
                    sensor.StandaloneAccessPointsCount = CommonUtils.ObjectToInt32(xmlDoc.SelectSingleNode("Device/Profile/Sensor_WirelessAccessPointsInfo/TotalStandaloneAPs").InnerXml);
                    sensor.RogueAccessPointsCount = CommonUtils.ObjectToInt32(xmlDoc.SelectSingleNode("Device/Profile/Sensor_WirelessAccessPointsInfo/TotalRogueAPs").InnerXml);
                }
                else
                {
                    // Counts are zeroed so every channel carries a value even when the sample is
                    // ineffective.
                    sensor.TotalAccessPointsCount = 0;
                    sensor.ManagedAccessPointsCount = 0;
                    sensor.StandaloneAccessPointsCount = 0;
                    sensor.RogueAccessPointsCount = 0;
                    sensor.IsEffective = false;
                }

                result.Add("", sensor);
                return result;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Keys match the sensor properties filled in Analyze; values are display labels.
        /// </summary>
        public override Hashtable GetSensorChannels()
        {
            return new Hashtable
                           {
                               {"TotalAccessPointsCount", "Total AP"},
                               {"ManagedAccessPointsCount", "Managed AP"},
                               {"StandaloneAccessPointsCount", "Standalone AP"},
                               {"RogueAccessPointsCount", "Rogue AP"}
                           };
        }
    }
}
