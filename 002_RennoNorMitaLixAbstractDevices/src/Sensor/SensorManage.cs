/*
 * Base class for the sensor parsers. Its virtual analysis methods return null, so a caller gets
 * null for any sensor kind a subclass does not override. It also gives subclasses shared helpers:
 * one reads the collection time from the result document, an obsolete one builds the
 * sensor-to-user-group map, and one derives sensor values from a configured expression. That
 * expression is either arithmetic over named fields or a regular-expression match on one field's
 * text.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class SensorManage
    {
        /// <summary>
        /// Buid Device Object
        /// </summary>
        /// <param name="strResultXml"></param>
        /// <returns></returns>
        public virtual Hashtable Analyze(string strResultXml)
        {
            return null;
        }

        public virtual List<CoreServerData.PortTrafficSensor> PortTrafficSensorAnalyze(string strResultXml)
        {
            return null;
        }

        public virtual List<CoreServerData.SIMTrafficSensor> SIMTrafficSensorAnalyze(string strResultXml)
        {
            return null;
        }

        public virtual CoreServerData.Sensor WirelessClientsInfoSensorAnalyze(List<CoreServerData.WirelessClientsInfoEntity> list)
        {
            return null;
        }

        /// <summary>
        /// get the description of the channel
        /// </summary>
        /// <returns></returns>
        public virtual Hashtable GetSensorChannels()
        {
            return null;
        }

        /// <summary>
        /// Reads Device/ExecTime from the document root; a null document gives DateTime.MinValue,
        /// while a document lacking that node throws, as SelectSingleNode returns null for no
        /// match.
        /// </summary>
        protected DateTime GetSensorExecTime(XmlDocument xmlResult)
        {
            DateTime dt = DateTime.MinValue;
            if (xmlResult != null)
            {
                //<ExecTime>2009-6-15 14:53:25</ExecTime>
                dt = Common.Tools.CommonUtils.ObjectToDateTime(xmlResult.SelectSingleNode("Device/ExecTime").InnerXml);
            }
            return dt;
        }

        /// <summary>
        /// 获取有风扇传感器组的设备传感器实例的modID 
        /// 使用前请都传 xmlResult ，采集时会将 使用P8.2之前驱动的 modID 写入xml中。
        /// </summary>
        /// <param name="xmlResult"></param>
        /// <returns></returns>
        [Obsolete("Obsolete after 2015-04-15 ")]
        protected Dictionary<string, string> GetSensorIdAndUsrGroup(XmlDocument xmlResult)
        {
            Dictionary<string, string> keyValues = new Dictionary<string, string>();
            if (xmlResult != null)
            {
                string strSelectNode = @"/Device/UserGroupList/Option";
                XmlNodeList optionList = (XmlNodeList)xmlResult.SelectNodes(strSelectNode);
                if (optionList != null)
                {
                    //<UserGroup SensorId="Buzzer">Device_Buzzer</UserGroup>
                    //<UserGroup SensorId="Fan">Device_Fan</UserGroup>
                    foreach (var item in optionList)
                    {
                        // Options missing either attribute are skipped, but Dictionary.Add throws
                        // on a repeated SensorId, so one duplicate fails the whole call.
                        if (((XmlNode)item).Attributes["UserGroup"] != null && ((XmlNode)item).Attributes["SensorId"] != null)
                        {
                            keyValues.Add(((XmlNode)item).Attributes["SensorId"].Value, ((XmlNode)item).Attributes["UserGroup"].Value);
                        }
                    }
                }
            }
            return keyValues;
        }

        /// <summary>
        /// 经过计算获取传感器的值
        /// </summary>
        /// <param name="expressionType"></param>
        /// <param name="strXml"></param>
        /// <param name="strExpression"></param>
        /// <param name="sensorType"></param>
        /// <param name="strFieldName"></param>
        /// <param name="iMatchIndex"></param>
        /// <returns></returns>
        protected static object GetValueByExpression(CoreServerData.ExpressionType expressionType, string strXml, string strExpression, CoreServerData.SensorType sensorType, string strFieldName, int iMatchIndex)
        {
            // Calculate needs the whole XML string while Match works on a parsed XmlDocument; any
            // other expression type yields null.
            switch (expressionType)
            {
                case CoreServerData.ExpressionType.Calculate://除法、乘法计算，计算的公式需要添加前后括号
                    return GetCalculateExpressionValue(strXml, strExpression, sensorType);
                case CoreServerData.ExpressionType.Match://正则表达式配置信息
                    XmlDocument xmlResult = Common.Tools.XmlUtils.StringToXmlDocument(strXml);
                    return GetMatchExpressionValue(xmlResult, strExpression, sensorType, strFieldName, iMatchIndex);
                default:
                    return null;
            }
        }

        private static object GetCalculateExpressionValue(string strResult, string strExpression, CoreServerData.SensorType sensorType)
        {
            XmlNode xNode = null;
            // Brackets become commas so field names separate from operators; e.g.
            // "[used]*100/[total]" splits into "", "used", "*100/", "total" and "".
            string[] expArray = strExpression.Replace('[', ',').Replace(']', ',').Split(',');
            foreach (var item in expArray)
            {
                // A token whose lookup throws is skipped, but a found element without a success
                // Cause makes the whole value null.
                try
                {
                    string path = string.Format("./Profile/{0}/{1}", sensorType.ToString(), item);
                    string deviceXmlPath = string.Format("Device/Profile/{0}/{1}", sensorType.ToString(), item);

                    XElement xe = XmlUtils.GetXElementByPath(strResult, path);
                    if (xe.Attribute("Cause") != null && (xe.Attribute("Cause").Value == CoreServerData.Constant.Cause_Success))
                    {
                        xNode = XmlUtils.StringToXmlDocument(strResult).SelectSingleNode(deviceXmlPath);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch
                {
                    continue;
                }
                // xNode keeps its last value between iterations, so after a skipped token the
                // previous field's replacement simply runs again and changes nothing.
                if (xNode != null)
                {
                    strExpression = strExpression.Replace(string.Format("[{0}]", xNode.Name), xNode.InnerXml);
                }
            }
            // The substituted text is wrapped in parentheses before evaluation, e.g. used 30 and
            // total 60 give "(30*100/60)".
            return RegularCalculator.Calculate(string.Format("({0})", strExpression));
        }

        private static object GetMatchExpressionValue(XmlDocument xmlResult, string strExpression, CoreServerData.SensorType sensorType, string strFieldName, int iMatchIndex)
        {
            //单值型数值
            string xmlDataFieldValue = xmlResult.SelectSingleNode(string.Format("Device/Profile/{0}/{1}", sensorType.ToString(), strFieldName)).InnerXml;
            //根据y正则表达式分析数据
            string strValue = Regex.Matches(xmlDataFieldValue, strExpression)[iMatchIndex].ToString().Trim();
            // A percent sign marks a numeric reading: "45%" is returned as the double 45, anything
            // else as the trimmed string, so callers get either type.
            if (strValue.Contains("%"))
            {
                return CommonUtils.ObjectToDouble(strValue.Replace("%", ""));
            }
            else
            {
                return strValue;
            }
        }
    }
}
