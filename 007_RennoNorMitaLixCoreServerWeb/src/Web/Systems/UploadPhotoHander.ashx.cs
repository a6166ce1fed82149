/*
 * HTTP handler that takes one posted image of an allowed type and size and stores its bytes in
 * session under "SESSION_IMGDATA", each byte as an int. It needs session state and replies in
 * plain text with caching turned off, telling the client whether the upload failed.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.IO;
using System.Web.SessionState;
using RennoNor.MitaLix.CoreServerWeb.Common;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Systems
{
    public class UploadPhotoHander : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            // The expiry and cache headers keep browsers and proxies from reusing an earlier
            // reply.
            context.Response.ContentType = "text/plain";
            context.Response.Buffer = true;
            context.Response.ExpiresAbsolute = DateTime.Now;
            context.Response.Expires = -1;
            context.Response.CacheControl = "no-cache";
            HttpFileCollection files = context.Request.Files;
            string result = string.Empty;
            string strMsg = string.Empty;
            try
            {
                if (files.Count > 0)
                {
                    // Only the first posted file is read; any others are ignored.
                    HttpPostedFile udFile = files[0];
                    bool flag = false;
                    // Extensions are compared in lower case, so "Logo.PNG" gives ".png" and is
                    // accepted.
                    string fileEx = Path.GetExtension(udFile.FileName).ToLower(); //判断文件类型
                    string[] extentionArr = new string[] { ".gif", ".jpg", ".bmp", ".png", ".ico" };
                    for (int i = 0; i < extentionArr.Length; i++)
                    {
                        if (fileEx.ToLower() == extentionArr[i])
                        {
                            flag = true;
                        }
                    }
                    if (flag)
                    {
                        int contentLen = udFile.ContentLength;
                        // The limit is 51200 bytes (50 × 1024). Larger files, like files of other
                        // types, leave the session untouched and set the upload error message.
                        if (contentLen <= 51200)
                        {
                            // The bytes are copied into a List<int> one by one.
                            byte[] bytes = new byte[contentLen];
                            List<int> data = new List<int>();
                            udFile.InputStream.Read(bytes, 0, contentLen);
                            foreach (byte r in bytes)
                            {
                                data.Add(r);   
                            }
                            // Replaces any image data already stored in this session.
                            CommonMethods.SetSession("SESSION_IMGDATA", data);
                        }
                        else
                        {
                            strMsg = Resources.Messages.CoreServer_UploadErr;
                        }
                    }
                    else
                    {
                        strMsg = Resources.Messages.CoreServer_UploadErr;
                    }
                }
                else
                {
                    strMsg = Resources.Messages.CoreServer_UploadErr;
                }
            }
            catch
            {
                // Any exception during reading or storing gives the same upload error message.
                strMsg = Resources.Messages.CoreServer_UploadErr;
            }
            // The reply is always "{error:message}". The message is empty unless the file was
            // rejected, no file was posted or an exception occurred.
            result = string.Format("error:{0}", strMsg);
            context.Response.Write("{" + result + "}");
        }

        /// <summary>
        /// false makes ASP.NET create a new handler instance for each request.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
