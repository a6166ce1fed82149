/*
 * Parses the error-packet sensor section of a device result XML into per-interface
 * ErrorPacketSensor entries with received and transmitted error counts. Analyze proceeds only when
 * the section exists and its ExecResult equals Constant.Cause_Success, then builds one entry per
 * Item of the totalErrorPacketsEntry element. The list is stored under an empty-string key. When
 * the section fails or the entry element is absent, an empty Hashtable is returned, and any
 * exception yields null. GetSensorChannels names the two channels those counts feed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerData;
using System.Xml.Linq;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    [Serializable]
    public class ErrorPacketSensorManage : SensorManage
    {

        public override Hashtable Analyze(string strResultXml)
        {
            try
            {
                Hashtable hashtable = new Hashtable();
                XmlDocument oXmlDocument = XmlUtils.StringToXmlDocument(strResultXml);

                XElement ErrorPacket = null;
                ErrorPacket = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_ErrorPackets");
                // A missing element or missing ExecResult attribute is treated as failure and
                // leaves the Hashtable empty.
                if (ErrorPacket != null && ErrorPacket.Attribute("ExecResult") != null
                    && ErrorPacket.Attribute("ExecResult").Value == Constant.Cause_Success)
                {
                    XElement ErrorPackets = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_ErrorPackets/totalErrorPacketsEntry");
                    if (ErrorPackets != null)
                    {
                        List<ErrorPacketSensor> list = new List<ErrorPacketSensor>();
                        foreach (XElement item in ErrorPackets.Elements("Item"))
                        {
                            ErrorPacketSensor errorPacketSensor = new ErrorPacketSensor();

                            #region Sensor ExecTime
                            // The time is read from the whole document, so every item receives the
                            // same ExecTime.
                            DateTime execTime = GetSensorExecTime(oXmlDocument);
                            if (execTime != DateTime.MinValue)
                            {
                                errorPacketSensor.ExecTime = execTime;
                            }
                            #endregion

                            if (item.Attribute("ifIndex") != null)
                            {
                                // ifIndex identifies the interface; without it Index stays at its
                                // default.
                                errorPacketSensor.Index = CommonUtils.ObjectToInt32(item.Attribute("ifIndex").Value);
                            }

                            // A per-item Cause other than Constant.Cause_Success invalidates only
                            // that interface and zeroes both counts, and the item is still added
                            // to the list.
                            if (item.Attribute("Cause") != null && item.Attribute("Cause").Value != Constant.Cause_Success)
                            {
                                errorPacketSensor.IsEffective = false;
                                errorPacketSensor.Received = 0;
                                errorPacketSensor.Transmitted = 0;
                            }
                            else
                            {
                                errorPacketSensor.IsEffective = true;
                                // A count missing on a valid item keeps its default while
                                // IsEffective stays true.
                                if (item.Attribute("RxErrors") != null)
                                {
                                    errorPacketSensor.Received = CommonUtils.ObjectToInt32(item.Attribute("RxErrors").Value);
                                }
                                if (item.Attribute("TxErrors") != null)
                                {
                                    errorPacketSensor.Transmitted = CommonUtils.ObjectToInt32(item.Attribute("TxErrors").Value);
                                }
                            }

                            list.Add(errorPacketSensor);
                        }

                        // Even with no Item children an empty list is stored, so the key is
                        // present whenever the entry element exists.
                        hashtable.Add("", list);
                    }
                }

                return hashtable;
            }
            catch
            {
                return null;
            }
        }

        public override Hashtable GetSensorChannels()
        {
            Hashtable hashtable = new Hashtable();
            // The keys match the ErrorPacketSensor property names and the values are the display
            // labels.
            hashtable.Add("Transmitted", "TX");
            hashtable.Add("Received", "RX");
            return hashtable;
        }

    }
}
