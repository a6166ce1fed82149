using System;
using RennoNor.MitaLix.CoreServerWeb.Common;

namespace RennoNor.MitaLix.CoreServerWeb.API
{
    /// <summary>
    /// Codes are grouped by range: -1 to 5 for global errors, 100 and up for request errors; each
    /// value must stay unique.
    /// </summary>
    public class ApiStatusCode
    {
        //GLOBAL ERROR
        public const int STATUS_INVALID_REQUEST = -1;           // Unknown source request/operation (Global)
        public const int STATUS_SUCCESS = 0;                    // Success (Common)
        public const int STATUS_UNKNOWN_ERROR = 1;              // unexpected Error (Server error or never foresee error) (Common)
        public const int STATUS_SERVICE_UNAVAILABLE = 2;        // Service unavailable (Global)
        public const int STATUS_UNSUPPORT_METHOD = 3;           // Unsupport HTTP method like (PUT, HEAD, DELETE) .. (Global)
        public const int STATUS_UNAUTHORIZED_IPADDRESS = 5;     // Un-authorized remote ip address (Whitelist) (Global)

        //REQUEST ERROR
        public const int STATUS_INVALID_PARAMETER = 100;        //Invalid Request/Parameter (Global)
        public const int STATUS_INVALID_APIKEY = 101;           // Not allow using this API Key (Common)
        public const int STATUS_TOOMANY_PARAMETERS = 102;       //Parameters
        public const int STATUS_INVALID_OPERATION = 103;        // Invalid Operation
        public const int STATUS_EMPTY_DATA = 104;               // Result: No data response 
        public const int STATUS_DATA_FORMAT_ERROR = 105;        // Data Error: Invalid format of Data
        public const int STATUS_INACTIVE_APIKEY = 106;          // Result: Inactive APIKEY
        public const int STATUS_NOTEXIST_TASK = 107;            // Result: Not exist task
        public const int STATUS_NOTSUPPORT_TASKKIND = 108;      // Result: Not support task kind
        public const int STATUS_DEVICE_NOTEXIST = 109;          // Result: Not exist device
        public const int STATUS_SENSOR_NOTSUPPORT = 110;        // Result: Not support sensor

        /// <summary>
        /// This number is the status_code in the JSON body, not the HTTP status of the response.
        /// </summary>
        public const int STATUS_REQUESTTYPE_ERROR = 400;        // Request type error:(POST) (GET) ...
        /// <summary>
        /// Belongs to the 1xx request group despite its place after 400; the next free number in
        /// that group is 112.
        /// </summary>
        public const int STATUS_REQUEST_FREQUENT = 111;          // Result: Frequent request
    }

    /// <summary>
    /// API with JSON format
    /// </summary>
    public class ApiMessageData
    {
        public ApiMessageData() { }

        public ApiMessageData(int code, string msg, string data)
        {
            this.status_code = code;
            this.message = msg;
            this.data = data;
        }


        #region Object
        public int status_code { get; set; }
        public string message { get; set; }
        /// <summary>
        /// data is a string, so a structured payload travels as JSON text inside the reply.
        /// </summary>
        public string data { get; set; }
        #endregion


        #region Method
        public string toJSON()
        {
            return CommonMethods.ObjectToJSON<ApiMessageData>(this);
        }

        #region Static Method
        /// <summary>
        /// With no arguments this gives code 0, message "SUCCESS" and empty data.
        /// </summary>
        public static string Message(int code = ApiStatusCode.STATUS_SUCCESS, string msg = "SUCCESS", string data = "") 
        {
            return new ApiMessageData(code, msg, data).toJSON();
        }

        public static string Success(String msg = "SUCCESS", string data = "")
        {
            return Message(ApiStatusCode.STATUS_SUCCESS, msg, data);
        }

        /// <summary>
        /// Unlike Message and Success, data comes before msg here, so a single positional argument
        /// sets data.
        /// </summary>
        public static string ParameterInvalid(string data = "", string msg = "Parameter error")
        {
            return Message(ApiStatusCode.STATUS_INVALID_PARAMETER, msg, data);
        }
        #endregion



        #endregion
    }
}
