/*
 * Generic wrapper that pairs a list of sensor entries of any type T with optional query
 * parameters, a status code and a message for JSON output.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerWeb.API
{
    [DataContract()]
    public class ApiSensorData<T>
    {
        [DataMember()]
        public int status_code { get; set; }
        [DataMember()]
        public string message { get; set; }
        /// <summary>
        /// Private, so it can be set only through the constructor, yet it is still marked
        /// DataMember.
        /// </summary>
        [DataMember()]
        private ApiSensorParam parameter { get; set; }
        [DataMember()]
        public List<T> data { get; set; }

        public ApiSensorData() { }
        public ApiSensorData(List<T> sensor, ApiSensorParam info = null, int code = ApiStatusCode.STATUS_SUCCESS, string msg = "SUCCESS")
        {
            this.status_code = code;
            this.message = msg;
            this.parameter = info;
            this.data = sensor;
        }

        public string toJSON()
        {
            return Common.CommonMethods.ObjectToJSON<ApiSensorData<T>>(this);
        }
    }
}
