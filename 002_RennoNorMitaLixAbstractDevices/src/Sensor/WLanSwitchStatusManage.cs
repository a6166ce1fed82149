/*
 * Reads the wireless switch mode from WLanSwitchStatusProfile/wsMode and, when its Cause is
 * success, maps the raw value per OID through StatusMappingManage.GetWLanSwitchStatus and
 * CommonUtils.GetStatus.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class WLanSwitchStatusManage
    {
        /// <summary>
        /// 交换模式设备状态，
        /// </summary>
        /// <param name="strResultXml"></param>
        /// <param name="strOID"></param>
        /// <returns></returns>
        public static bool? Analyze(string strResultXml, string strOID)
        {
            try
            {
                XmlDocument xmlResult = Common.Tools.XmlUtils.StringToXmlDocument(strResultXml);
                XElement wsModeCause = XmlUtils.GetXElementByPath(strResultXml, "./Profile/WLanSwitchStatusProfile/wsMode");
                if (wsModeCause.Attribute("Cause") != null &&
                    wsModeCause.Attribute("Cause").Value == CoreServerData.Constant.Cause_Success)
                {
                    return CommonUtils.GetStatus(StatusMappingManage.GetWLanSwitchStatus(strOID,xmlResult.SelectSingleNode("Device/Profile/WLanSwitchStatusProfile/wsMode").InnerXml));
                }
                // A missing or non-success Cause gives null, meaning unknown rather than false;
                // exceptions caught below give the same result.
                return null;
            }
            catch
            {
                return null;
            }
           
        }
    }
}
