/*
 * Upload response that returns a stored file's id and name together with a status code and
 * message, serialized through CommonMethods.ObjectToJSON.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerWeb.API
{
    [DataContract]
    public class ApiUploadFileData
    {
        public ApiUploadFileData() { }
        public ApiUploadFileData(int code, string msg, string fileId, string fileName)
        {
            this.status_code = code;
            this.message = msg;
            this.fileId = fileId;
            this.fileName = fileName;
        }
        [DataMember()]
        public int status_code { get; set; }
        [DataMember()]
        public string message { get; set; }
        [DataMember()]
        public string fileId { get; set; }
        [DataMember()]
        public string fileName { get; set; }

        public string toJSON()
        {
            return Common.CommonMethods.ObjectToJSON<ApiUploadFileData>(this);
        }

        /// <summary>
        /// Takes the file fields first and the code and message last, unlike the constructor, and
        /// the message defaults to an empty string.
        /// </summary>
        public static string GetJSON(string fileId, string fileName, int code,string msg="")
        {
            return new ApiUploadFileData(code, msg, fileId, fileName).toJSON();
        }
    }
}
