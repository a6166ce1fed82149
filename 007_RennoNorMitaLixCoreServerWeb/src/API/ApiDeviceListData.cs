/*
 * Maps interface view records into a paged response and declares the shapes for probes, discovery,
 * devices and tasks. ApiInterfaceViewData stores the status, message and given page object.
 * ToJsonData then copies each InterfaceInfoView into an ApiInterfaceViewInfo, renaming the MAC
 * fields, formatting the update time as text and rebuilding its VLAN entries as ApiVLANInfo.
 * toJSON passes the finished object to CommonMethods.ObjectToJSON. The remaining classes are
 * property bags with no logic of their own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.Common;

using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.API
{
    public class ApiInterfaceViewData
    {
        public int status_code { get; set; }
        public string message { get; set; }
        public ApiPageData page { get; set; }
        public List<ApiInterfaceViewInfo> data { get; set; }

        public ApiInterfaceViewData()
        {
        }

        /// <summary>
        /// page is stored as passed, including null, and nothing here checks it against the list
        /// length.
        /// </summary>
        public ApiInterfaceViewData(List<InterfaceInfoView> list, ApiPageData page, int code = ApiStatusCode.STATUS_SUCCESS, string msg = "SUCCESS")
        {
            this.status_code = code;
            this.message = msg;
            this.page = page;

            ToJsonData(list);
        }

        public string toJSON()
        {
            return CommonMethods.ObjectToJSON<ApiInterfaceViewData>(this);
        }

        public void ToJsonData(List<InterfaceInfoView> list)
        {
            // A null or empty list leaves data null. A list holding only null items produces an
            // empty data list, because dataList is assigned after the loop.
            if (list != null && list.Any())
            {
                List<ApiInterfaceViewInfo> dataList = new List<ApiInterfaceViewInfo>();
                ApiInterfaceViewInfo data;
                ApiVLANInfo vlanInfo;
                foreach (InterfaceInfoView item in list)
                {
                    // Null entries are skipped, so the output can be shorter than the input list.
                    if (item != null)
                    {
                        data = new ApiInterfaceViewInfo();
                        data.devId = item.devId;
                        data.sysName = item.sysName;
                        data.ip = item.ip;
                        data.modelName = item.modelName;
                        data.pbsn = item.pbsn;
                        data.probeName = item.probeName;
                        data.ifIndex = item.ifIndex;
                        data.ifName = item.ifName;
                        data.ifDesc = item.ifDesc;
                        // The interface's own MAC becomes ifPhysAddress, and the learned MAC, MAC
                        // list and interface name become the connected fields.
                        data.ifPhysAddress = item.ifMac;
                        data.connectedMac = item.learnedMac;
                        data.connectedMacList = item.learnedMacList;
                        data.connectedIfName = item.learnedIfName;
                        // Uses a 24-hour clock with zero-padded fields. The ':' in a custom format
                        // is the current culture's time separator.
                        data.updateTime = item.updateTime.ToString("yyyy-MM-dd HH:mm:ss");

                        // vlanInfo is always set, so every item that is emitted serializes an
                        // empty VLAN list rather than null when the source has no VLANs.
                        data.vlanInfo = new List<ApiVLANInfo>();
                        if (item.vlanInfo != null && item.vlanInfo.Any())
                        {
                            foreach (VLANInfo vlan in item.vlanInfo)
                            {
                                vlanInfo = new ApiVLANInfo();
                                vlanInfo.vlanId = vlan.vlanId;
                                vlanInfo.vlanName = vlan.vlanName;
                                vlanInfo.vlanPortStatus = vlan.vlanPortStatus;
                                vlanInfo.vlanType = vlan.vlanType;
                                data.vlanInfo.Add(vlanInfo);
                            }
                        }
                        dataList.Add(data);
                    }
                }
                this.data = dataList;
            }
        }
    }
    public class ApiProbeInfo
    {
        public String PBID { get; set; }
        public String PBSN { get; set; }
        public bool Online { get; set; }
        public String IP { get; set; }
        public String MAC { get; set; }
        public String Name { get; set; }
        public String Version { get; set; }
        public String Location { get; set; }
        public String Description { get; set; }
        public bool AutoDiscover { get; set; }
        public int Interval { get; set; }
        public bool Active { get; set; }
    }

    /// <summary>
    /// Bundles the discovery settings: an SNMP version and a list of SNMP configuration strings,
    /// plus the IP version, the coverage type and its text parameter IPPara.
    /// </summary>
    public class ApiDiscoverPara
    {
        public string id { get; set; }
        public string Name { get; set; }
        public string PBSN { get; set; }
        public SNMPVersion SNMPVersion { get; set; }
        public List<string> SNMPConfig { get; set; }
        public IPVersionType IPVersion { get; set; }
        public IPCoverageType IPCoverageType { get; set; }
        public string IPPara { get; set; }
    }

    /// <summary>
    /// Unlike in the task result classes, discoverTime is a DateTime, so its text form is left to
    /// the serializer. Supported task kinds are strings, while sensor types are integer codes.
    /// </summary>
    public class ApiDeviceInfo
    {
        public string devId { get; set; }
        public DeviceRunStatus status { get; set; }
        public string oid { get; set; }
        public string sysName { get; set; }
        public string ip { get; set; }
        public string mac { get; set; }
        public string deviceType { get; set; }
        public string modelName { get; set; }
        public string snmpPrivilege { get; set; }
        public string fwVersion { get; set; }
        public string hwVersion { get; set; }
        public string serialNumber { get; set; }
        public DateTime discoverTime { get; set; }
        public string vendor { get; set; }
        public String location { get; set; }
        public String contact { get; set; }
        public String description { get; set; }
        public List<String> supportTaskKind { get; set; }
        public List<int> supportSensorType { get; set; }

        public ApiDeviceInfo()
        {
        }
    }

    public class ApiSnmpTaskResultInfo
    {
        public string devId { get; set; }
        public string result { get; set; }

        public ApiSnmpTaskResultInfo()
        {
        }
    }

    /// <summary>
    /// Times are carried as preformatted strings. taskResultDetail holds ApiTaskResultDetail
    /// entries, each keyed by device id, IP and MAC.
    /// </summary>
    public class ApiTaskResultInfo
    {
        public string taskId { get; set; }
        public string createTime { get; set; }
        public string startTime { get; set; }
        public string endTime { get; set; }
        public TaskState taskState { get; set; }

        public string taskKind { get; set; }
        public string taskResult { get; set; }
        public List<ApiTaskResultDetail> taskResultDetail { get; set; }

        public ApiTaskResultInfo()
        {
        }
    }

    public class ApiTaskResultDetail
    {
        public string devId { get; set; }
        public string devIP { get; set; }
        public string devMac { get; set; }
        public string status { get; set; }
        public string content { get; set; }

        public ApiTaskResultDetail()
        {
        }
    }
}
