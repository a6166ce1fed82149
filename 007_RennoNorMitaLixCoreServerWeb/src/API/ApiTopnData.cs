/*
 * Builds a dashboard sensor list in which each DashBoardSensor becomes an ApiDashBoardSensor
 * holding the device id, IP, name and value. The list is wrapped with a status code and message
 * and serialized through CommonMethods.ObjectToJSON.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
namespace RennoNor.MitaLix.CoreServerWeb.API
{
    [DataContract()]
    public class ApiTopnData
    {
        [DataMember()]
        public int status_code { get; set; }
        [DataMember()]
        public string message { get; set; }
        [DataMember()]
        public List<ApiDashBoardSensor> data { get; set; }

        public ApiTopnData() { }
        public ApiTopnData(List<DashBoardSensor> data, int code = ApiStatusCode.STATUS_SUCCESS, string msg = "SUCCESS")
        {
            this.status_code = code;
            this.message = msg;
            this.ToJsonData(data);
        }

        public string toJSON()
        {
            return Common.CommonMethods.ObjectToJSON<ApiTopnData>(this);
        }
        /// <summary>
        /// data stays null for null or empty input; otherwise the input order is kept.
        /// </summary>
        public void ToJsonData(List<DashBoardSensor> list)
        {
            if (list != null && list.Any())
            {
                this.data = new List<ApiDashBoardSensor>();
                ApiDashBoardSensor sensor;
                foreach (var i in list)
                {
                    sensor = new ApiDashBoardSensor();
                    sensor.devId = i.DevId;
                    sensor.devIP = i.DevIP;
                    sensor.devName = i.DevName;
                    // Any negative reading becomes -1, while 0 and positive readings pass through.
                    // For example, -37 becomes -1 and 12 stays 12, so clients see one marker value
                    // for all negatives.
                    sensor.value=i.SensorValue<0? -1 : i.SensorValue;
                    this.data.Add(sensor);
                }
            }
        }
    }
}
