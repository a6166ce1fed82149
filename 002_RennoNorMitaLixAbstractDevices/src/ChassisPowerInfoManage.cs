/*
 * Turns a device's power-status XML reply into a list of chassis power-supply records. The single
 * static method first requires an effective Power_Status element. It then walks each Item under
 * chassisPowerInfoEntry and maps that Item's attributes to one ChassisPowerInfoEntity, in document
 * order. Any exception while parsing yields null rather than a partial list.
 */
using System;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common.Tools;
using System.Collections.Generic;
using System.Xml.Linq;

namespace RennoNor.MitaLix.AbstractDevices
{
    public class ChassisPowerInfoManage
    {
        public static List<ChassisPowerInfoEntity> ChassisSlotInfoAnalyze(string strResultXml)
        {
            try
            {
                XElement elePowerStatus = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Power_Status");
                // A missing or non-effective Power_Status gives null, which callers can tell apart
                // from the empty list returned when the section exists but has no entry table.
                if(elePowerStatus == null || !XmlUtils.IsEffective(elePowerStatus))
                {
                    return null;
                }

                List<ChassisPowerInfoEntity> chassisPowerInfoEntities = new List<ChassisPowerInfoEntity>();

                XElement elementStatus = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Power_Status/chassisPowerInfoEntry");
                if (elementStatus != null && XmlUtils.IsEffective(elementStatus))
                {
                    IEnumerable<XElement> elements = elementStatus.Elements("Item");
                    foreach (XElement element in elements)
                    {
                        ChassisPowerInfoEntity chassisPowerInfoEntity = new ChassisPowerInfoEntity();

                        if (element.Attribute("chassisPowerIndex") != null)
                        {
                            chassisPowerInfoEntity.Index = CommonUtils.ObjectToInt32(element.Attribute("chassisPowerIndex").Value);
                        }

                        if (element.Attribute("chassisPowerExist") != null)
                        {
                            // Only the value "2" counts as present; any other value, such as "1",
                            // leaves PowerExist false.
                            chassisPowerInfoEntity.PowerExist = element.Attribute("chassisPowerExist").Value == "2";
                        }

                        // PowerType is read only for present supplies, so an absent supply keeps
                        // the entity's default type even when the attribute is there.
                        if (chassisPowerInfoEntity.PowerExist && element.Attribute("chassisPowerType") != null)
                        {
                            // Value "1" maps to "AC"; every other value, including an empty one,
                            // maps to "DC".
                            chassisPowerInfoEntity.PowerType = element.Attribute("chassisPowerType").Value == "1" ? "AC" : "DC";
                        }

                        if (element.Attribute("chassisPowerAlive") != null)
                        {
                            // As with existence, only "2" marks the supply as alive.
                            chassisPowerInfoEntity.PowerAlive = element.Attribute("chassisPowerAlive").Value == "2";
                        }

                        chassisPowerInfoEntities.Add(chassisPowerInfoEntity);

                    }

                }

                return chassisPowerInfoEntities;
            }
            catch
            {
                return null;
            }
        }
    }
}
