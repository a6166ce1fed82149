/*
 * Converts an XML reply string into sensor and device-status objects, with one static method for
 * each section under Profile/Sensor_Extension. Each method finds its section element through
 * XmlUtils.GetXElementByPath and builds one object per Item child. It copies only the attributes
 * that are present, and passes coded values with strOid to StatusMappingManage, so the resulting
 * text depends on strOid. Numbers go through CommonUtils.ObjectToInt32. No state is kept between
 * calls. Each method logs any exception through Singleton and returns null, so a failure and a
 * missing section both come back as null, except in FanSensorAnalyze, which returns an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RennoNor.MitaLix.Common.Tools;
using static RennoNor.MitaLix.Common.Diagnose;
using RennoNor.MitaLix.CoreServerData;
using System.Xml.XPath;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    /// <summary>
    /// Holds only static methods, so no instance is needed and the parsers can be called in any
    /// order.
    /// </summary>
    public class SensorExtensionManage
    {

        /// <summary>
        /// 解析授权过期信息
        /// </summary>
        public static string APLicenseAnalyze(string strResultXml, String strOid)
        {
            XElement entryNodes = null;
            string licenseResult = "";
            try
            {
                // The return value is not kept. If this call throws, the catch below turns the
                // exception into a null result.
                XmlUtils.StringToXmlDocument(strResultXml);
                // When the helper finds no APLicense element, the method returns null without
                // logging anything.
                entryNodes = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_Extension/APLicense");
                if (entryNodes != null)
                {
                    // The element text is returned when the Cause attribute is missing or equals
                    // Constant.Cause_Success. Any other Cause gives null. For example, with no
                    // Cause and text present, that text is returned; with a different Cause, null
                    // is returned even though text is present.
                    licenseResult = (entryNodes.Attribute("Cause") != null && entryNodes.Attribute("Cause").Value !=  Constant.Cause_Success) ? null : entryNodes.Value;
                    return licenseResult;
                }
                return null;
            }
            catch (System.Exception ex)
            {
                // The caller cannot tell this null from the null returned for a missing element.
                Singleton.WriteException(ex, MitaLix.Common.DiagnoseGrade.ERROR, true);
                return null;
            }
        }


        /// <summary>
        /// 电源模块
        /// </summary>
        public static List<PowerSensor> PowerAnalyze(string strResultXml, String strOid)
        {
            XElement entryNodes = null;
            List<PowerSensor> powers = null;
            try
            {
                XmlUtils.StringToXmlDocument(strResultXml);
                // Without the PowerEntry section the method returns null rather than an empty
                // list.
                entryNodes = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_Extension/PowerEntry");
                if (entryNodes != null)
                {
                    // The list is created only once the section exists, so a section with no Item
                    // children yields an empty list, not null.
                    powers = new List<PowerSensor>();
                    // Only direct children named Item are read; any other child element is
                    // ignored.
                    foreach (XElement item in entryNodes.Elements("Item"))
                    {
                        PowerSensor powerSensor = new PowerSensor();
                        // These two fields are set on every row before any attribute is checked.
                        // DateTime.Now is read again for each row, so rows from one call can carry
                        // slightly different times.
                        powerSensor.IsEffective = true;
                        powerSensor.ExecTime = DateTime.Now;
                        // An absent attribute leaves the property at whatever PowerSensor starts
                        // with. The same pattern holds for every optional attribute in this file.
                        if (item.Attribute("PowerUnitId") != null)
                        {
                            powerSensor.PowerUnitId = CommonUtils.ObjectToInt32(item.Attribute("PowerUnitId").Value);
                        }
                        if (item.Attribute("PowerIndex") != null)
                        {
                            powerSensor.PowerIndex = CommonUtils.ObjectToInt32(item.Attribute("PowerIndex").Value);
                        }
                        if (item.Attribute("PowerDescr") != null)
                        {
                            powerSensor.PowerDescr = item.Attribute("PowerDescr").Value;
                        }
                        // When both PowerDescr and PowerDescrEnum are present, the mapped enum
                        // text replaces the raw PowerDescr text set just above, because this check
                        // runs second.
                        if(item.Attribute("PowerDescrEnum")!=null)
                        {
                            powerSensor.PowerDescr = StatusMappingManage.GetPowerDescr(strOid, item.Attribute("PowerDescrEnum").Value);
                        }
                        if(item.Attribute("PowerStatus")!=null)
                        {
                            // The raw status code is translated per strOid. In this method strOid
                            // is used only for these mapping lookups.
                            powerSensor.PowerStatus = StatusMappingManage.GetPowerStatus(strOid, item.Attribute("PowerStatus").Value);
                        }
                        powers.Add(powerSensor);
                    }
                    return powers;
                }
                return null;
            }
            catch (System.Exception ex)
            {
                Singleton.WriteException(ex, MitaLix.Common.DiagnoseGrade.ERROR, true);
                return null;
            }
        }

        /// <summary>
        /// Fan传感器
        /// </summary>
        public static List<FanSensor> FanSensorAnalyze(string strResultXml, String strOid)
        {
            List<FanSensor> fans = null;
            XElement entryNodes = null;
            try
            {
                // Unlike the other methods, the list is created before any lookup. When neither
                // fan section exists, an empty list is returned rather than null.
                fans = new List<FanSensor>();
                XmlUtils.StringToXmlDocument(strResultXml);
                // G1_FanEntry is tried first. If it is found, its rows are returned and
                // G2_FanEntry is never read, so rows from the two layouts are never combined.
                entryNodes = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_Extension/G1_FanEntry");
                if (entryNodes != null)
                {
                    foreach (XElement item in entryNodes.Elements("Item"))
                    {
                        FanSensor fan = new FanSensor();
                        fan.IsEffective = true;
                        fan.ExecTime = DateTime.Now;
                        if (item.Attribute("FanUnitId") != null)
                        {
                            fan.FanUnitId = CommonUtils.ObjectToInt32(item.Attribute("FanUnitId").Value);
                        }
                        if (item.Attribute("FanIndex") != null)
                        {
                            fan.FanIndex = CommonUtils.ObjectToInt32(item.Attribute("FanIndex").Value);
                        }
                        // In the G1 layout FanDescr is a code mapped through GetFanDescr, while
                        // the G2 branch below copies the same attribute as raw text.
                        if (item.Attribute("FanDescr") != null)
                        {
                            fan.FanDescr = StatusMappingManage.GetFanDescr(strOid, item.Attribute("FanDescr").Value);
                        }
                        if (item.Attribute("FanStatus") != null)
                        {
                            fan.FanStatus = StatusMappingManage.GetFanStatus(strOid, item.Attribute("FanStatus").Value);
                        }
                        fans.Add(fan);
                    }
                    return fans;
                }
                // Reached only when G1_FanEntry is absent.
                entryNodes = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_Extension/G2_FanEntry");
                if (entryNodes != null)
                {
                    foreach (XElement item in entryNodes.Elements("Item"))
                    {
                        FanSensor fan = new FanSensor();
                        fan.IsEffective = true;
                        fan.ExecTime = DateTime.Now;
                        if (item.Attribute("FanUnitId") != null)
                        {
                            fan.FanUnitId = CommonUtils.ObjectToInt32(item.Attribute("FanUnitId").Value);
                        }
                        if (item.Attribute("FanIndex") != null)
                        {
                            fan.FanIndex = CommonUtils.ObjectToInt32(item.Attribute("FanIndex").Value);
                        }
                        if (item.Attribute("FanDescr") != null)
                        {
                            // Kept as raw text, unlike the mapped value in the G1 branch.
                            fan.FanDescr = item.Attribute("FanDescr").Value;
                        }
                        if (item.Attribute("FanStatus") != null)
                        {
                            fan.FanStatus = StatusMappingManage.GetFanStatus(strOid, item.Attribute("FanStatus").Value);
                        }
                        fans.Add(fan);
                    }

                }
                // When G2_FanEntry is absent as well, this is still the empty list created at the
                // top.
                return fans;
            }
            catch (System.Exception ex)
            {
                Singleton.WriteException(ex, MitaLix.Common.DiagnoseGrade.ERROR, true);
                return null;
            }
        }

        /// <summary>
        /// Temperature传感器
        /// </summary>
        public static List<TemperatureSensor> TempratureAnalyze(string strResultXml, String strOid, string devId)
        {
            XElement entryNodes = null;
            List<TemperatureSensor> temperature = null;
            try
            {
                XmlUtils.StringToXmlDocument(strResultXml);
                // Without the TemperatureEntry section the method returns null.
                entryNodes = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_Extension/TemperatureEntry");
                if (entryNodes != null)
                {
                    temperature = new List<TemperatureSensor>();
                    foreach (XElement item in entryNodes.Elements("Item"))
                    {
                        TemperatureSensor temperatureSensor = new TemperatureSensor();
                        temperatureSensor.ExecTime = DateTime.Now;
                        temperatureSensor.IsEffective = true;
                        // devId is not read from the XML; the caller's value is copied onto every
                        // row.
                        temperatureSensor.DevId = devId;
                        // These defaults are set before the attributes are read, so an Item
                        // without TempDescr reports "Center" and one without TempIndex reports 1.
                        // A present attribute overwrites the default.
                        temperatureSensor.TempDescr = "Center";
                        temperatureSensor.TempIndex = 1;
                        if (item.Attribute("TempDescr") != null)
                        {
                            temperatureSensor.TempDescr = item.Attribute("TempDescr").Value;
                        }
                        if (item.Attribute("TempUnitId") != null)
                        {
                            temperatureSensor.TempUnitId = CommonUtils.ObjectToInt32(item.Attribute("TempUnitId").Value);
                        }
                        if (item.Attribute("TempIndex") != null)
                        {
                            temperatureSensor.TempIndex = CommonUtils.ObjectToInt32(item.Attribute("TempIndex").Value);
                        }
                        if (item.Attribute("TempCurrent") != null)
                        {
                            // The current reading and both thresholds are stored as integers
                            // through ObjectToInt32, like the unit id and index.
                            temperatureSensor.TempCurrent = CommonUtils.ObjectToInt32(item.Attribute("TempCurrent").Value);
                        }
                        if (item.Attribute("TempThresholdLow") != null)
                        {
                            temperatureSensor.TempThresholdLow = CommonUtils.ObjectToInt32(item.Attribute("TempThresholdLow").Value);
                        }
                        if (item.Attribute("TempThresholdHigh") != null)
                        {
                            temperatureSensor.TempThresholdHigh = CommonUtils.ObjectToInt32(item.Attribute("TempThresholdHigh").Value);
                        }
                        temperature.Add(temperatureSensor);
                    }
                    return temperature;
                }
                return null;
            }
            catch (System.Exception ex)
            {
                Singleton.WriteException(ex, MitaLix.Common.DiagnoseGrade.ERROR, true);
                return null;
            }
        }

        /// <summary>
        /// Ospf neighbor传感器
        /// </summary>
        public static List<OspfNbrSensor> OspfNbrAnalyze(string strResultXml, String strOid,string devId, string pbsn, List<IP2IfName> ipIfNames)
        {
            XElement entryNodes = null;
            List<OspfNbrSensor> ospfNbrs = null;
            try
            {
                XmlUtils.StringToXmlDocument(strResultXml);
                entryNodes = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_Extension/ospfNbrEntry");
                if (entryNodes != null)
                {
                    ospfNbrs = new List<OspfNbrSensor>();
                    foreach (XElement item in entryNodes.Elements("Item"))
                    {
                        OspfNbrSensor ospfNbrSensor = new OspfNbrSensor();
                        ospfNbrSensor.ExecTime = DateTime.Now;
                        ospfNbrSensor.IsEffective = true;
                        // devId and pbsn come from the caller and are stamped on each neighbour
                        // row. isCompleted starts as false on every row.
                        ospfNbrSensor.DevId = devId;
                        ospfNbrSensor.Pbsn = pbsn;
                        ospfNbrSensor.isCompleted = false;
                        if(item.Attribute("ospfNbrIpAddr")!=null)
                        {
                            ospfNbrSensor.Address = item.Attribute("ospfNbrIpAddr").Value;
                        }
                        if (item.Attribute("ospfNbrAddressLessIndex") != null)
                        {
                            // The address-less index is stored as Interface text exactly as given;
                            // it is not resolved to an interface name here.
                            ospfNbrSensor.Interface = item.Attribute("ospfNbrAddressLessIndex").Value;
                        }
                        if (item.Attribute("ospfNbrRtrId") != null)
                        {
                            ospfNbrSensor.NeighborId = item.Attribute("ospfNbrRtrId").Value;
                        }
                        if (item.Attribute("ospfNbrPriority") != null)
                        {
                            ospfNbrSensor.Priority = item.Attribute("ospfNbrPriority").Value;
                        }
                        if(item.Attribute("ospfNbrState")!=null)
                        {
                            // Only the neighbour state is mapped through StatusMappingManage. The
                            // address, router id and priority stay raw strings.
                            ospfNbrSensor.State = StatusMappingManage.GetOspfState(strOid, item.Attribute("ospfNbrState").Value);
                        }
                        ospfNbrs.Add(ospfNbrSensor);
                    }
                    return ospfNbrs;
                }
                return null;
            }
            catch (System.Exception ex)
            {
                Singleton.WriteException(ex, MitaLix.Common.DiagnoseGrade.ERROR, true);
                return null;
            }
        }

        /// <summary>
        /// Vpls配置
        /// </summary>
        public static List<VplsInfoSensor> VplsInfoAnalyze(string strResultXml, String strOid, string devId)
        {
            XElement entryNodes = null;
            List<VplsInfoSensor> vplsInfo = null;
            try
            {
                XmlUtils.StringToXmlDocument(strResultXml);
                // Three sections are read in order. dVplsConfigEntry builds one VplsInfoSensor per
                // instance, then the rows of dVplsPwBindEntry and dVplsAcBindEntry are attached to
                // those instances by dVplsConfigIndex. Without the config section the method
                // returns null and the two bind sections are never read.
                entryNodes = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_Extension/dVplsConfigEntry");
                if (entryNodes != null)
                {
                    vplsInfo = new List<VplsInfoSensor>();
                    foreach (XElement item in entryNodes.Elements("Item"))
                    {
                        VplsInfoSensor vplsPwSensor = new VplsInfoSensor();
                        
                        vplsPwSensor.ExecTime = DateTime.Now;
                        vplsPwSensor.IsEffective = true;
                        vplsPwSensor.DevId = devId;
                        // Both child lists start empty for each instance, so the PW and AC passes
                        // below can Add to them directly.
                        vplsPwSensor.VplsAcList = new List<VplsAcSensor>();
                        vplsPwSensor.VplsPwList = new List<VplsPwSensor>();
                        if (item.Attribute("dVplsConfigIndex") != null)
                        {
                            // The index stays a string. The later matching compares strings
                            // exactly, so "01" and "1" would not match.
                            vplsPwSensor.VplsIndex = item.Attribute("dVplsConfigIndex").Value;
                        }
                        if (item.Attribute("dVplsConfigName") != null)
                        {
                            vplsPwSensor.VplsName = item.Attribute("dVplsConfigName").Value;
                        }
                        if (item.Attribute("dVplsConfigOperStatus") != null)
                        {
                            vplsPwSensor.OperStatus = StatusMappingManage.GetVplsOperStatus(strOid, item.Attribute("dVplsConfigOperStatus").Value);
                        }
                        if (item.Attribute("dVplsConfigServiceType") != null)
                        {
                            vplsPwSensor.ServiceType = StatusMappingManage.GetVplsServiceType(strOid, item.Attribute("dVplsConfigServiceType").Value);
                        }
                        if (item.Attribute("dVplsConfigMtu") != null)
                        {
                            vplsPwSensor.Mtu = item.Attribute("dVplsConfigMtu").Value;
                        }
                        if (item.Attribute("dVplsConfigMacLimit") != null)
                        {
                            vplsPwSensor.MacLimit = item.Attribute("dVplsConfigMacLimit").Value;
                        }
                        if (item.Attribute("dVplsConfigEgressVlanMode") != null)
                        {
                            vplsPwSensor.EgressVlanMode = StatusMappingManage.GetVplsEgressVlanMode(strOid, item.Attribute("dVplsConfigEgressVlanMode").Value);
                        }
                        vplsInfo.Add(vplsPwSensor);
                    }

                    //PW
                    var entryNodesPw = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_Extension/dVplsPwBindEntry");
                    // The PW section is optional. When it is absent, every VplsPwList stays empty.
                    if (entryNodesPw != null)
                    {
                        foreach (XElement item in entryNodesPw.Elements("Item"))
                        {
                            VplsPwSensor pw = new VplsPwSensor();
                            if (item.Attribute("dVplsConfigIndex") != null)
                            {
                                pw.VplsIndex = item.Attribute("dVplsConfigIndex").Value;
                            }
                            if (item.Attribute("dVplsPwBindIndex") != null)
                            {
                                pw.PwIndex = item.Attribute("dVplsPwBindIndex").Value;
                            }
                            if (item.Attribute("dVplsPwBindPeerAddrType") != null)
                            {
                                pw.PeerAddrType = item.Attribute("dVplsPwBindPeerAddrType").Value;
                            }
                            if (item.Attribute("dVplsPwBindPeerAddr") != null)
                            {
                                pw.PeerAddr = item.Attribute("dVplsPwBindPeerAddr").Value;
                            }
                            if (item.Attribute("dVplsPwBindPwID") != null)
                            {
                                pw.PwId = item.Attribute("dVplsPwBindPwID").Value;
                            }
                            if (item.Attribute("dVplsPwBindType") != null)
                            {
                                pw.Type = StatusMappingManage.GetVplsPwType(strOid, item.Attribute("dVplsPwBindType").Value);
                            }
                            if (item.Attribute("dVplsPwBindOperStatus") != null)
                            {
                                pw.OperStatus = StatusMappingManage.GetVplsPwOperStatus(strOid, item.Attribute("dVplsPwBindOperStatus").Value);
                            }
                            // Each PW is attached to the first instance with an equal VplsIndex. A
                            // PW whose index matches no configured instance is not kept. For
                            // example, with config indexes 1 and 2, a PW row with index 3 is
                            // discarded.
                            var v = vplsInfo.Where(t => t.VplsIndex == pw.VplsIndex).FirstOrDefault();
                            if (v != null)
                            {
                                v.VplsPwList.Add(pw);
                            }
                        }
                    }

                    //AC
                    var entryNodesAc = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_Extension/dVplsAcBindEntry");
                    if (entryNodesAc != null)
                    {
                        // Port data for devId is loaded once per call, only when the AC section
                        // exists, and is reused for every AC row.
                        var portInfos = PortInfoAccess.GetPortInfo(devId);
                        foreach (XElement item in entryNodesAc.Elements("Item"))
                        {
                            VplsAcSensor ac = new VplsAcSensor();
                            if (item.Attribute("dVplsConfigIndex") != null)
                            {
                                ac.VplsIndex = item.Attribute("dVplsConfigIndex").Value;
                            }
                            if (item.Attribute("dVplsAcBindIndex") != null)
                            {
                                ac.AcIndex = item.Attribute("dVplsAcBindIndex").Value;
                            }
                            // LocalAc is built only when both the port ifIndex and the VLAN are
                            // present; otherwise it is left unset.
                            if (item.Attribute("dVplsAcBindPortIfIndex") != null && item.Attribute("dVplsAcBindPortVlan") != null)
                            {
                                var ifIndex = item.Attribute("dVplsAcBindPortIfIndex").Value;
                                // An empty ifIndex, or no port data, skips the lookup and keeps
                                // the raw number.
                                if (!string.IsNullOrEmpty(ifIndex) && portInfos != null && portInfos.Any())
                                {
                                    // Ports are matched on the string form of their ifIndex, and a
                                    // match replaces the number with its ifName. For example,
                                    // ifIndex "5" with VLAN "100" and a port whose ifIndex is 5
                                    // and ifName is "port5" gives "port5-100". With no matching
                                    // port the result is "5-100".
                                    var portInfo = portInfos.Where(t => t.ifIndex.ToString() == ifIndex).FirstOrDefault();
                                    if (portInfo != null)
                                    {
                                        ifIndex = portInfo.ifName;
                                    }
                                }
                                ac.LocalAc = ifIndex + "-" + item.Attribute("dVplsAcBindPortVlan").Value;
                            }
                            if (item.Attribute("dVplsAcBindOperStatus") != null)
                            {
                                ac.OperStatus = StatusMappingManage.GetVplsAcOperStatus(strOid, item.Attribute("dVplsAcBindOperStatus").Value);
                            }
                            // Follows the same rule as the PW pass: an AC row whose VplsIndex
                            // matches no instance is not kept.
                            var v = vplsInfo.Where(t => t.VplsIndex == ac.VplsIndex).FirstOrDefault();
                            if (v != null)
                            {
                                v.VplsAcList.Add(ac);
                            }
                        }
                    }
                    // A config section with no Item children still reaches here and returns an
                    // empty list.
                    return vplsInfo;
                }
                return null;
            }
            catch (System.Exception ex)
            {
                Singleton.WriteException(ex, MitaLix.Common.DiagnoseGrade.ERROR, true);
                return null;
            }
        }

        /// <summary>
        /// ErrDisablePortInfo
        /// </summary>
        public static List<ErrDisPortInfo> ErrorDisablePortAnalyze(string strResultXml, String strOid)
        {
            XElement entryNodes = null;
            // Keyed by ifIndex, so several disable reasons for one port collapse into a single
            // entry.
            Dictionary<int, ErrDisPortInfo> errdisPorts = null;
            try
            {
                // G1 and G2 rows share this dictionary, so a port listed in both sections is also
                // merged into one entry.
                errdisPorts = new Dictionary<int, ErrDisPortInfo>();
                XmlUtils.StringToXmlDocument(strResultXml);
                //G1
                entryNodes = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_Extension/G1_ErrorDisableEntry");
                if (entryNodes != null)
                {
                    foreach (XElement item in entryNodes.Elements("Item"))
                    {
                        ErrDisPortInfo errdisPort = new ErrDisPortInfo();
                        // Without this attribute, ifIndex keeps whatever ErrDisPortInfo starts
                        // with, so all such rows fall under that one key.
                        if (item.Attribute("swL2PortInfoPortIndex") != null)
                        {
                            errdisPort.ifIndex = CommonUtils.ObjectToInt32(item.Attribute("swL2PortInfoPortIndex").Value);
                        }
                        if (item.Attribute("swL2PortInfoMediumType") != null)
                        {
                            errdisPort.MediumType = CommonUtils.ObjectToInt32(item.Attribute("swL2PortInfoMediumType").Value);
                        }
                        if (item.Attribute("swL2PortInfoErrorDisabled") != null)
                        {
                            // The same raw value is stored as a number and also, mapped per
                            // strOid, as reason text.
                            var errDisabled = item.Attribute("swL2PortInfoErrorDisabled").Value;
                            errdisPort.ErrorDisabled = CommonUtils.ObjectToInt32(errDisabled);
                            errdisPort.DisableReason = StatusMappingManage.GetErrorDisabled(strOid, errDisabled);
                        }
                        // For a repeated port, only the new reason is appended to the entry
                        // already kept, with a comma between them; the other fields stay as set by
                        // the first row. For example, two rows for port 7 with reasons A and then
                        // B give one entry whose reason is "A,B".
                        if (errdisPorts.ContainsKey(errdisPort.ifIndex))
                        {
                            var errdisPortEx = errdisPorts[errdisPort.ifIndex];
                            errdisPortEx.DisableReason += ("," + errdisPort.DisableReason);
                        }
                        else
                        {
                            errdisPorts.Add(errdisPort.ifIndex, errdisPort);
                        }
                    }
                }
                //G2
                entryNodes = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_Extension/G2_ErrorDisableEntry");
                if (entryNodes != null)
                {
                    foreach (XElement item in entryNodes.Elements("Item"))
                    {
                        ErrDisPortInfo errdisPort = new ErrDisPortInfo();
                        // G2 rows carry no medium type attribute, so the medium type is fixed at 1
                        // for every G2 row.
                        errdisPort.MediumType = 1;
                        if (item.Attribute("dErrDisIfStatusIfIndex") != null)
                        {
                            errdisPort.ifIndex = CommonUtils.ObjectToInt32(item.Attribute("dErrDisIfStatusIfIndex").Value);
                        }
                        if (item.Attribute("dErrDisIfStatusDisReasonIndex") != null)
                        {
                            var errDisabled = item.Attribute("dErrDisIfStatusDisReasonIndex").Value;
                            errdisPort.ErrorDisabled = CommonUtils.ObjectToInt32(errDisabled);
                            // G2 reason codes go through GetErrDisReason, which is a different
                            // mapping from the GetErrorDisabled used for G1.
                            errdisPort.DisableReason = StatusMappingManage.GetErrDisReason(strOid, errDisabled);
                        }
                        if (errdisPorts.ContainsKey(errdisPort.ifIndex))
                        {
                            var errdisPortEx = errdisPorts[errdisPort.ifIndex];
                            errdisPortEx.DisableReason += ("," + errdisPort.DisableReason);
                        }
                        else
                        {
                            errdisPorts.Add(errdisPort.ifIndex, errdisPort);
                        }
                    }
                }
                // An empty dictionary becomes null, so a device with no error-disabled ports looks
                // the same to callers as a parse failure. Entries come back in the dictionary's
                // enumeration order, not sorted by ifIndex.
                return errdisPorts.Any() ? errdisPorts.Select(t => t.Value).ToList() : null;

            }
            catch (System.Exception ex)
            {
                // Unlike the other catch blocks, this one logs the whole input XML first and then
                // the exception.
                Singleton.WriteMsg($"ErrorDisablePortAnalyze exception: {strResultXml}", MitaLix.Common.DiagnoseGrade.ERROR, true, true);
                Singleton.WriteException(ex, MitaLix.Common.DiagnoseGrade.ERROR, true);
                return null;
            }
        }
    }
}
