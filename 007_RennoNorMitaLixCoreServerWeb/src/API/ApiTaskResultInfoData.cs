/*
 * Wraps a single ApiTaskResultInfo, not a list, with a status code and message for JSON output.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerWeb.API
{
    [DataContract()]
    public class ApiTaskResultInfoData
    {
        [DataMember()]
        public int status_code { get; set; }
        [DataMember()]
        public string message { get; set; }
        [DataMember()]
        public ApiTaskResultInfo data { get; set; }

        public ApiTaskResultInfoData() { }
        /// <summary>
        /// Takes its arguments as data, message, code. Most other wrappers put the code before the
        /// message, so positional calls must follow this order.
        /// </summary>
        public ApiTaskResultInfoData(ApiTaskResultInfo data, string message, int code)
        {
            this.status_code = code;
            this.message = message;
            this.data = data;
        }
        public string toJSON()
        {
            return Common.CommonMethods.ObjectToJSON<ApiTaskResultInfoData>(this);
        }

        public static string GetJSON(ApiTaskResultInfo info, string message, int code)
        {
            return new ApiTaskResultInfoData(info, message, code).toJSON();
        }
       
    }
}
