/*
 * Turns a received SNMP trap, in the XML shape shown below, into a TrapSensor returned under the
 * empty-string key. Analyze copies the execution time, version, generic type and trap OID. It then
 * collects the variable bindings from VbList into a Hashtable keyed by OID. Any missing required
 * node or unparsable value ends in the catch and a null result.
 */
using System.Collections;
using System.Xml;
using System.Xml.Linq;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common.Tools;
using System;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    //<Device>
    //  <Profile>
    //      <Sensor_Trap execresult="0">
    //          <GenericType>2</GenericType>
    //          <SpecificType>100</SpecificType>
    //          <TrapOid>1.3.6.1.6.3.1.1.5.3</TrapOid>
    //          <Version>2</Version>
    //          <CommunityName>public</CommunityName>
    //          <VbList>
    //                  <Item Oid="1.3.6.1.2.1.1.5.0" Value="ESXI" />
    //                  <Item Oid="1.3.6.1.2.1.1.1.0" Value="Server Integrated Console Card" />
    //          </VbList>  
    //      </Sensor_Trap>
    //  </Profile>
    //</Device>

    /// <summary>
    /// Trap Sensor-Manage
    /// </summary>
    public class TrapSensorManage : SensorManage
    {
        /// <summary>
        /// Analyze
        /// </summary>
        /// <param name="strResultXml">strResultXml</param>
        public override Hashtable Analyze(string strResultXml)
        {
            try
            {
                XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);
                TrapSensor sensor = new TrapSensor();

                DateTime tmpExecTime = GetSensorExecTime(xmlDoc);
                if (tmpExecTime != DateTime.MinValue)
                {
                    sensor.ExecTime = tmpExecTime;
                }

                // Version, GenericType and TrapOid must all exist, since a missing node makes
                // InnerXml throw. An empty Version or GenericType is skipped and leaves the
                // default.
                string version = xmlDoc.SelectSingleNode("Device/Profile/Sensor_Trap/Version").InnerXml;
                if (!string.IsNullOrEmpty(version))
                {
                    // Enum.Parse accepts either a member name or numeric text; numeric text such
                    // as "2" becomes the SNMPVersion with value 2.
                    sensor.Version = (SNMPVersion)Enum.Parse(typeof(SNMPVersion), version);
                }
                string genericType = xmlDoc.SelectSingleNode("Device/Profile/Sensor_Trap/GenericType").InnerXml;
                if (!string.IsNullOrEmpty(genericType))
                {
                    sensor.GenericType = (TrapGenericType)Enum.Parse(typeof(TrapGenericType), genericType);
                }
                sensor.TrapOID = xmlDoc.SelectSingleNode("Device/Profile/Sensor_Trap/TrapOid").InnerXml;

                // VbList is required: when it is absent, the loop below throws and the whole trap
                // yields null.
                XElement eleVBList = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_Trap/VbList");

                sensor.BindingVariable = new Hashtable();
                foreach (XElement element in eleVBList.Elements("Item"))
                {
                    // Items lacking either attribute are skipped. A repeated Oid makes
                    // Hashtable.Add throw, which also yields null. Values are trimmed; keys are
                    // not.
                    if (element.Attribute("Oid") != null && element.Attribute("Value") != null)
                    {
                        sensor.BindingVariable.Add(element.Attribute("Oid").Value, element.Attribute("Value").Value.Trim());
                    }
                }

                return new Hashtable
                {
                    { "", sensor }
                };
            }
            catch
            {
                return null;
            }
        }
    }
}
