/*
 * Turns PermDevice records into the device list the API returns and adds a status code and
 * message. CommonMethods.ObjectToJSON then serializes the result to JSON. The static GetJSON uses
 * the PermDevice constructor. That constructor copies each device's fields into an ApiDeviceInfo,
 * then attaches the supported task kinds looked up by OID and the sensor types looked up by device
 * id. The other constructor takes ApiDeviceInfo objects that are already built and stores them as
 * given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.API
{
    [DataContract()]
    public class ApiDeviceData
    {
        [DataMember()]
        public int status_code { get; set; }
        [DataMember()]
        public string message { get; set; }
        [DataMember()]
        public List<ApiDeviceInfo> data { get; set; }

        public ApiDeviceData() { }
        /// <summary>
        /// Stores the given devs list itself as data; the ApiDeviceInfo objects are not rebuilt.
        /// </summary>
        public ApiDeviceData(List<ApiDeviceInfo> devs, Dictionary<string, List<TaskKind>> dict, int code,string msg)
        {
            this.status_code = code;
            this.message = msg;
            this.data = devs;
        }
        public ApiDeviceData(List<PermDevice> devs, Dictionary<string, List<TaskKind>> dict,Dictionary<string,List<int>> sensorDict, int code, string msg)
        {
            this.status_code = code;
            this.message = msg;
            this.PermDeviceToApiDevice(devs, dict, sensorDict);
        }
        public string toJSON()
        {
            return Common.CommonMethods.ObjectToJSON<ApiDeviceData>(this);
        }
        public static string GetJSON(List<PermDevice> devs, Dictionary<string, List<TaskKind>> dict,Dictionary<string, List<int>> sensorDict, int code = ApiStatusCode.STATUS_SUCCESS, string msg = "SUCCESS")
        {
            return new ApiDeviceData(devs, dict,sensorDict, code, msg).toJSON();
        }

        /// <summary>
        /// Leaves data null when devs is null or empty. Null entries are skipped, so data can hold
        /// fewer items than devs.
        /// </summary>
        private void PermDeviceToApiDevice(List<PermDevice> devs, Dictionary<string, List<TaskKind>> dict, Dictionary<string, List<int>> sensorDict)
        {
            if (devs != null && devs.Any())
            {
                this.data = new List<ApiDeviceInfo>();
                ApiDeviceInfo info;
                List<TaskKind> taskKinds;
                foreach (var item in devs)
                {
                    if (item != null)
                    {
                        info = new ApiDeviceInfo();
                        info.devId = item._id;
                        info.status = item.RunStatus;
                        info.oid = item.OID;
                        info.ip = item.IP;
                        info.mac = item.MAC;
                        info.deviceType = CommonMethods.GetDevType(item.ProductName, item.IsCustom);
                        info.modelName = item.Module;
                        // Three-way mapping: a null IsRO gives "", true gives "RO" and false gives
                        // "RW".
                        info.snmpPrivilege = item.IsRO == null ? "" : (item.IsRO.GetValueOrDefault() && item.IsRO.HasValue ? "RO" : "RW");
                        info.fwVersion = item.Firmware;
                        info.hwVersion = item.Hardware;
                        info.serialNumber = item.SerialNumber;
                        info.discoverTime = item.DiscoveredTime;
                        info.vendor = item.Vendor;
                        info.location = item.Location;
                        info.contact = item.Contact;
                        info.description = item.Description;
                        info.sysName = item.DeviceName;
                        // Starts as an empty list, so a device whose OID has no entry in dict
                        // still reports [] rather than null.
                        info.supportTaskKind = new List<string>();
                        if (dict != null && dict.Any() && info.oid != null && dict.ContainsKey(info.oid))
                        {
                            // A null list stored under the OID counts as empty. Each TaskKind
                            // value is then turned into its declared enum member name by
                            // Enum.GetName.
                            taskKinds = dict[info.oid] ?? new List<TaskKind>();
                            info.supportTaskKind = taskKinds.Select(t => Enum.GetName(typeof(TaskKind), t)).ToList();
                        }
                        // supportSensorType is set only when sensorDict holds the device id;
                        // otherwise it keeps its default. The list from the dictionary is assigned
                        // by reference.
                        if (sensorDict != null && sensorDict.Any() && sensorDict.ContainsKey(info.devId))
                        {
                            info.supportSensorType = sensorDict[info.devId];
                        }
                        this.data.Add(info);
                    }
                }
            }
        }
    }
}
