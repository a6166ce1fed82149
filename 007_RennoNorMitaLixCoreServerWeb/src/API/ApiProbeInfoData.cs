/*
 * Converts probe records from the device layer into ApiProbeInfo objects and serializes them with
 * a status code and message. Two static GetJSON overloads accept either a list or a single probe.
 * Both create an empty instance, set the code and message, fill data through the matching
 * SaveProbeInfos overload, then call toJSON. The two paths treat missing input differently: the
 * list path leaves data null, while the single-probe path yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerWeb.API
{
    [DataContract]
    public class ApiProbeInfoData
    {
        [DataMember()]
        public int status_code { get; set; }
        [DataMember()]
        public string message { get; set; }
        [DataMember()]
        public List<ApiProbeInfo> data { get; set; }


        public static string GetJSON(List<DeviceManager.ProbeInfo> list,int code=ApiStatusCode.STATUS_SUCCESS,string msg="SUCCESS")
        {
            ApiProbeInfoData obj = new ApiProbeInfoData();
            obj.status_code = code;
            obj.message = msg;
            obj.SaveProbeInfos(list);
            return obj.toJSON();
        }
        public static string GetJSON(DeviceManager.ProbeInfo probe, int code = ApiStatusCode.STATUS_SUCCESS, string msg = "SUCCESS")
        {
            ApiProbeInfoData obj = new ApiProbeInfoData();
            obj.status_code = code;
            obj.message = msg;
            obj.SaveProbeInfos(probe);
            return obj.toJSON();
        }
        public string toJSON()
        {
           return Common.CommonMethods.ObjectToJSON<ApiProbeInfoData>(this);
        }
        /// <summary>
        /// A null or empty list leaves data null. Null items are skipped, so data can be shorter
        /// than list.
        /// </summary>
        private void SaveProbeInfos(List<DeviceManager.ProbeInfo> list)
        {
            if (list != null && list.Any())
            {
                List<ApiProbeInfo> probes = new List<ApiProbeInfo>();
                foreach (DeviceManager.ProbeInfo item in list)
                {
                    if (item != null)
                    {
                        probes.Add(this.ProbeInfoToApiProbeInfo(item));
                    }
                }
                this.data = probes;
            }
        }
        /// <summary>
        /// data is always a list here: one element when p is given, empty when p is null.
        /// </summary>
        private void SaveProbeInfos(DeviceManager.ProbeInfo p)
        {
            this.data = new List<ApiProbeInfo>();
            if (p != null)
            {
                this.data.Add(this.ProbeInfoToApiProbeInfo(p));
            }
        }
        /// <summary>
        /// Never returns null. For a null item it returns an ApiProbeInfo with default field
        /// values. Version is filled from CurrentVersion.
        /// </summary>
        private ApiProbeInfo ProbeInfoToApiProbeInfo(DeviceManager.ProbeInfo item)
        {
            ApiProbeInfo pbi = new ApiProbeInfo();
            if (item != null)
            {
                pbi.PBID = item.PBID;
                pbi.PBSN = item.PBSN;
                pbi.Online = item.Online;
                pbi.IP = item.IP;
                pbi.MAC = item.MAC;
                pbi.Name = item.Name;
                pbi.Version = item.CurrentVersion;
                pbi.Location = item.Location;
                pbi.Description = item.Description;
                pbi.AutoDiscover = item.AutoDiscover;
                pbi.Interval = item.Interval;
                pbi.Active = item.Active;
            }
            return pbi;
        }
       
    }
}
