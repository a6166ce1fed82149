using System;
using System.Xml;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class SensorFactory
    {
        /// <summary>
        /// Reads the sensor type from the first child element under Device/Profile, whose element
        /// name must match a SensorType member exactly (case-sensitive).
        /// </summary>
        public static SensorType GetSensorType(string strResultXml)
        {
            // Any failure returns NotProvided instead of throwing: unparsable XML, a missing
            // Profile node, a Profile with no child, or a name that is not an enum member.
            try
            {
                string strProfileName = string.Empty;
                XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);
                if (xmlDoc == null) return SensorType.NotProvided;
                strProfileName = xmlDoc.SelectNodes("Device/Profile")[0].FirstChild.Name;

                // Enum.Parse also accepts numeric text, so an element name that parses as a number
                // would map to whichever member has that value.
                return (SensorType)Enum.Parse(typeof(SensorType), strProfileName);
            }
            catch
            {
                return SensorType.NotProvided;
            }
        }

        /// <summary>
        /// Overwrites the Type attribute on the document's first child node and returns the
        /// reserialized XML.
        /// </summary>
        public static string SetDeviceTypeAttributeToProfile(string strResultXml, string strDeviceType)
        {
            XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);
            // If the XML cannot be parsed or the first child has no Type attribute, the input
            // string is returned unchanged, and no attribute is added.
            if (xmlDoc == null || xmlDoc.FirstChild.Attributes["Type"] == null) return strResultXml;
            xmlDoc.FirstChild.Attributes["Type"].Value = strDeviceType;

            return xmlDoc.OuterXml;
        }

        /// <summary>
        /// Returns null for any sensor type without a case here, including NotProvided, so callers
        /// must handle a null handler.
        /// </summary>
        public static SensorManage CreateSensorManage(SensorType sensorType)
        {
            SensorManage sensorManage = null;
            switch (sensorType)
            {
                case SensorType.Ping:
                    {
                        sensorManage = new PingSensorManage();
                        break;
                    }
                case SensorType.PortTraffic:
                    {
                        sensorManage = new PortTrafficSensorManage();
                        break;
                    }
                case SensorType.CPULoad:
                    {
                        sensorManage = new CPULoadPercentSensorManage();
                        break;
                    }
                case SensorType.MemoryUsage:
                    {
                        sensorManage = new MemoryFreeRealSensorManage();
                        break;
                    }
                case SensorType.WirelessAccessPointsInfo:
                    {
                        sensorManage = new WirelessAccessPointsInfoSensorManage();
                        break;
                    }
                case SensorType.WirelessClientsInfo:
                    {
                        sensorManage = new WirelessClientsInfoSensorManage();
                        break;
                    }
                case SensorType.WirelessPortBytes:
                    {
                        sensorManage = new WLANUtilizationBytesSensorManage();
                        break;
                    }
                case SensorType.WirelessPortPackets:
                    {
                        sensorManage = new WLANUtilizationPacketsSensorManage();
                        break;
                    }
                case SensorType.Trap:
                    {
                        sensorManage = new TrapSensorManage();
                        break;
                    }
                case SensorType.Syslog:
                    {
                        sensorManage = new SyslogSensorManage();
                        break;
                    }
                case SensorType.PortErrors:
                    {
                        sensorManage = new ErrorPacketSensorManage();
                        break;
                    }
                case SensorType.WirelessPortErrors:
                    {
                        sensorManage = new WirelessErrorPacketSensorManage();
                        break;
                    }
                // CustomOID and CustomIndexedOID share one handler class, but each call gets a new
                // instance.
                case SensorType.CustomOID:
                    {
                        sensorManage = new CustomSensorManage();
                        break;
                    }
                case SensorType.CustomIndexedOID:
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
