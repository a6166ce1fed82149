/*
 * Reads the sensor type out of a result document and maps a sensor type to a handler object.
 * GetSensorType parses the name of the first child under Device/Profile as a SensorType member and
 * falls back to SensorType.Null. CreateSensorManage turns such a value into a new SensorManage
 * subclass instance, or null for types it does not cover. SetDeviceTypeAttributeToProfile
 * separately rewrites the Type attribute on the document's first child.
 */
using System;
using System.Xml;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    /// <summary>
    /// Stateless: every member is static and there are no fields, so calls share nothing.
    /// </summary>
    public class SensorFactory
    {
        public static SensorType GetSensorType(string strResultXml)
        {
            // Any failure returns Null instead of throwing: unparsable XML, a missing
            // Profile node, a Profile with no child, or a name that is not an enum member.
            try
            {
                string strProfileName = string.Empty;
                XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);
                // A null document maps to SensorType.Null before any node lookup.
                if (xmlDoc == null) return SensorType.Null;
                // The path is relative to the document node, so the root element must be Device.
                // The name comes from the first child of the first Profile. A leading text or
                // comment node there has a name like #text, which fails the parse. Example:
                // <Device><Profile><Sensor_Ping/></Profile></Device> yields Sensor_Ping.
                strProfileName = xmlDoc.SelectNodes("Device/Profile")[0].FirstChild.Name;

                // This Enum.Parse overload is case-sensitive, so the element name must match a
                // SensorType member exactly.
                return (SensorType)Enum.Parse(typeof(SensorType), strProfileName);
            }
            catch
            {
                return SensorType.Null;
            }
        }

        /// <summary>
        /// Overwrites an existing Type attribute on the document's first child with strDeviceType;
        /// the method never adds the attribute.
        /// </summary>
        public static string SetDeviceTypeAttributeToProfile(string strResultXml, string strDeviceType)
        {
            XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);
            // When the document is null or has no Type attribute, the caller gets the original
            // string back, not a re-serialized copy.
            if (xmlDoc == null || xmlDoc.FirstChild.Attributes["Type"] == null) return strResultXml;
            xmlDoc.FirstChild.Attributes["Type"].Value = strDeviceType;

            // Returns the whole document serialized again, not only the changed attribute.
            return xmlDoc.OuterXml;
        }

        /// <summary>
        /// Returns null for any sensor type without a case here, including Null, so callers
        /// must handle a null handler.
        /// </summary>
        public static SensorManage CreateSensorManage(SensorType sensorType)
        {
            // Starts as null, so the default branch, which assigns nothing, returns null.
            SensorManage sensorManage = null;
            // Fourteen enum values are handled: twelve map to their own class, and two share
            // CustomSensorManage. No instance is cached between calls.
            switch (sensorType)
            {
                case SensorType.Sensor_Ping:
                    {
                        sensorManage = new PingSensorManage();
                        break;
                    }
                case SensorType.Sensor_PortTraffic:
                    {
                        sensorManage = new PortTrafficSensorManage();
                        break;
                    }
                case SensorType.Sensor_CPULoadPercent:
                    {
                        sensorManage = new CPULoadPercentSensorManage();
                        break;
                    }
                case SensorType.Sensor_MemoryFreeReal:
                    {
                        sensorManage = new MemoryFreeRealSensorManage();
                        break;
                    }
                case SensorType.Sensor_WirelessAccessPointsInfo:
                    {
                        sensorManage = new WirelessAccessPointsInfoSensorManage();
                        break;
                    }
                case SensorType.Sensor_WirelessClientsInfo:
                    {
                        sensorManage = new WirelessClientsInfoSensorManage();
                        break;
                    }
                case SensorType.Sensor_WLANUtilizationBytes:
                    {
                        sensorManage = new WLANUtilizationBytesSensorManage();
                        break;
                    }
                case SensorType.Sensor_WLANUtilizationPackets:
                    {
                        sensorManage = new WLANUtilizationPacketsSensorManage();
                        break;
                    }
                case SensorType.Sensor_Trap:
                    {
                        sensorManage = new TrapSensorManage();
                        break;
                    }
                case SensorType.Sensor_Syslog:
                    {
                        sensorManage = new SyslogSensorManage();
                        break;
                    }
                case SensorType.Sensor_ErrorPackets:
                    {
                        sensorManage = new ErrorPacketSensorManage();
                        break;
                    }
                case SensorType.Sensor_WirelessErrorPackets:
                    {
                        sensorManage = new WirelessErrorPacketSensorManage();
                        break;
                    }
                // Sensor_SNMP and Sensor_HTTP share one handler class, but each call gets a new
                // instance.
                case SensorType.Sensor_SNMP:
                    {
                        sensorManage = new CustomSensorManage();
                        break;
                    }
                case SensorType.Sensor_HTTP:
                    {
                        sensorManage = new CustomSensorManage();
                        break;
                    }
                default:
                    break;
            }

            return sensorManage;
        }

    }
}
