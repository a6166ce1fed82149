/*
 * Builds the single result for a custom sensor from a device result XML string, combining the XML
 * values with event settings and the event profile looked up by the sensor's Id. The Id must be
 * read first, because both the number-type decision and the profile whose SensorType names the XML
 * element depend on it. The model is returned in a Hashtable holding one entry, and any exception
 * yields null.
 */
using System;
using System.Collections;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    class CustomSensorManage:SensorManage
    {
        public override Hashtable Analyze(string strResultXml)
        {
            try
            {
                XmlDocument xmldoc = XmlUtils.StringToXmlDocument(strResultXml);
                Hashtable htResult = new Hashtable();
                CustomSensor model = new CustomSensor();

                //采集时间
                DateTime execTime = GetSensorExecTime(xmldoc);
                // DateTime.MinValue is treated as "no time found", so ExecTime then keeps its
                // default.
                if (execTime != DateTime.MinValue)
                {
                    model.ExecTime = execTime;
                }

                #region 5.0
                XmlNode node = xmldoc.SelectSingleNode(string.Format("/Device/Sensor[@Type='Custom' and @Id]"));
                if (node != null)
                {
                    model.SensorId = node.Attributes["Id"].InnerText;

                    //是否数字型自定义属性目前的做法只是根据属性关联的事件的来判断，后期由于自定义属性分开，这里可以做修改
                    var eventSettingIds = ProfileEventSettingRelationAccess.GetEventSettingIdsByProfileId(model.SensorId);
                    // Only the first related event setting decides whether the value is numeric;
                    // with no related settings, IsNumber stays at its default.
                    if (eventSettingIds != null && eventSettingIds.Any())
                    {
                        var eventSetting = EventSettingAccess.GetEventSettingById(eventSettingIds[0]);
                        model.IsNumber = eventSetting.ValueType == EventValueType.Number;
                    }
                }
                #endregion

                EventProfile eventProfile = EventProfileAccess.GetProfileById(model.SensorId);
                XElement xEleSensor = XmlUtils.GetXElementByPath(strResultXml, "./Profile/" + eventProfile.SensorType.ToString());
                // An ExecResult that is present and differs from the success constant marks the
                // reading ineffective and leaves Value unset; a missing ExecResult counts as
                // success.
                if (xEleSensor != null && xEleSensor.Attribute("ExecResult") != null && xEleSensor.Attribute("ExecResult").Value != Constant.Cause_Success)
                {
                    model.IsEffective = false;
                }
                else
                {
                    #region 5.0
                    model.IsEffective = true;
                    model.Value = xmldoc.SelectSingleNode(string.Format("Device/Profile/{0}/{1}", eventProfile.SensorType.ToString(), "value")).InnerXml;
                    if (model.IsNumber)
                    {
                        long result = -1;

                        // A numeric sensor must hold a whole number: "42" becomes the long 42,
                        // while "3.5" or "n/a" fails the parse, marks the reading ineffective and
                        // leaves Value as the original string.
                        if (long.TryParse( model.Value.ToString(),out result))
                        {
                            model.Value = result;
                        }
                        else
                        {
                            model.IsEffective =false;
                        }
                    }

                    #endregion
                }

                htResult.Add("", model);

                return htResult;
            }
            catch
            {
                return null;
            }
        }

    }
}
