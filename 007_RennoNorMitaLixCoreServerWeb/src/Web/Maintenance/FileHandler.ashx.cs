using System.Web;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Common;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Maintenance
{
    public class FileHandler : IHttpHandler
    {
        private DeviceManagerClient client = DataPool.DevClient;
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "application/json";
            string method = context.Request["method"];
            string fileId = context.Request["fileId"];
            string json = "null";
            switch (method)
            {
                case "GetFileContent":
                    json = GetFileContent(fileId);
                    break;
            }
            context.Response.Write(json);
        }

        private string GetFileContent(string fileId)
        {
            string error;
            string content = string.Empty;
            if (!string.IsNullOrEmpty(fileId))
            {
                FileManage fileInfo = client.GetFileByFileId(fileId);
                if (fileInfo.Length <= 3145728L)
                {
                    content = client.GetFileContentByFileId(out error, fileId);
                }
                else
                {
                    error = "The file size exceed 3 MB.";
                }
            }
            else
            {
                error = "fileId is NULL";
            }
            return "{ \"error\":\"" + error + "\",\"content\":\"" + CommonMethods.FormatMsgForJson(content, false) + "\" }";
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
