/*
 * Builds a list of chassis slot entries from two result documents, one about control modules and
 * one about slots. ChassisSlotInfoAnalyze first finds the master control module's index in the
 * first document and writes it to the caller's ref variable. It then reads slot Items from the
 * second document and attaches a rounded TotalFlash value to the slot at that index. A missing
 * section or any exception gives null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class ChassisSlotInfoManage
    {
        /// <summary>
        /// activeCMIndex is both input and output. It keeps the caller's value unless an Item
        /// marked master is found. It may already be overwritten when the method later returns null
        /// because the slot section is missing.
        /// </summary>
        public static List<ChassisSlotInfoEntity> ChassisSlotInfoAnalyze(string strCMResultXml, string strResultXml, ref int activeCMIndex)
        {
            try
            {
                XElement cmXele = XmlUtils.GetXElementByPath(strCMResultXml, "./Profile/ControlModuleLED_Information");
                // Without the control-module section nothing is parsed, and activeCMIndex is left
                // untouched.
                if ((cmXele == null)
                    || !XmlUtils.IsEffective(cmXele))
                {
                    return null;
                }

                XElement xe = XmlUtils.GetXElementByPath(strCMResultXml, "./Profile/ControlModuleLED_Information/chassisControlModuleLEDlnfoEntry");
                if ((xe != null) && XmlUtils.IsEffective(xe))
                {
                    foreach (XElement subXe in xe.Elements("Item"))
                    {
                        // Only the first Item whose master attribute is exactly "1" and which has
                        // an index attribute counts; the break means later masters are ignored.
                        if (subXe.Attribute("chassisControlModuleLEDInfoMaster") != null && subXe.Attribute("chassisControlModuleLEDInfoIndex") != null
                            && subXe.Attribute("chassisControlModuleLEDInfoMaster").Value == "1")
                        {
                            activeCMIndex = CommonUtils.ObjectToInt32(subXe.Attribute("chassisControlModuleLEDInfoIndex").Value);
                            break;
                        }
                    }
                }

                List<ChassisSlotInfoEntity> ret = new List<ChassisSlotInfoEntity>();

                XElement xele = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Slot_Information");
                if ((xele == null)
                    || !XmlUtils.IsEffective(xele))
                {
                    return null;
                }

                xe = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Slot_Information/chassisSlotInfoEntry");
                if ((xe != null) && XmlUtils.IsEffective(xe))
                {
                    foreach (XElement subXe in xe.Elements("Item"))
                    {
                        ChassisSlotInfoEntity chassisSlotInfoEntity = new ChassisSlotInfoEntity();
                        // Each slot Item becomes one entry in document order, and the TotalFlash
                        // step below indexes into that order. Absent attributes leave the entity's
                        // defaults.
                        if (subXe.Attribute("chassisSlotIndex") != null) chassisSlotInfoEntity.Index = CommonUtils.ObjectToInt32(subXe.Attribute("chassisSlotIndex").Value);
                        if (subXe.Attribute("chassisSlotModel") != null) chassisSlotInfoEntity.Model = subXe.Attribute("chassisSlotModel").Value;
                        if (subXe.Attribute("chassisSlotSerialNumber") != null) chassisSlotInfoEntity.SerialNumber = subXe.Attribute("chassisSlotSerialNumber").Value;
                        if (subXe.Attribute("chassisSlotHwVersion") != null) chassisSlotInfoEntity.HwVersion = subXe.Attribute("chassisSlotHwVersion").Value;
                        // RuntimeVersion is the only field trimmed of surrounding whitespace.
                        if (subXe.Attribute("chassisSlotRuntimeVersion") != null) chassisSlotInfoEntity.RuntimeVersion = subXe.Attribute("chassisSlotRuntimeVersion").Value.Trim();
                        if (subXe.Attribute("chassisSlotFirstMacAddress") != null) chassisSlotInfoEntity.FirstMacAddress = subXe.Attribute("chassisSlotFirstMacAddress").Value;
                        if (subXe.Attribute("chassisSlotNumberOfMacAddress") != null) chassisSlotInfoEntity.NumberOfMacAddress = CommonUtils.ObjectToInt32(subXe.Attribute("chassisSlotNumberOfMacAddress").Value);

                        ret.Add(chassisSlotInfoEntity);
                    }
                }

                xe = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Slot_Information/chassisSlotTotalFlash");
                if ((xe != null) && XmlUtils.IsEffective(xe))
                {
                    // index is 1-based and counts flash Items against activeCMIndex; it is never
                    // compared with any slot's Index field.
                    int index = 1;
                    foreach (XElement subXe in xe.Elements("Item"))
                    {
                        // index advances only past Items that do not match. Once it equals
                        // activeCMIndex, an Item lacking TotalFlash keeps it there, so the next
                        // Item is tried for the same slot. An activeCMIndex of 0 or less never
                        // matches.
                        if (index != activeCMIndex)
                        {
                            index++;
                        }
                        else if (subXe.Attribute("TotalFlash") != null)
                        {
                            // Divides by 1024 and rounds to a whole number, halves away from zero,
                            // and stores the result as text. Example: with activeCMIndex 2, a
                            // TotalFlash of "1536" on the second flash Item gives 1.5, which
                            // rounds to 2, so ret[1].TotalFlash becomes "2". If ret has fewer than
                            // activeCMIndex entries, the indexer throws and the catch returns
                            // null.
                            ret[index - 1].TotalFlash = Math.Round(((CommonUtils.ObjectToDouble(subXe.Attribute("TotalFlash").Value)) / 1024), 0, MidpointRounding.AwayFromZero).ToString();
                            break;
                        }
                    }
                }

                return ret;
            }
            catch
            {
                return null;
            }
        }
    }
}
