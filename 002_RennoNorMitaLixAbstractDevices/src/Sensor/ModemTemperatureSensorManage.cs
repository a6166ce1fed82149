/*
 * Turns a device's XML reply for the SIM module temperature sensor into a ModemTemperatureSensor
 * object and lists the one channel it exposes. Analyze loads the XML and copies the execution time
 * through GetSensorExecTime. It then checks the ExecResult status, reads the temperature value,
 * and returns a one-entry Hashtable. GetSensorChannels gives the channel key and its display name.
 */
using System;
using System.Collections;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.Common;
using System.Xml;
using RennoNor.MitaLix.CoreServerData;
using System.Xml.Linq;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class ModemTemperatureSensorManage : SensorManage
    {
        #region 解析ModemTemperatureSensor
        public override Hashtable Analyze(string strResultXml)
        {
            try
            {
                XmlDocument doc = XmlUtils.StringToXmlDocument(strResultXml);
                ModemTemperatureSensor info = new ModemTemperatureSensor();

                DateTime time = GetSensorExecTime(doc);

                // MinValue is taken to mean no time was found, so in that case ExecTime keeps the
                // object's default.
                if (time != DateTime.MinValue)
                {
                    info.ExecTime = time;
                }


                //解析数据
                XElement getElement = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_StatSIMModuleTemperature");

                // Only an ExecResult that is present and differs from Constant.Cause_Success
                // counts as failure; a missing element or attribute falls through to reading the
                // value.
                if (getElement != null && getElement.Attribute("ExecResult") != null && getElement.Attribute("ExecResult").Value != Constant.Cause_Success)
                {
                    info.ModemTemperature = 0;
                    info.IsEffective = false;
                }
                else
                {
                    XmlNode statSIMModuleTemperature = doc.SelectSingleNode("Device/Profile/Sensor_StatSIMModuleTemperature/StatSIMModuleTemperature");
                    // If the value node is absent, SelectSingleNode gives null and the InnerXml
                    // access throws, so the catch block returns null instead of a result.
                    if (string.IsNullOrEmpty(statSIMModuleTemperature.InnerXml))
                    {
                        info.ModemTemperature = 0;
                        info.IsEffective = false;
                    }
                    else
                    {
                        info.IsEffective = true;
                        info.ModemTemperature = CommonUtils.ObjectToDouble(statSIMModuleTemperature.InnerXml);
                    }
                }

                return new Hashtable()
                {
                    { "", info }
                };
            }
            catch (Exception ex)
            {
                Diagnose.Singleton.WriteException(ex, DiagnoseGrade.ERROR);
                return null;
            }
        }

        /// <summary>
        /// 获取传感器通道stroid和通道名称
        /// </summary>
        /// <returns>返回stroid作为键</returns>
        public override Hashtable GetSensorChannels()
        {
            return new Hashtable() 
            { 
                {"ModemTemperature", "Modem Temperature"}
            };
        }
        #endregion
    }
}
