/*
 * Reads one device's spanning-tree result XML and turns its raw status code into display text
 * through StatusMappingManage.GetSTPStatus, keyed by the given object ID. The first such call runs
 * StatusMappingManage's static constructor, which loads the template.
 */
using System;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common.Tools;
using System.Xml;
using System.Xml.Linq;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    /// <summary>
    /// 生成树状态服务类
    /// </summary>
    public class SpanningTreeStatusManage
    {
        /// <summary>
        /// 生成树状态分析
        /// </summary>
        public static SpanningTreeStatusEntity Analyze(string strResultXml, string strOID)
        {
            try
            {
                XmlDocument xmldoc = XmlUtils.StringToXmlDocument(strResultXml);
                SpanningTreeStatusEntity spanningStatus = new SpanningTreeStatusEntity();
                XElement element = XmlUtils.GetXElementByPath(strResultXml, "./Profile/SpanningProfile/spanning");
                // When Cause is absent or not the success value, the entity is returned with
                // SpanningTreeStatus left unset.
                if (element.Attribute("Cause") != null && element.Attribute("Cause").Value == Constant.Cause_Success)
                {
                    spanningStatus.SpanningTreeStatus = CommonUtils.GetStatus(StatusMappingManage.GetSTPStatus(strOID, xmldoc.SelectSingleNode("Device/Profile/SpanningProfile/spanning").InnerXml));
                }
                return spanningStatus;
            }
            catch
            {
                // Any parse or path failure gives null, so callers must tell null apart from an
                // entity with no status.
                return null;
            }
        }
    }
}
