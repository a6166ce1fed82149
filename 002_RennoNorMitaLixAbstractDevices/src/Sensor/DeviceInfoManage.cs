/*
 * Parses a device-info result XML into a DeviceInfoEntity holding firmware, hardware, MAC address,
 * serial number and total flash. Each value is checked through an XElement for its Cause attribute
 * and read through an XmlDocument path rooted at Device. A Cause other than success stores null
 * for that field. Any exception, including a missing firmware, hardware or MAC element, makes the
 * whole result null.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
   public class DeviceInfoManage
    {
        public static DeviceInfoEntity DeviceInfoAnalyze(string strResultXml, string strOid)
        {
            try
            {
                // The XmlDocument paths start at a Device root element, while the XElement paths
                // are relative and start at Profile.
                XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);
                DeviceInfoEntity device = new DeviceInfoEntity();
                //Firmware
                XElement firmwareElement = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_DeviceInfo/Firmware");
                // "Build" is removed wherever it appears before the text is trimmed, so "Build
                // 2.10" becomes "2.10".
                device.Firmware = firmwareElement.Attribute("Cause") != null && firmwareElement.Attribute("Cause").Value != Constant.Cause_Success
                    ? null : xmlDoc.SelectSingleNode("Device/Profile/Sensor_DeviceInfo/Firmware").InnerXml.Replace("Build","").Trim();
                XElement hardwareElement = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_DeviceInfo/Hardware");
                device.Hardware = hardwareElement.Attribute("Cause") != null && hardwareElement.Attribute("Cause").Value != Constant.Cause_Success
                    ? null : xmlDoc.SelectSingleNode("Device/Profile/Sensor_DeviceInfo/Hardware").InnerXml;
                XElement privateMacAddressElement = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_DeviceInfo/PrivateMacAddress");
                device.PrivateMacAddress = privateMacAddressElement.Attribute("Cause") != null && privateMacAddressElement.Attribute("Cause").Value != Constant.Cause_Success
                    ? null : xmlDoc.SelectSingleNode("Device/Profile/Sensor_DeviceInfo/PrivateMacAddress").InnerXml.ToUpper();

                //localserial Number
                XElement localSerialNumberElement = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_DeviceInfo/SerialNumber");
                // The serial number and total flash are optional: if the element is missing, the
                // field is left unset instead of failing the whole parse.
                if (localSerialNumberElement != null)
                {
                    device.SerialNumber = localSerialNumberElement.Attribute("Cause") != null && localSerialNumberElement.Attribute("Cause").Value != Constant.Cause_Success
                        ? null : xmlDoc.SelectSingleNode("Device/Profile/Sensor_DeviceInfo/SerialNumber").InnerXml;
                }

                //TotalFlash
                XElement totalflashElement = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_DeviceInfo/TotalFlash");
                if (totalflashElement != null)
                {
                    device.TotalFlash = totalflashElement.Attribute("Cause") != null && totalflashElement.Attribute("Cause").Value != Constant.Cause_Success
                        ? null : xmlDoc.SelectSingleNode("Device/Profile/Sensor_DeviceInfo/TotalFlash").InnerXml;
                    if (!string.IsNullOrEmpty(device.TotalFlash))
                    {
                        // The raw value is divided by 1024, and by 1024 again for the one OID
                        // tested below. For example, "3145728" gives 3072, or 3 for that OID.
                        double flash = CommonUtils.ObjectToDouble(device.TotalFlash) / 1024;
                        if (!string.IsNullOrEmpty(strOid) && strOid == "1.3.6.1.4.1.171.10.94.3")
                        {
                            flash = flash / 1024;
                        }

                        // Halves round away from zero, so 2.5 becomes "3" rather than the
                        // banker's-rounding result "2".
                        device.TotalFlash = Math.Round(flash, 0, MidpointRounding.AwayFromZero).ToString();
                    }
                }
                return device;
            }
            catch
            {
                // Any parse or lookup failure returns null rather than a partially filled entity.
                return null;
            }
        }
    }
}
