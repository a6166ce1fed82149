/*
 * Parses port traffic counters into one PortTrafficSensor per interface index. ifXTable rows are
 * read first and fill the 64-bit counters. ifTable rows then either complete the sensor with the
 * same ifIndex or create a new one, and their 32-bit counters only fill fields still at zero.
 * Every sensor is marked effective and stamped with the ExecTime read through the base class's
 * GetSensorExecTime. GetSensorChannels tells callers which counters feed the RX and TX channels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    /// <summary>
    /// Inherits the null-returning defaults of SensorManage and overrides only the traffic parsing
    /// and the channel map.
    /// </summary>
    public class PortTrafficSensorManage : SensorManage
    {
        public override List<CoreServerData.PortTrafficSensor> PortTrafficSensorAnalyze(string strResultXml)
        {
            try
            {
                int ifIndex = 0;
                List<CoreServerData.PortTrafficSensor> sensors = new List<CoreServerData.PortTrafficSensor>();
                XmlDocument xmlResult = Common.Tools.XmlUtils.StringToXmlDocument(strResultXml);
                //1.访问是否正常
                XElement ifXtableCause = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_PortTraffic");
                XElement ifXTableXE = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_PortTraffic/ifXTable");
                // ifXTable must be processed before ifTable because the merge below fills only
                // zero fields, which lets the high-capacity values take precedence.
                if (ifXTableXE != null)
                {
                    foreach (var item in ifXTableXE.Elements("Item"))
                    {
                        // Rows whose Cause is present and not success are skipped; rows without a
                        // Cause are accepted.
                        if (item.Attribute("Cause") != null &&
                            item.Attribute("Cause").Value != CoreServerData.Constant.Cause_Success)
                        {
                            continue;
                        }
                        else
                        {
                            CoreServerData.PortTrafficSensor sensor = new CoreServerData.PortTrafficSensor();
                            // GetSensorExecTime returns DateTime.MinValue for a null document, and
                            // then ExecTime is left unassigned; a document without Device/ExecTime
                            // throws instead, which ends the whole parse in the catch below.
                            DateTime datetime = GetSensorExecTime(xmlResult);
                            if (datetime != DateTime.MinValue)
                            {
                                sensor.ExecTime = datetime;
                            }
                            sensor.IsEffective = true;

                            // Without an ifIndex attribute the sensor keeps its default index yet
                            // is still added, and ifTable rows with that same index would then
                            // merge into it.
                            if (item.Attribute("ifIndex") != null)
                            {
                                sensor.ifIndex = Common.Tools.CommonUtils.ObjectToInt32(item.Attribute("ifIndex").Value);
                            }
                            if (item.Attribute("ifHCInOctets") != null)
                            {
                                sensor.ifInOctets = Common.Tools.CommonUtils.ObjectToDouble(item.Attribute("ifHCInOctets").Value);
                            }
                            if (item.Attribute("ifHCOutOctets") != null)
                            {
                                sensor.ifOutOctets = Common.Tools.CommonUtils.ObjectToDouble(item.Attribute("ifHCOutOctets").Value);
                            }
                            if (item.Attribute("ifHCInUcastPkts") != null)
                            {
                                sensor.ifHCInUcastPkts = Common.Tools.CommonUtils.ObjectToDouble(item.Attribute("ifHCInUcastPkts").Value);
                            }
                            if (item.Attribute("ifHCOutUcastPkts") != null)
                            {
                                sensor.ifHCOutUcastPkts = Common.Tools.CommonUtils.ObjectToDouble(item.Attribute("ifHCOutUcastPkts").Value);
                            }
                            if (item.Attribute("ifHCInMulticastPkts") != null)
                            {
                                sensor.ifHCInMulticastPkts = Common.Tools.CommonUtils.ObjectToDouble(item.Attribute("ifHCInMulticastPkts").Value);
                            }
                            if (item.Attribute("ifHCOutMulticastPkts") != null)
                            {
                                sensor.ifHCOutMulticastPkts = Common.Tools.CommonUtils.ObjectToDouble(item.Attribute("ifHCOutMulticastPkts").Value);
                            }
                            if (item.Attribute("ifHCInBroadcastPkts") != null)
                            {
                                sensor.ifHCInBroadcastPkts = Common.Tools.CommonUtils.ObjectToDouble(item.Attribute("ifHCInBroadcastPkts").Value);
                            }
                            if (item.Attribute("ifHCOutBroadcastPkts") != null)
                            {
                                sensor.ifHCOutBroadcastPkts = Common.Tools.CommonUtils.ObjectToDouble(item.Attribute("ifHCOutBroadcastPkts").Value);
                            }
                            sensors.Add(sensor);
                        }
                    }
                }
                XElement ifTableXE = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_PortTraffic/ifTable");
                if (ifTableXE != null)
                {
                    foreach (var item in ifTableXE.Elements("Item"))
                    {
                        if (item.Attribute("Cause") != null &&
                            item.Attribute("Cause").Value != CoreServerData.Constant.Cause_Success)
                        {
                            continue;
                        }
                        else
                        {
                            CoreServerData.PortTrafficSensor sensor = null;
                            // Rows without ifIndex are skipped in this loop since there is nothing
                            // to merge them on.
                            if (item.Attribute("ifIndex") != null)
                            {
                                // ifIndex holds the current ifTable row's index; the linear scan
                                // below picks the first sensor with it, so the cost grows with
                                // rows times sensors.
                                ifIndex = Common.Tools.CommonUtils.ObjectToInt32(item.Attribute("ifIndex").Value);
                                foreach (var row in sensors)
                                {
                                    if (row.ifIndex == ifIndex)
                                    {
                                        sensor = row;
                                        break;
                                    }
                                }

                                // An index that only appears in ifTable gets a fresh sensor set up
                                // the same way as in the ifXTable loop.
                                if (sensor == null)
                                {
                                    sensor = new CoreServerData.PortTrafficSensor();
                                    sensor.IsEffective = true;
                                    DateTime datetime = GetSensorExecTime(xmlResult);
                                    if (datetime != DateTime.MinValue)
                                    {
                                        sensor.ExecTime = datetime;
                                    }
                                    sensor.ifIndex = Common.Tools.CommonUtils.ObjectToInt32(item.Attribute("ifIndex").Value);
                                    sensors.Add(sensor);
                                }
                                // Each 32-bit counter is copied only while the field is zero, so a
                                // value from ifXTable is kept; a genuine zero from ifXTable is
                                // also replaced, e.g. ifHCInOctets 0 and ifInOctets 500 give 500.
                                if (sensor.ifInOctets == 0 && item.Attribute("ifInOctets") != null)
                                {
                                    sensor.ifInOctets = Common.Tools.CommonUtils.ObjectToDouble(item.Attribute("ifInOctets").Value);
                                }
                                if (sensor.ifOutOctets == 0 && item.Attribute("ifOutOctets") != null)
                                {
                                    sensor.ifOutOctets = Common.Tools.CommonUtils.ObjectToDouble(item.Attribute("ifOutOctets").Value);
                                }
                                if (sensor.ifInDiscards == 0 && item.Attribute("ifInDiscards") != null)
                                {
                                    sensor.ifInDiscards = Common.Tools.CommonUtils.ObjectToDouble(item.Attribute("ifInDiscards").Value);
                                }
                                if (sensor.ifOutDiscards == 0 && item.Attribute("ifOutDiscards") != null)
                                {
                                    sensor.ifOutDiscards = Common.Tools.CommonUtils.ObjectToDouble(item.Attribute("ifOutDiscards").Value);
                                }
                                // ifInUcastPkts and ifOutUcastPkts are stored in the ifHC fields,
                                // so both tables feed the same unicast properties.
                                if (sensor.ifHCInUcastPkts == 0 && item.Attribute("ifInUcastPkts") != null)
                                {
                                    sensor.ifHCInUcastPkts = Common.Tools.CommonUtils.ObjectToDouble(item.Attribute("ifInUcastPkts").Value);
                                }
                                if (sensor.ifHCOutUcastPkts == 0 && item.Attribute("ifOutUcastPkts") != null)
                                {
                                    sensor.ifHCOutUcastPkts = Common.Tools.CommonUtils.ObjectToDouble(item.Attribute("ifOutUcastPkts").Value);
                                }
                            }
                        }
                    }
                }
                return sensors;
            }
            catch
            {
                // Unlike PortInfoManage, a failure returns an empty list rather than null, and the
                // sensors parsed so far are discarded.
                return new List<CoreServerData.PortTrafficSensor>();
            }
        }

        /// <summary>
        /// Builds a new table on each call, so a caller that changes the result does not affect
        /// later calls.
        /// </summary>
        public override Hashtable GetSensorChannels()
        {
            Hashtable counterDirections = new Hashtable { { "ifInOctets", "RX" }, { "ifOutOctets", "TX" } };
            return counterDirections;
        }
    }
}
