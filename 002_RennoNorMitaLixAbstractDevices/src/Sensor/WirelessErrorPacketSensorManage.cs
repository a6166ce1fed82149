/*
 * Turns a wireless controller's error-packet XML into a WirelessErrorPacketSensor with transmit
 * and receive error counts, and names its TX and RX channels. Analyze accepts either a single
 * RxErrors element or a totalErrorPacketsEntry table whose Items are summed. When Items carry an
 * AP MAC, the one sensor is also keyed under each MAC; if nothing was keyed, it goes under the
 * empty-string key. Any exception returns null.
 */
using System;
using System.Xml;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common.Tools;
using System.Collections;
using System.Xml.Linq;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    /// <summary>
    /// Wireless Error Packet Sensor-Manage
    /// </summary>
    public class WirelessErrorPacketSensorManage : SensorManage
    {
        /// <summary>
        /// Analyze
        /// </summary>        
        /// <param name="strResultXml">strResultXml</param>
        public override Hashtable Analyze(string strResultXml)
        {
            try
            {
                var result = new Hashtable();
                XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);
                var sensor = new WirelessErrorPacketSensor();

                DateTime tmpExecTime = GetSensorExecTime(xmlDoc);
                if (tmpExecTime != DateTime.MinValue)
                {
                    sensor.ExecTime = tmpExecTime;
                }

                XElement xElement = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_WirelessErrorPackets");
                // Only an explicit ExecResult other than success marks the sample as failed; a
                // missing element or attribute falls through as effective.
                if (xElement != null && xElement.Attribute("ExecResult") != null && xElement.Attribute("ExecResult").Value != Constant.Cause_Success)
                {
                    sensor.Transmitted = 0;
                    sensor.Received = 0;
                    sensor.IsEffective = false;
                }
                else
                {
                    sensor.IsEffective = true;

                    XElement element = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_WirelessErrorPackets/RxErrors");
                    XElement totalEntry = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_WirelessErrorPackets/totalErrorPacketsEntry");

                    // The scalar form wins when present and sets only Received, so Transmitted
                    // keeps its default. When neither form exists, the sensor stays effective with
                    // default counts.
                    if (element != null)
                    {
                        sensor.Received = CommonUtils.ObjectToInt32(xmlDoc.SelectSingleNode("Device/Profile/Sensor_WirelessErrorPackets/RxErrors").InnerXml);
                    }
                    else if (totalEntry != null)
                    {
                        int transmitted = 0;
                        int received = 0;
                        int transmittedTotal = 0;
                        int receivedTotal = 0;

                        foreach (XElement item in totalEntry.Elements("Item"))
                        {
                            // Counts reset for each Item, so an Item missing RxErrors or TxErrors
                            // adds zero rather than repeating the previous Item's value.
                            transmitted = 0;
                            received = 0;
                            if (item.Attribute("RxErrors") != null)
                            {
                                received = CommonUtils.ObjectToInt32(item.Attribute("RxErrors").Value);
                            }
                            if (item.Attribute("TxErrors") != null)
                            {
                                transmitted = CommonUtils.ObjectToInt32(item.Attribute("TxErrors").Value);
                            }

                            // Every item adds to the totals; an item with a MAC also keys the
                            // sensor under that MAC. Example: items (Tx 3), (Tx 5, MAC), (Tx 2) give
                            // Transmitted 10.
                            if (item.Attribute("wsManagedAPMacAddress") != null)
                            {
                                // Every MAC key points at the same sensor object, so after the
                                // loop each key sees the summed totals. A repeated MAC makes
                                // Hashtable.Add throw, and the method returns null.
                                result.Add(item.Attribute("wsManagedAPMacAddress").Value, sensor);
                            }
                            transmittedTotal = transmittedTotal + transmitted;
                            receivedTotal = receivedTotal + received;
                        }
                        sensor.Transmitted = transmittedTotal;
                        sensor.Received = receivedTotal;
                    }
                }

                // The empty-string key is used only when no MAC key was added, which covers the
                // scalar form and tables without MACs.
                if(result.Count == 0)
                {
                    result.Add("",sensor);
                }

                
                return result;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Keys match the Transmitted and Received properties; values are the display labels.
        /// </summary>
        public override Hashtable GetSensorChannels()
        {
            return new Hashtable
                           {
                               {"Transmitted", "TX"},
                               {"Received", "RX"}
                           };
        }
    }
}
