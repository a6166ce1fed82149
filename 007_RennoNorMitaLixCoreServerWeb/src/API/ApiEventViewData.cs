/*
 * Builds the paged event list the API returns. Each SensorEventView is flattened into an
 * ApiEventViewInfo made of text fields. The result is wrapped with a status code, a message and
 * the caller's page data before JSON serialization. Unlike ApiRTEventViewData, it carries a page
 * object and DataContract attributes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.API
{
    [DataContract()]
    public class ApiEventViewData
    {
        [DataMember()]
        public int status_code { get; set; }
        [DataMember()]
        public string message { get; set; }
        [DataMember()]
        public ApiPageData page { get; set; }
        [DataMember()]
        public List<ApiEventViewInfo> data { get; set; }

        public ApiEventViewData() { }
        public ApiEventViewData(List<SensorEventView> list, ApiPageData page, int code = ApiStatusCode.STATUS_SUCCESS, string msg = "SUCCESS")
        {
            this.status_code = code;
            this.message = msg;
            this.page = page;
            this.ToJsonData(list);
        }

        public string toJSON()
        {
            return Common.CommonMethods.ObjectToJSON<ApiEventViewData>(this);
        }
        /// <summary>
        /// data stays null for a null or empty list. Enums are rendered with ToString, so the JSON
        /// holds member names rather than integers; an undefined value shows as its number.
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
                    // Zero-padded date and 24-hour time. The value is formatted as stored, with no
                    // time zone conversion.
                    item.time = i.SensorTime.ToString("yyyy-MM-dd HH:mm:ss");
                    item.sensorType = i.SensorType.ToString();
                    item.sensor = i.SensorName;
                    item.source = i.DeviceName;
                    // The alert text comes from CommonMethods.GetTransferAlertMsg, which receives
                    // the whole event. originalMessage keeps the raw sensor value.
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
