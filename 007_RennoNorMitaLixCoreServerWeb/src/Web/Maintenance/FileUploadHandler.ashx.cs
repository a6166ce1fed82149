/*
 * Receives an uploaded file and passes it to the device manager's CreateOrAppendCfgBak in chunks
 * of up to 2 MB. It replies with a brace-wrapped text holding the file id, the file name and an
 * error marker. Only the first posted file is used. Every chunk before the last is sent with a
 * null ConfigBackup. fileId is passed by ref on each call, so the value the service sets carries
 * across the calls and ends up in the reply.
 */
using System.Web;
using System.IO;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Common;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Maintenance
{
    public class FileUploadHandler : IHttpHandler
    {
        DeviceManagerClient client = DataPool.DevClient;
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
             
           System.Web.HttpFileCollection files = context.Request.Files ;
             
            string filePath = string.Empty;
            string fileName = string.Empty;
            string fileId = string.Empty;
            string FileName = string.Empty;
            
            bool returnFlag = true;
            try
            {
                // With no file posted the loop never runs, and the reply has an empty id and name
                // and no error.
                if (files.Count > 0)
                {
                    System.Web.HttpPostedFile postedFile = files[0];

                    string str_filetype = context.Request["fileType"];

                    var buffersize = 2 * 1024 * 1024; //2M
                    var buffer = new byte[buffersize];
                    int bytesRead = 0;
                    int totalReaded = 0;
                    MemoryStream memoryStream = null;
                    // The loop ends once every byte has been accepted or a service call returns
                    // false.
                    while (returnFlag && totalReaded < postedFile.ContentLength)
                    {
                        if ((bytesRead = postedFile.InputStream.Read(buffer, 0, buffersize)) > 0)
                        {
                            // A new stream is made for each chunk, so each call receives only that
                            // chunk's bytes.
                            memoryStream = new MemoryStream();
                            memoryStream.Write(buffer, 0, bytesRead);
                            // A read can return fewer bytes than the buffer holds, so the last
                            // chunk is found by the running total, not by the chunk size. Only the
                            // last chunk carries the ConfigBackup with file name, device id and note.
                            if ((totalReaded + bytesRead) == postedFile.ContentLength)
                            {
                                var file = new ConfigBackup();
                                FileName = Path.GetFileName(postedFile.FileName);
                                file.FileName = FileName;
                                file.DevId = context.Request["devId"];
                                file.Description = context.Request["note"];
                                returnFlag = client.CreateOrAppendCfgBak(file, memoryStream.ToArray(), ref fileId);
                                memoryStream.Close();
                            }
                            else
                            {
                                returnFlag = client.CreateOrAppendCfgBak(null, memoryStream.ToArray(), ref fileId);
                                memoryStream.Close();
                            }
                            // The running total only grows on success; a failed call sets
                            // returnFlag to false, which ends the loop.
                            if (returnFlag)
                            {
                                totalReaded += bytesRead;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception, whether from reading or from the service, is reported as "Error"
                // in the reply.
                returnFlag = false;
            }
            // A successful upload of a.cfg gives fileId and fileName filled in and an empty error
            // field; on failure the error field reads "Error".
            string jsonStr = string.Format("fileId:\"{0}\",fileName:\"{1}\",error:\"{2}\"", HttpUtility.JavaScriptStringEncode(fileId), HttpUtility.JavaScriptStringEncode(FileName), returnFlag ? "" : "Error");
            context.Response.Write("{" + jsonStr + "}");

        }

        public bool IsReusable
        {
            get
            {
                // Returning false makes ASP.NET create a new handler for each request, so the
                // client field is set once per request.
                return false;
            }
        }
    }
}
