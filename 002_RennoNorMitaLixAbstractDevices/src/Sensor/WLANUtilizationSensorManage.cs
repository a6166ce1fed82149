/*
 * Turns WLAN traffic counters from a device's XML result into a Hashtable of sensors, in a packets
 * form and a bytes form that differ only in element names and sensor type. Analyze tries three
 * layouts in a fixed order: an rxtxStatisticsEntry Item table summed into one sensor, a managed-AP
 * table giving one sensor per MAC address, or plain Transmitted and Received children of the
 * sensor element. Device-wide results use the empty-string key and AP results use the AP's MAC.
 * GetSensorChannels pairs the two counter names with TX and RX labels. Any exception makes Analyze
 * return null.
 */
using System;
using System.Xml;
using System.Collections;
using RennoNor.MitaLix.Common.Tools;
using System.Xml.Linq;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class WLANUtilizationPacketsSensorManage : SensorManage
    {
        /// <summary>
        /// An empty Hashtable comes back when none of the three elements exists, or when the
        /// managed-AP table has no Item with a MAC address.
        /// </summary>
        public override Hashtable Analyze(string strResultXml)
        {
            try
            {
                Hashtable result = new Hashtable();
                XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);

                XElement treeRoot = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_WLANUtilizationPackets/rxtxStatisticsEntry");

                XElement treeRootMAP = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_ManagedAPWLANUtilizationPackets/rxtxStatisticsEntry");

                // This element is the parent of treeRoot, so the totals branch is reached only
                // when the sensor element exists without an rxtxStatisticsEntry child.
                XElement treeRootTotal = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_WLANUtilizationPackets");
                if(treeRoot != null)                    
                {
                    WLANUtilizationPacketsSensor wlanUtilization = new WLANUtilizationPacketsSensor();

                    DateTime execTime = GetSensorExecTime(xmlDoc);

                    // When GetSensorExecTime yields DateTime.MinValue, ExecTime keeps the sensor's
                    // own value instead of being overwritten.
                    if (execTime != DateTime.MinValue)
                    {
                        wlanUtilization.ExecTime = execTime;
                    }

                    wlanUtilization.IsEffective = XmlUtils.IsEffective(treeRoot);
                    // Counters are accumulated over all Items; for example, Items with Transmitted
                    // 100 and 250 add 350 to the new sensor's starting value.
                    foreach (XElement xe in treeRoot.Elements("Item"))
                    {
                        if (xe.Attribute("Transmitted") != null)
                        {
                            wlanUtilization.Transmitted += CommonUtils.ObjectToInt64(xe.Attribute("Transmitted").Value);
                        }

                        if (xe.Attribute("Received") != null)
                        {
                            wlanUtilization.Received += CommonUtils.ObjectToInt64(xe.Attribute("Received").Value);
                        }
                    }

                    // Returns at once, so the managed-AP and totals layouts are ignored whenever
                    // this table exists.
                    result.Add("", wlanUtilization);
                    return result;
                }
                // The totals branch hangs off this check through else-if, so a managed-AP table
                // wins over plain totals.
                if (treeRootMAP != null)
                {
                    foreach (XElement xeItem in treeRootMAP.Elements("Item"))
                    {
                        // Items without a MAC address are skipped, because the MAC is the key in
                        // the result.
                        if(xeItem.Attribute("wsManagedAPMacAddress") != null)
                        {
                            WLANUtilizationPacketsSensor wlanUtilization = new WLANUtilizationPacketsSensor();

                            DateTime execTime = GetSensorExecTime(xmlDoc);

                            if (execTime != DateTime.MinValue)
                            {
                                wlanUtilization.ExecTime = execTime;
                            }

                            // Validity is judged on the whole AP table, so every AP sensor from
                            // one result shares the same IsEffective value.
                            wlanUtilization.IsEffective = XmlUtils.IsEffective(treeRootMAP);

                            if (xeItem.Attribute("Transmitted") != null)
                            {
                                wlanUtilization.Transmitted = CommonUtils.ObjectToInt64(xeItem.Attribute("Transmitted").Value);
                            }

                            if (xeItem.Attribute("Received") != null)
                            {
                                wlanUtilization.Received = CommonUtils.ObjectToInt64(xeItem.Attribute("Received").Value);
                            }

                            // Hashtable.Add throws on a repeated key, so two Items with the same
                            // MAC end in the catch and a null result.
                            result.Add(xeItem.Attribute("wsManagedAPMacAddress").Value, wlanUtilization);
                        }
                    }
                }
                else if (treeRootTotal != null)
                {
                        WLANUtilizationPacketsSensor wlanUtilization = new WLANUtilizationPacketsSensor();

                        DateTime execTime = GetSensorExecTime(xmlDoc);

                        if (execTime != DateTime.MinValue)
                        {
                            wlanUtilization.ExecTime = execTime;
                        }

                        wlanUtilization.IsEffective = XmlUtils.IsEffective(treeRootTotal);

                        // Counters are read only when the element is effective; an ineffective
                        // element still produces a sensor, with its counters unset.
                        if(wlanUtilization.IsEffective)
                        {
                            // If either child element is missing, SelectSingleNode gives null, the
                            // InnerXml access throws and Analyze returns null.
                            wlanUtilization.Transmitted = CommonUtils.ObjectToInt64(xmlDoc.SelectSingleNode("Device/Profile/Sensor_WLANUtilizationPackets/Transmitted").InnerXml);
                            wlanUtilization.Received = CommonUtils.ObjectToInt64(xmlDoc.SelectSingleNode("Device/Profile/Sensor_WLANUtilizationPackets/Received").InnerXml);
                        }

                        result.Add("", wlanUtilization);
                }

            
                return result;
            }
            catch
            {
                return null;
            }
        }

        public override Hashtable GetSensorChannels()
        {
            Hashtable result = new Hashtable();
            // Keys match the counter names Transmitted and Received, and the values are their
            // short channel labels.
            result.Add("Transmitted", "TX");
            result.Add("Received", "RX");

            return result;
        }
    }

    public class WLANUtilizationBytesSensorManage : SensorManage
    {
        /// <summary>
        /// Uses the same three-layout order as the packets sensor, but reads the
        /// Sensor_WLANUtilizationBytes and Sensor_ManagedAPWLANUtilizationBytes elements and fills
        /// WLANUtilizationBytesSensor objects.
        /// </summary>
        public override Hashtable Analyze(string strResultXml)
        {
            try
            {
                Hashtable result = new Hashtable();
                XmlDocument xmlDoc = XmlUtils.StringToXmlDocument(strResultXml);

                XElement treeRoot = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_WLANUtilizationBytes/rxtxStatisticsEntry");

                XElement treeRootMAP = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_ManagedAPWLANUtilizationBytes/rxtxStatisticsEntry");

                XElement treeRootTotal = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_WLANUtilizationBytes");
                if(treeRoot != null)                    
                {
                    WLANUtilizationBytesSensor wlanUtilization = new WLANUtilizationBytesSensor();

                    DateTime execTime = GetSensorExecTime(xmlDoc);

                    if (execTime != DateTime.MinValue)
                    {
                        wlanUtilization.ExecTime = execTime;
                    }

                    wlanUtilization.IsEffective = XmlUtils.IsEffective(treeRoot);

                    // Sums the byte counters over all Items into the single device-wide sensor.
                    foreach (XElement xe in treeRoot.Elements("Item"))
                    {
                        if (xe.Attribute("Transmitted") != null)
                        {
                            wlanUtilization.Transmitted += CommonUtils.ObjectToInt64(xe.Attribute("Transmitted").Value);
                        }

                        if (xe.Attribute("Received") != null)
                        {
                            wlanUtilization.Received += CommonUtils.ObjectToInt64(xe.Attribute("Received").Value);
                        }
                    }

                    // Returns immediately, so the managed-AP and totals branches run only when
                    // this table is absent.
                    result.Add("", wlanUtilization);
                    return result;
                }
                if (treeRootMAP != null)
                {
                    foreach (XElement xeItem in treeRootMAP.Elements("Item"))
                    {
                        if(xeItem.Attribute("wsManagedAPMacAddress") != null)
                        {
                            WLANUtilizationBytesSensor wlanUtilization = new WLANUtilizationBytesSensor();

                            DateTime execTime = GetSensorExecTime(xmlDoc);

                            if (execTime != DateTime.MinValue)
                            {
                                wlanUtilization.ExecTime = execTime;
                            }

                            wlanUtilization.IsEffective = XmlUtils.IsEffective(treeRootMAP);

                            if (xeItem.Attribute("Transmitted") != null)
                            {
                                wlanUtilization.Transmitted = CommonUtils.ObjectToInt64(xeItem.Attribute("Transmitted").Value);
                            }

                            if (xeItem.Attribute("Received") != null)
                            {
                                wlanUtilization.Received = CommonUtils.ObjectToInt64(xeItem.Attribute("Received").Value);
                            }

                            // A duplicate MAC makes Add throw, and the catch turns the whole
                            // result into null.
                            result.Add(xeItem.Attribute("wsManagedAPMacAddress").Value, wlanUtilization);
                        }
                    }
                }
                else if (treeRootTotal != null)
                {
                        WLANUtilizationBytesSensor wlanUtilization = new WLANUtilizationBytesSensor();

                        DateTime execTime = GetSensorExecTime(xmlDoc);

                        if (execTime != DateTime.MinValue)
                        {
                            wlanUtilization.ExecTime = execTime;
                        }

                        wlanUtilization.IsEffective = XmlUtils.IsEffective(treeRootTotal);

                        // Counters stay unset when the element is ineffective; a missing child
                        // element while effective throws, and Analyze returns null.
                        if(wlanUtilization.IsEffective)
                        {
                            wlanUtilization.Transmitted = CommonUtils.ObjectToInt64(xmlDoc.SelectSingleNode("Device/Profile/Sensor_WLANUtilizationBytes/Transmitted").InnerXml);
                            wlanUtilization.Received = CommonUtils.ObjectToInt64(xmlDoc.SelectSingleNode("Device/Profile/Sensor_WLANUtilizationBytes/Received").InnerXml);
                        }

                        result.Add("", wlanUtilization);
                }

            
                return result;
            }
            catch
            {
                return null;
            }
        }

        public override Hashtable GetSensorChannels()
        {
            Hashtable result = new Hashtable();
            // Same channel mapping as the packets sensor.
            result.Add("Transmitted", "TX");
            result.Add("Received", "RX");
            return result;
        }
    }
}
