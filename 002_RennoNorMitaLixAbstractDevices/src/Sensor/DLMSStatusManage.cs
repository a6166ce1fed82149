/*
 * Turns an XML result describing a device's DLMS profile into a SwitchDLMS model holding the
 * current license, a stack-mode flag, a license count and a list of license entries with an active
 * flag. Raw values are translated through StatusMappingManage tables chosen by strOid. The code
 * reads agentFirmwareType first, then swUnitStackMode, which picks either the stack or the normal
 * license table. The dDlms* sections are read last, so when they are present they override the
 * current license, the stack flag and the list built earlier. Any exception is logged and turns
 * into a null result.
 */
namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Linq;

    using RennoNor.MitaLix.Common;
    using RennoNor.MitaLix.Common.Tools;
    using RennoNor.MitaLix.CoreServerData;

    /// <summary>
    /// Here all status string will converted to readable string.
    /// </summary>
    public class DLMSStatusManage
    {
        #region DLMS Activation And Inactive

        /// <summary>
        /// Returns a filled model, or null if anything throws. Each section is optional, and a
        /// missing element leaves its model fields at their defaults.
        /// </summary>
        public static SwitchDLMS DLMSAnalyze(string strResultXml, string strOid)
        {
            try
            {

                XmlDocument xmlDocument = XmlUtils.StringToXmlDocument(strResultXml);
                SwitchDLMS model = new SwitchDLMS();
                //get current used dlms
                XElement xElementAgent = XmlUtils.GetXElementByPath(strResultXml, "./Profile/DLMSProfile/agentFirmwareType");
                if (xElementAgent != null)
                {
                    // A Cause attribute with any value other than success marks the read as
                    // failed, so the license stays null. A missing Cause attribute counts as
                    // success.
                    if (xElementAgent.Attribute("Cause") != null && xElementAgent.Attribute("Cause").Value != Constant.Cause_Success)
                    {
                        model.CurrentActiveLicense = null;
                    }
                    else
                    {
                        // The text is read through the XmlDocument, not through the XElement
                        // already found. This path assumes the root element is named Device. If
                        // the node is absent there, InnerXml is read on null and the catch block
                        // returns null for the whole call.
                        model.CurrentActiveLicense = xmlDocument.SelectSingleNode("Device/Profile/DLMSProfile/agentFirmwareType").InnerXml.Trim();
                    }

                }

                XElement xElement = XmlUtils.GetXElementByPath(strResultXml, "./Profile/DLMSProfile/swUnitStackMode");
                if (xElement != null)
                {
                    string strTemp = null;
                    if (xElement.Attribute("Cause") != null && xElement.Attribute("Cause").Value != Constant.Cause_Success)
                    {
                        strTemp = null;
                    }
                    else
                    {
                        // The raw device value is translated by the mapping for this strOid, and
                        // the result may be null or empty.
                        strTemp = StatusMappingManage.GetswUnitStackMode(strOid, xmlDocument.SelectSingleNode("Device/Profile/DLMSProfile/swUnitStackMode").InnerXml);
                    }

                    // Only a mapped value equal to "enable", after trimming and ignoring case,
                    // gives true. For example, " Enable " gives true, while "disable", empty or
                    // null give false.
                    model.IsStackMode = string.IsNullOrEmpty(strTemp) ? false : strTemp.Trim().ToLower() == "enable" ? true : false;
                    // Stack mode reads swDlmsStackLicenseAcEntry, whose items also carry a unit id
                    // and a model name. Otherwise swDlmsLicenseAcEntry is read, which carries only
                    // the license code and its status.
                    if (model.IsStackMode)
                    {
                        XElement xElementStack = XmlUtils.GetXElementByPath(strResultXml, "./Profile/DLMSProfile/swDlmsStackLicenseAcEntry");
                        if (xElementStack != null)
                        {
                            model.ActivatedLicense = new List<SwDlmsActLicense>();
                            foreach (XElement child in xElementStack.Elements("Item"))
                            {
                                // TotalLicense goes up for every Item element, even one with none
                                // of the expected attributes.
                                model.TotalLicense = model.TotalLicense + 1;
                                SwDlmsActLicense dlms = new SwDlmsActLicense();
                                if (child.Attribute("swDlmsStackLicenseModelUnitId") != null)
                                {
                                    dlms.DlmsStackLicenseModelUnitId = CommonUtils.ObjectToInt32(child.Attribute("swDlmsStackLicenseModelUnitId").Value);
                                }

                                if (child.Attribute("swDlmsStackLicenseModelName") != null)
                                {
                                    dlms.DlmsStackLicenseModelName = child.Attribute("swDlmsStackLicenseModelName").Value;
                                }

                                if (child.Attribute("swDlmsStackLicenseAc") != null)
                                {
                                    dlms.DlmsLicenseAc = child.Attribute("swDlmsStackLicenseAc").Value;
                                }

                                if (child.Attribute("swDlmsStackLicenseAcStatus") != null)
                                {
                                    string strSwDlmsStackStatus = StatusMappingManage.GetswDlmsStackLicenseAcStatus(strOid, child.Attribute("swDlmsStackLicenseAcStatus").Value);
                                    // The entry is active only when the mapped status is "active",
                                    // after trimming and ignoring case. Without the attribute, the
                                    // flag keeps the default of the new SwDlmsActLicense object.
                                    dlms.DlmsLicenseAcStatus = string.IsNullOrEmpty(strSwDlmsStackStatus) ? false : strSwDlmsStackStatus.Trim().ToLower() == "active" ? true : false;
                                }
                                model.ActivatedLicense.Add(dlms);
                            }
                        }
                    }
                    else
                    {
                        XElement xElementNormal = XmlUtils.GetXElementByPath(strResultXml, "./Profile/DLMSProfile/swDlmsLicenseAcEntry");
                        if (xElementNormal != null)
                        {
                            model.ActivatedLicense = new List<SwDlmsActLicense>();
                            foreach (XElement child in xElementNormal.Elements("Item"))
                            {
                                model.TotalLicense = model.TotalLicense + 1;
                                SwDlmsActLicense dlms = new SwDlmsActLicense();
                                if (child.Attribute("swDlmsLicenseAc") != null)
                                {
                                    dlms.DlmsLicenseAc = child.Attribute("swDlmsLicenseAc").Value;
                                }

                                if (child.Attribute("swDlmsLicenseAcStatus") != null)
                                {
                                    string strSwDlmsStatus = StatusMappingManage.GetswDlmsLicenseAcStatus(strOid, child.Attribute("swDlmsLicenseAcStatus").Value);
                                    dlms.DlmsLicenseAcStatus = string.IsNullOrEmpty(strSwDlmsStatus) ? false : strSwDlmsStatus.Trim().ToLower() == "active" ? true : false;
                                }

                                model.ActivatedLicense.Add(dlms);
                            }
                        }

                    }
                }

                //--------Below are three OIDs for Rennonor MIB
                XElement xElementRennonorLicenseModelEntry = XmlUtils.GetXElementByPath(strResultXml, "./Profile/DLMSProfile/dDlmsLicenseModelEntry");
                // Each Item that has dDlmsLicenseModelCurrent overwrites CurrentActiveLicense, so
                // the last such Item wins. It also replaces the value taken from
                // agentFirmwareType.
                if (xElementRennonorLicenseModelEntry != null)
                {
                    foreach (XElement child in xElementRennonorLicenseModelEntry.Elements("Item"))
                    {
                        if (child.Attribute("dDlmsLicenseModelCurrent") != null)
                        {
                            model.CurrentActiveLicense = child.Attribute("dDlmsLicenseModelCurrent").Value;
                        }
                    }
                }

                XElement xElementRennonorLicenseAcEntry = XmlUtils.GetXElementByPath(strResultXml, "./Profile/DLMSProfile/dDlmsLicenseAcEntry");
                if (xElementRennonorLicenseAcEntry != null)
                {
                    // When this table is present, stack mode is forced on and the list is
                    // replaced, dropping any entries built from the sw tables. TotalLicense is not
                    // reset and keeps adding to its earlier count.
                    model.IsStackMode = true;
                    model.ActivatedLicense = new List<SwDlmsActLicense>();
                    foreach (XElement child in xElementRennonorLicenseAcEntry.Elements("Item"))
                    {
                        model.TotalLicense = model.TotalLicense + 1;
                        SwDlmsActLicense dlms = new SwDlmsActLicense();
                        // The entry starts inactive. Any non-empty remaining value other than
                        // "expired" (ignoring case) marks it active, with no status mapping
                        // applied. For example, "30" gives true, "Expired" gives false, and an
                        // empty or missing value leaves it false.
                        dlms.DlmsLicenseAcStatus = false;
                        if (child.Attribute("dDlmsLicenseAcRemaining") != null)
                        {
                            string isActive = child.Attribute("dDlmsLicenseAcRemaining").Value;
                            if (!string.IsNullOrEmpty(isActive))
                            {
                                dlms.DlmsLicenseAcStatus = isActive.ToLower() == "expired" ? false : true;
                            }
                        }

                        if (child.Attribute("dDlmsLicenseAcUnitId") != null)
                        {
                            dlms.DlmsStackLicenseModelUnitId = CommonUtils.ObjectToInt32(child.Attribute("dDlmsLicenseAcUnitId").Value);
                        }

                        if (child.Attribute("dDlmsLicenseAcModel") != null)
                        {
                            dlms.DlmsStackLicenseModelName = child.Attribute("dDlmsLicenseAcModel").Value;
                        }

                        if (child.Attribute("dDlmsLicenseAc") != null)
                        {
                            dlms.DlmsLicenseAc = child.Attribute("dDlmsLicenseAc").Value;
                        }
                        model.ActivatedLicense.Add(dlms);
                    }
                }

                return model;
            }
            catch (Exception ex)
            {
                // The exception is logged at error grade and null is returned, so callers must
                // check for null rather than catch.
                Diagnose.Singleton.WriteException(ex, DiagnoseGrade.Error, true);
                return null;
            }
        }

        #endregion 
    }
}
