/*
 * Converts discovery parameter sets in both directions between the DeviceManager DiscoverPara
 * model and the API's ApiDiscoverPara shape. The constructor and the static GetJSON map
 * DiscoverPara objects outward and serialize the wrapper with its status code and message. The
 * static ToDiscoverPara maps API objects back into DiscoverPara. Some field names differ between
 * the two shapes (SnmpVersion/SNMPVersion, CoverageType/IPCoverageType), so both mappings must be
 * updated together when a field is added.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using RennoNor.MitaLix.CoreServerWeb.Common;

namespace RennoNor.MitaLix.CoreServerWeb.API
{
    [DataContract()]
    public class ApiDiscoverParaData
    {
        [DataMember()]
        public int status_code { get; set; }
        [DataMember()]
        public string message { get; set; }
        [DataMember()]
        public List<ApiDiscoverPara> data { get; set; }


        public ApiDiscoverParaData() { }
        public ApiDiscoverParaData(List<DeviceManager.DiscoverPara> list, int code=ApiStatusCode.STATUS_SUCCESS, string msg="SUCCESS")
        {
            this.status_code = code;
            this.message = msg;
            this.ToApiDiscoverPara(list);
        }
        public static string GetJSON(List<DeviceManager.DiscoverPara> list, int code = ApiStatusCode.STATUS_SUCCESS, string msg = "SUCCESS")
        {
            return new ApiDiscoverParaData(list,code,msg).toJSON();
        }
        public string toJSON()
        {
            return CommonMethods.ObjectToJSON<ApiDiscoverParaData>(this);
        }
        /// <summary>
        /// Builds the list locally and assigns data only at the end. For null or empty input, data
        /// keeps its current value, which is null on a new instance. Null items are skipped.
        /// </summary>
        public void ToApiDiscoverPara(List<DeviceManager.DiscoverPara> list)
        {
            if (list != null && list.Any())
            {
                List<ApiDiscoverPara> data = new List<ApiDiscoverPara>();
                ApiDiscoverPara info;
                foreach (var item in list)
                {
                    if(item != null)
                    {
                        info = new ApiDiscoverPara();
                        // Only this direction carries the id; ToDiscoverPara does not copy it
                        // back.
                        info.id = item._id;
                        info.Name = item.Name;
                        info.PBSN = item.PBSN;
                        info.SNMPVersion = item.SnmpVersion;
                        info.SNMPConfig = item.SNMPConfig;
                        info.IPVersion = item.IPVersion;
                        info.IPCoverageType = item.CoverageType;
                        info.IPPara = item.IPPara;
                        data.Add(info);
                    }
                }
                this.data = data;
            }
        }

        /// <summary>
        /// Returns null, not an empty list, when list is null or empty, so callers have to check
        /// for null. The new DiscoverPara objects get no _id from the API items.
        /// </summary>
        public static List<DeviceManager.DiscoverPara> ToDiscoverPara(List<ApiDiscoverPara> list)
        {
            if (list != null && list.Any())
            {
                List<DeviceManager.DiscoverPara> paras = new List<DeviceManager.DiscoverPara>();
                DeviceManager.DiscoverPara dp;
                foreach (var item in list)
                {
                    dp = new DeviceManager.DiscoverPara();
                    dp.Name = item.Name;
                    dp.PBSN = item.PBSN;
                    dp.SnmpVersion = item.SNMPVersion;
                    dp.SNMPConfig = item.SNMPConfig;
                    dp.IPVersion = item.IPVersion;
                    dp.CoverageType = item.IPCoverageType;
                    dp.IPPara = item.IPPara;
                    paras.Add(dp);
                }
                return paras;
            }
            return null;
        }
    }
}
