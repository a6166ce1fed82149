/*
 * Fills an SNMP discovery entity from a device result XML string, with one section per system
 * field read from the Sensor_SNMP profile. Each section checks that the element exists; when the
 * element carries a Cause attribute other than the success constant, the section stores null
 * instead of the value. A missing element leaves the property at its default. Interface MAC
 * addresses are gathered into one deduplicated comma list, and GetServices turns the sysServices
 * number into layer names through GetMappingValue. Any exception returns null for the whole
 * entity.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class SNMPInfoManage
    {
        /// <summary>
        /// Discovery解析
        /// </summary>
        /// <param name="strResultXml"></param>
        /// <returns></returns>
        public static SNMPEntity SNMPInfoAnalyze(string strResultXml)
        {
            try
            {
                // The XmlDocument supplies the values, while XmlUtils path lookups on the same
                // string supply the elements and their Cause attributes.
                XmlDocument xdoc = XmlUtils.StringToXmlDocument(strResultXml);

                SNMPEntity model = new SNMPEntity();
                // Collects the interface MAC list; each accepted address is appended with a
                // leading comma, and that first comma is removed once at the end.
                StringBuilder strBuilder = new StringBuilder();

                #region Descr

                // XmlUtils paths start with "./Profile" while the XPath reads below start with
                // "Device/Profile", so both must be changed together if the layout changes.
                XElement xElement = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_SNMP/sysDescr");

                if (xElement != null)
                {
                 
                 // Descr, Contact, Name and Location use InnerText, so escaped characters are
                 // decoded, whereas the identifier and address fields take InnerXml as it stands.
                 model.Descr = (xElement.Attribute("Cause") != null && xElement.Attribute("Cause").Value != Constant.Cause_Success) ? null : xdoc.SelectSingleNode("Device/Profile/Sensor_SNMP/sysDescr").InnerText;
                }

                #endregion

                #region OID

                XElement xElement1 = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_SNMP/sysObjectID");

                if (xElement1 != null)
                {
                 
                    model.ObjectID = (xElement1.Attribute("Cause") != null && xElement1.Attribute("Cause").Value != Constant.Cause_Success) ? null : xdoc.SelectSingleNode("Device/Profile/Sensor_SNMP/sysObjectID").InnerXml;
                }

                #endregion

                #region UpTime

                XElement xElement2 = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_SNMP/sysUpTime");

                if (xElement2 != null)
                {
                 
                 // The raw uptime is reformatted by CommonUtils.ConvertDeviceTimeFormat before it
                 // is stored; a failed Cause skips the conversion.
                 model.UpTime = (xElement2.Attribute("Cause") != null && xElement2.Attribute("Cause").Value != Constant.Cause_Success) ? null : CommonUtils.ConvertDeviceTimeFormat(xdoc.SelectSingleNode("Device/Profile/Sensor_SNMP/sysUpTime").InnerXml);
                }
                #endregion

                #region Contact

                XElement xElement3 = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_SNMP/sysContact");

                if (xElement3 != null)
                {
                
                   model.Contact = (xElement3.Attribute("Cause") != null && xElement3.Attribute("Cause").Value != Constant.Cause_Success) ? null : xdoc.SelectSingleNode("Device/Profile/Sensor_SNMP/sysContact").InnerText;
                }

                #endregion

                #region Name

                XElement xElement4 = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_SNMP/sysName");

                if (xElement4 != null)
                {
                 
                  model.Name = (xElement4.Attribute("Cause") != null && xElement4.Attribute("Cause").Value != Constant.Cause_Success) ? null : xdoc.SelectSingleNode("Device/Profile/Sensor_SNMP/sysName").InnerText;
                }

                #endregion

                #region Location

                XElement xElement5 = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_SNMP/sysLocation");

                if (xElement5 != null)
                {
              
                  model.Location = (xElement5.Attribute("Cause") != null && xElement5.Attribute("Cause").Value != Constant.Cause_Success) ? null : xdoc.SelectSingleNode("Device/Profile/Sensor_SNMP/sysLocation").InnerText;
                }

                #endregion

                #region BaseBridgeAddress

                XElement xElement6 = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_SNMP/dot1dBaseBridgeAddress");

                if (xElement6 != null)
                {
                 
                    // The bridge address is upper-cased like IfTabMacAddress, while
                    // lldpLocChassisId below keeps its original case.
                    model.BaseBridgeAddress = (xElement6.Attribute("Cause") != null && xElement6.Attribute("Cause").Value != Constant.Cause_Success) ? null : xdoc.SelectSingleNode("Device/Profile/Sensor_SNMP/dot1dBaseBridgeAddress").InnerXml.ToUpper();
                }

                #endregion

                #region LocalMacAddr
                XElement xElement7 = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_SNMP/lldpLocChassisId");

                if (xElement7 != null)
                {

                    model.lldpLocChassisId = (xElement7.Attribute("Cause") != null && xElement7.Attribute("Cause").Value != Constant.Cause_Success) ? null : xdoc.SelectSingleNode("Device/Profile/Sensor_SNMP/lldpLocChassisId").InnerXml;
                }
                #endregion
                #region IfTabMacAddress

                XElement xElement8 = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_SNMP/IfTabMacAddress");

                if (xElement8 != null)
                {
                    if (xElement8.Attribute("Cause") != null && xElement8.Attribute("Cause").Value != Constant.Cause_Success)
                    {
                        model.IfTabMacAddress = null;
                    }
                    else
                    {
                        // Items without ifPhysAddress, the all-zero address and addresses already
                        // present are skipped. The duplicate test is a case-sensitive substring
                        // check on the text built so far, so "aa:bb:cc:dd:ee:ff" and
                        // "AA:BB:CC:DD:EE:FF" are both kept before upper-casing.
                        foreach (XElement xElementItem in xElement8.Elements("Item"))
                        {
                            if (xElementItem.Attribute("ifPhysAddress") != null && !strBuilder.ToString().Contains(xElementItem.Attribute("ifPhysAddress").Value) &&
                                xElementItem.Attribute("ifPhysAddress").Value != "00:00:00:00:00:00")
                            {
                                strBuilder.Append(",");
                                strBuilder.Append(xElementItem.Attribute("ifPhysAddress").Value);
                            }
                        }

                        // For items "aa:..:01", the same address again and "bb:..:02", the builder
                        // holds ",aa:..:01,bb:..:02" and the stored value is "AA:..:01,BB:..:02".
                        // With no accepted item, the property keeps its default.
                        if (!string.IsNullOrEmpty(strBuilder.ToString()))
                        {
                            model.IfTabMacAddress = strBuilder.ToString().Remove(0, 1).ToUpper();
                        }
                    }
                }

                #endregion

                #region Services

                XElement xElement9 = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_SNMP/sysServices");

                if (xElement9 != null)
                {

                    // A failed Cause passes null on to GetServices instead of skipping the call,
                    // so Services is assigned whenever the element exists.
                    string strTemp = (xElement9.Attribute("Cause") != null && xElement9.Attribute("Cause").Value != Constant.Cause_Success) ? null : xdoc.SelectSingleNode("Device/Profile/Sensor_SNMP/sysServices").InnerXml;
                    model.Services = GetServices(strTemp);
                }

                #endregion

                return model;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Maps a sysServices number to layer names. Only one of 1, 2, 4, 8 and 64, or an exact
        /// sum of two different ones, is recognised. Any other value, including zero or text that does not parse,
        /// gives an empty string.
        /// </summary>
        private static string GetServices(string strServices)
        {
            string strResult = string.Empty;

            // The checks compare this integer with powers of two computed as doubles; these small
            // powers are exact, so the equality tests match exactly.
            int iValue = CommonUtils.ObjectToInt32(strServices);

            // The first tests each match a single bit; for example 2^2 = 4 gives "internet".
            if (Math.Pow(2, 0) == iValue)
            {
                strResult = GetMappingValue(1);
                return strResult;
            }

            if (Math.Pow(2, 1) == iValue)
            {
                strResult = GetMappingValue(2);
                return strResult;
            }

            if (Math.Pow(2, 2) == iValue)
            {
                strResult = GetMappingValue(3);
                return strResult;
            }

            if (Math.Pow(2, 3) == iValue)
            {
                strResult = GetMappingValue(4);
                return strResult;
            }

            // Bit 6 (value 64) is looked up with code 7, which GetMappingValue handles through its
            // default branch.
            if (Math.Pow(2, 6) == iValue)
            {
                strResult = GetMappingValue(7);
                return strResult;
            }

            // Pairs are tried after single bits, and each pair lists the lower layer first; for
            // example 6 = 2 + 4 gives "datalink/subnetwork,internet" and 72 = 8 + 64 gives
            // "end-to-end,applications".
            if (Math.Pow(2, 0) + Math.Pow(2, 1) == iValue)
            {
                strResult = string.Format("{0},{1}", GetMappingValue(1), GetMappingValue(2));
                return strResult;
            }

            if (Math.Pow(2, 0) + Math.Pow(2, 2) == iValue)
            {
                strResult = string.Format("{0},{1}", GetMappingValue(1), GetMappingValue(3));
                return strResult;
            }

            if (Math.Pow(2, 0) + Math.Pow(2, 3) == iValue)
            {
                strResult = string.Format("{0},{1}",GetMappingValue(1) , GetMappingValue(4));
                return strResult;
            }

            if (Math.Pow(2, 0) + Math.Pow(2, 6) == iValue)
            {
                strResult = string.Format("{0},{1}", GetMappingValue(1), GetMappingValue(7));
                return strResult;
            }

            if (Math.Pow(2, 1) + Math.Pow(2, 2) == iValue)
            {
                strResult = string.Format("{0},{1}", GetMappingValue(2), GetMappingValue(3));
                return strResult;
            }

            if (Math.Pow(2, 1) + Math.Pow(2, 3) == iValue)
            {
                strResult = string.Format("{0},{1}", GetMappingValue(2), GetMappingValue(4));
                return strResult;
            }

            if (Math.Pow(2, 1) + Math.Pow(2, 6) == iValue)
            {
                strResult = string.Format("{0},{1}",GetMappingValue(2), GetMappingValue(7));
                return strResult;
            }

            if (Math.Pow(2, 2) + Math.Pow(2, 3) == iValue)
            {
                strResult = string.Format("{0},{1}", GetMappingValue(3), GetMappingValue(4));
                return strResult;
            }

            if (Math.Pow(2, 2) + Math.Pow(2, 6) == iValue)
            {
                strResult = string.Format("{0},{1}", GetMappingValue(3), GetMappingValue(7));
                return strResult;
            }

            if (Math.Pow(2, 3) + Math.Pow(2, 6) == iValue)
            {
                strResult = string.Format("{0},{1}",GetMappingValue(4), GetMappingValue(7));
                return strResult;
            }


            // Values with three or more bits set, such as 7 or 78, and values using bit 4 or 5 (16
            // or 32) reach this point.
            return strResult;
        }


        /// <summary>
        /// Translates a code equal to the bit position plus one into a layer name. Codes 1 to 4
        /// have their own names, and every other code, including the 7 used for bit 6, returns
        /// "applications".
        /// </summary>
        private static string GetMappingValue(int iMappingCode)
        {
            switch (iMappingCode)
            {
                case 1:
                    return "physical";
                case 2:
                    return "datalink/subnetwork";
                case 3:
                    return "internet";
                case 4:
                    return "end-to-end";
                default :
                    return "applications";
            }
        }
    }
}
