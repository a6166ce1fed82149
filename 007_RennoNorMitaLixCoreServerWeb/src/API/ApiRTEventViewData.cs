/*
 * Performs the same SensorEventView-to-ApiEventViewInfo conversion as ApiEventViewData, but
 * carries no page data.
 */
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.API
{
    /// <summary>
    /// Has no DataContract or DataMember attributes, so the members ObjectToJSON writes depend on
    /// how it handles types without them.
    /// </summary>
    public class ApiRTEventViewData
    {
        public int status_code { get; set; }
        public string message { get; set; }
        public List<ApiEventViewInfo> data { get; set; }

        public ApiRTEventViewData() { }
        public ApiRTEventViewData(List<SensorEventView> list, int code = ApiStatusCode.STATUS_SUCCESS, string msg = "SUCCESS")
        {
            this.status_code = code;
            this.message = msg;
            this.ToJsonData(list);
        }

        public string toJSON()
        {
            return CommonMethods.ObjectToJSON<ApiRTEventViewData>(this);
        }
        /// <summary>
        /// Repeats ApiEventViewData.ToJsonData field for field, so a change to an event field has
        /// to be made in both. data stays null for null or empty input.
        /// </summary>
        public void ToJsonData(List<SensorEventView> list)
        {
            if (list != null && list.Any())
            {
                List<ApiEventViewInfo> tmp = new List<ApiEventViewInfo>();
                ApiEventViewInfo item;
                foreach (var i in list)
                {
                    item = new ApiEventViewInfo();
                    item.eventType = i.EventLevel.ToString();
                    item.time = i.SensorTime.ToString("yyyy-MM-dd HH:mm:ss");
                    item.sensorType = i.SensorType.ToString();
                    item.sensor = i.SensorName;
                    item.source = i.DeviceName;
                    item.alertMessage = CommonMethods.GetTransferAlertMsg(i);
                    item.originalMessage = i.SensorValue;
                    item.transitionLog = i.HasHistory;
                    item.eventId = i.EventId;
                    tmp.Add(item);
                }
                this.data = tmp;
            }

        }
    }
}
