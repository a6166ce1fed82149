/*
 * Parses a device's SIM traffic reply into a SIMTrafficSensor holding the use status and the total
 * downlink and uplink figures, and lists the two traffic channels. SIMTrafficSensorAnalyze does
 * the parsing and returns a one-item list, or an empty list on any exception. Analyze wraps that
 * single item in a Hashtable for the shared sensor interface and turns the empty case into null.
 */
using System;
using System.Collections.Generic;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.Common;
using System.Xml;
using RennoNor.MitaLix.CoreServerData;
using System.Xml.Linq;
using System.Collections;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class SIMTrafficSensorManage : SensorManage
    {
        #region 解析SIMTrafficSensor

        /// <summary>
        /// 解析SIMTrafficSensor
        /// </summary>
        /// <param name="strResultXml"></param>
        /// <returns></returns>
        public override List<SIMTrafficSensor> SIMTrafficSensorAnalyze(string strResultXml)
        {
            try
            {
                SIMTrafficSensor info = new SIMTrafficSensor();

                XmlDocument doc = XmlUtils.StringToXmlDocument(strResultXml);

                DateTime time = GetSensorExecTime(doc);

                if (time != DateTime.MinValue)
                {
                    info.ExecTime = time;
                }

                //解析数据
                XElement getElement = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_SIMTraffic");

                // IsEffective starts false and becomes true as soon as any of the three values is
                // non-empty. For example, an empty status, DL "12.5" and an empty UL give
                // IsEffective true, DL 12.5 and UL 0.
                info.IsEffective = false;
                // On a reported failure only DL and UL are zeroed; StatSIMUseStatus keeps the
                // object's default.
                if (getElement != null && getElement.Attribute("ExecResult") != null && getElement.Attribute("ExecResult").Value != Constant.Cause_Success)
                {
                    info.StatSIMTotalDL = 0;
                    info.StatSIMTotalUL = 0;
                }
                else
                {
                    // Each of the three nodes must exist, because a null from SelectSingleNode
                    // throws on InnerXml and ends in the catch block.
                    XmlNode statSIMUseStatus = doc.SelectSingleNode("Device/Profile/Sensor_SIMTraffic/StatSIMUseStatus");
                    if (string.IsNullOrEmpty(statSIMUseStatus.InnerXml))
                    {
                        info.StatSIMUseStatus = 0;
                    }
                    else
                    {
                        info.IsEffective = true;
                        info.StatSIMUseStatus = CommonUtils.ObjectToInt32(statSIMUseStatus.InnerXml);
                    }

                    XmlNode statSIMTotalDL = doc.SelectSingleNode("Device/Profile/Sensor_SIMTraffic/StatSIMTotalDL");
                    if (string.IsNullOrEmpty(statSIMTotalDL.InnerXml))
                    {
                        info.StatSIMTotalDL = 0;
                    }
                    else
                    {
                        info.IsEffective = true;
                        info.StatSIMTotalDL = CommonUtils.ObjectToDouble(statSIMTotalDL.InnerXml);
                    }

                    XmlNode statSIMTotalUL = doc.SelectSingleNode("Device/Profile/Sensor_SIMTraffic/StatSIMTotalUL");
                    if (string.IsNullOrEmpty(statSIMTotalUL.InnerXml))
                    {
                        info.StatSIMTotalUL = 0;
                    }
                    else
                    {
                        info.IsEffective = true;
                        info.StatSIMTotalUL = CommonUtils.ObjectToDouble(statSIMTotalUL.InnerXml);
                    }
                }

                return new List<SIMTrafficSensor>() { info };
            }
            catch (Exception ex)
            {
                Diagnose.Singleton.WriteException(ex, DiagnoseGrade.ERROR);
                // Returns an empty list rather than null, so callers can check Count; Analyze
                // relies on this.
                return new List<SIMTrafficSensor>();
            }

        }

        public override Hashtable Analyze(string strResultXml)
        {
            List<SIMTrafficSensor> list = SIMTrafficSensorAnalyze(strResultXml);
            // Count is 1 on success and 0 after an exception, so this is the point where a parse
            // failure becomes null.
            if (list.Count == 1)
            {
                return new Hashtable()
                {
                    { "", list[0] }
                };
            }
            return null;
        }

        /// <summary>
        /// 获取传感器通道stroid和通道名称
        /// </summary>
        /// <returns>返回stroid作为键</returns>
        public override Hashtable GetSensorChannels()
        {
            // StatSIMUseStatus is parsed above but is not offered as a channel here.
            return new Hashtable() 
            { 
                {"StatSIMTotalDL", "SIM Total DL"},
                {"StatSIMTotalUL", "SIM Total UL"}
            };
        }
        #endregion
    }
}
