/*
 * Derives two trap facts from a device's XML reply: whether trap sending is switched on
 * (TrapStatus) and whether a trap manager is configured (Managed). The managed attribute on
 * TrapProfile gates the second check. When that attribute is true, Managed comes from
 * trapManagerStatus, or else from the trapManagerEntry table, and is true when neither element
 * exists. Any exception returns null.
 */
using System;
using System.Xml;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common.Tools;
using System.Collections.Generic;
using System.Xml.Linq;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class TrapStatusManage
    {
        public static TrapStatusEntity Analyze(string strResultXml,string strOID)
        {
            try
            {
                XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);

                TrapStatusEntity trapStatusEntity = new TrapStatusEntity();
                bool IsTrapSupport = false;

                // Check support or not
                XElement xElement = XmlUtils.GetXElementByPath(strResultXml,"./Profile/TrapProfile");
                if (xElement != null && xElement.Attribute("managed") != null)
                {
                    // IsTrapSupport stays false when TrapProfile or its managed attribute is
                    // missing, which forces Managed to false below.
                    IsTrapSupport = CommonUtils.ObjectToBool(xElement.Attribute("managed").Value);
                }

                // Trap status
                XElement xElement1 = XmlUtils.GetXElementByPath(strResultXml, "./Profile/TrapProfile/trapCtrlState");
                // TrapStatus is set only for a success cause. A missing element or any other cause
                // leaves it null, so callers can tell unknown from off.
                if (xElement1 == null)
                {
                    trapStatusEntity.TrapStatus = null;
                }
                else if (xElement1.Attribute("Cause") != null && xElement1.Attribute("Cause").Value == Constant.Cause_Success)
                {
                    trapStatusEntity.TrapStatus = CommonUtils.GetStatus(StatusMappingManage.GetTrapStatus(strOID,xmlDoc.SelectSingleNode("Device/Profile/TrapProfile/trapCtrlState").InnerXml));
                }
                else
                {
                    trapStatusEntity.TrapStatus = null;
                }

                // Trap managed
                if (IsTrapSupport)
                {
                    XElement xElement2 = XmlUtils.GetXElementByPath(strResultXml, "./Profile/TrapProfile/trapManagerStatus");
                    XElement xElement3 = XmlUtils.GetXElementByPath(strResultXml, "./Profile/TrapProfile/trapManagerEntry");
                    // A supporting device that reports neither manager element is treated as
                    // managed.
                    if (xElement2 == null && xElement3 == null)
                    {
                        trapStatusEntity.Managed = true;
                    }
                    else if (xElement2 != null && xElement2.Attribute("Cause") != null && xElement2.Attribute("Cause").Value == Constant.Cause_Success)
                    {
                        trapStatusEntity.Managed = IsTrapSupport && CommonUtils.GetStatus(StatusMappingManage.GetTrapServerStatus(strOID,xmlDoc.SelectSingleNode("Device/Profile/TrapProfile/trapManagerStatus").InnerXml));
                    }
                    else if (xElement3 != null)
                    {
                        // Reached when the scalar element is missing or did not succeed. With no
                        // table either, Managed keeps its default.
                        IEnumerable<XElement> elements = xElement3.Elements("Item");

                        // Items are checked in order, and the loop stops at the first managed one;
                        // an Item without trapManagerStatus counts as managed. Example: statuses
                        // mapping to false, true, false stop at the second Item with Managed true.
                        // All false leaves false, and no Items leaves the default.
                        foreach (XElement element in elements)
                        {
                            if (element.Attribute("trapManagerStatus") != null)
                            {
                                trapStatusEntity.Managed = IsTrapSupport && CommonUtils.GetStatus(StatusMappingManage.GetTrapServerStatus(strOID,element.Attribute("trapManagerStatus").Value));
                            }
                            else
                            {
                                trapStatusEntity.Managed = true;
                            }
                            if(trapStatusEntity.Managed == true)
                            {
                                break;
                            }
                        }

                    }
                }
                else
                {
                    trapStatusEntity.Managed = false;
                } 

                return trapStatusEntity;
            }
            catch
            {
                return null;
            }
        }
    }
}
