/*
 * Wraps per-device results of an SNMP task for the API, together with a finished flag, a status
 * code and a message. One constructor stores ApiSnmpTaskResultInfo objects that are already built.
 * The other, used by the static GetJSON, reduces each CustomSensorView to its device id and
 * result. GetJSON defaults finished to false and the message to "SUCCESS".
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.API
{
    [DataContract()]
    public class ApiSnmpTaskResultInfoData
    {
        [DataMember()]
        public int status_code { get; set; }
        [DataMember()]
        public string message { get; set; }
        [DataMember()]
        public bool finished { get; set; }
        [DataMember()]
        public List<ApiSnmpTaskResultInfo> data { get; set; }

        public ApiSnmpTaskResultInfoData() { }
        public ApiSnmpTaskResultInfoData(List<ApiSnmpTaskResultInfo> data,bool finished, int code, string msg)
        {
            this.status_code = code;
            this.message = msg;
            this.finished = finished;
            this.data = data;
        }
        public ApiSnmpTaskResultInfoData(List<CustomSensorView> data, bool finished, int code, string msg)
        {
            this.status_code = code;
            this.message = msg;
            this.finished = finished;
            this.ToSnmpTaskResultInfo(data);
        }
        public string toJSON()
        {
            return Common.CommonMethods.ObjectToJSON<ApiSnmpTaskResultInfoData>(this);
        }
        public static string GetJSON(List<CustomSensorView> data, bool finished = false, int code = ApiStatusCode.STATUS_SUCCESS, string msg = "SUCCESS")
        {
            return new ApiSnmpTaskResultInfoData(data,finished,code,msg).toJSON();
        }
        /// <summary>
        /// data stays null for null or empty input. Only the device id, read through item.Device,
        /// and the result carry over; every other part of CustomSensorView is dropped.
        /// </summary>
        private void ToSnmpTaskResultInfo(List<CustomSensorView> list)
        {
            if (list != null && list.Any())
            {
                this.data = new List<ApiSnmpTaskResultInfo>();
                ApiSnmpTaskResultInfo taskInfo;
                foreach (var item in list)
                {
                    taskInfo = new ApiSnmpTaskResultInfo();
                    taskInfo.devId = item.Device._id;
                    taskInfo.result = item.Result;
                    this.data.Add(taskInfo);
                }
            }
        }
    }
}
