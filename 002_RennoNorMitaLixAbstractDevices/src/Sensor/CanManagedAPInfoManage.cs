/*
 * Reads the failed-AP status table from a device result XML string and returns one entity per
 * accepted Item, carrying vendor id, MAC and IP address. An absent or ineffective table gives an
 * empty list, while any exception gives null, so callers can tell the two apart.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class CanManagedAPInfoManage
    {
        /// <summary>
        /// 可管理AP信息数据解析
        /// </summary>
        /// <param name="strResultXml"></param>
        /// <param name="strOID"></param>
        /// <returns></returns>
        public static List<CanManagedAPInfoEntity> Analyze(string strResultXml, string strOID)
        {
            try
            {
                XmlUtils.StringToXmlDocument(strResultXml);
                List<CanManagedAPInfoEntity> resultList = new List<CanManagedAPInfoEntity>();

                XElement xElement1 = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_CanManagedAPInfo/wsFailureAPStatusEntry");
                if (xElement1 != null && XmlUtils.IsEffective(xElement1))
                {
                    foreach (XElement xeleItem in xElement1.Elements("Item"))
                    {
                        CanManagedAPInfoEntity model = new CanManagedAPInfoEntity();

                        if (xeleItem.Attribute("wsFailedAPVendorId") != null)
                        {
                            model.APVendorId = xeleItem.Attribute("wsFailedAPVendorId").Value;

                         
                            // Items whose vendor attribute is present but not exactly "32" are
                            // dropped; an Item with no vendor attribute is still kept, with
                            // APVendorId unset. For example "32" is kept, while "032" or "31" is
                            // skipped.
                            if (model.APVendorId != "32" )
                            {
                                continue;
                            }
                           
                            
                        }

                        // A missing MAC or IP attribute leaves that property at its default
                        // instead of rejecting the row.
                        if (xeleItem.Attribute("wsFailedAPMacAddress") != null)
                        {
                            model.APMacAddress = xeleItem.Attribute("wsFailedAPMacAddress").Value;
                        }

                        if (xeleItem.Attribute("wsFailedAPIpAddress") != null)
                        {
                            model.APIpAddress = xeleItem.Attribute("wsFailedAPIpAddress").Value;
                        }
                       
                        resultList.Add(model);
                    }
                }

                return resultList;
            }
            catch
            {
                return null;
            }


        }
    }
}
