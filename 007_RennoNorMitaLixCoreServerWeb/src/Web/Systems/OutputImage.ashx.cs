/*
 * Serves an image in a non-cached response, chosen by query string. With admin set, one of two
 * bundled PNG files is read: imgNO4 for the exact value "True", imgNO3 otherwise. Without admin
 * but with aid, the stored picture of that user account is sent, falling back to imgNO3 when the
 * picture is null or empty. With neither, the int list saved in session under SESSION_IMGDATA is
 * sent. Pictures are held as lists of ints, so file bytes are widened to ints, and every branch
 * narrows them back through GetImgBytes before writing. When nothing matches, the handler returns
 * with an empty body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.IO;
using RennoNor.MitaLix.CoreServerWeb.Common;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Master;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Systems
{
    /// <summary>
    /// IRequiresSessionState gives the handler session access, which the SESSION_IMGDATA branch
    /// needs.
    /// </summary>
    public class OutputImage : IHttpHandler, IRequiresSessionState
    {
        DeviceManagerClient client = DataPool.DevClient;
        #region BaseImage
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "image/*";
            context.Response.Buffer = true;
            // An absolute expiry of now, Expires of -1 and no-cache together ask browsers and
            // proxies not to reuse the response.
            context.Response.ExpiresAbsolute = System.DateTime.Now;
            context.Response.Expires = -1;
            context.Response.CacheControl = "no-cache";
            string admin = context.Request["admin"];
            if(!string.IsNullOrEmpty(admin))
            {
                string path = "";
                byte[] imageByte;
                // The comparison is case-sensitive, so "true" or "TRUE" gets imgNO3.
                if(admin == "True")
                {
                    path = System.Web.HttpContext.Current.Server.MapPath("~/Images/imgNO4.png");
                }
                else
                {
                    path = System.Web.HttpContext.Current.Server.MapPath("~/Images/imgNO3.png");
                }
                FileStream fStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                imageByte = new byte[int.Parse(fStream.Length.ToString())];
                fStream.Read(imageByte, 0, int.Parse(fStream.Length.ToString()));
                List<int> imgInts = new List<int>();
                foreach (var item in imageByte)
	            {
		            imgInts.Add(item);
	            }
                context.Response.BinaryWrite(GetImgBytes(imgInts));
                context.Response.Flush();
                context.Response.End();
                context.Response.Close();
                return;
            }
            string aid = context.Request["aid"];
            if (!string.IsNullOrEmpty(aid))
            {
                UserAccount ua = client.GetUserAccount(aid);
                // An unknown account id leaves the response empty, because control falls through
                // to the final return.
                if (ua != null)
                {
                    List<int> imgInts = ua.Pic;
                    if (imgInts != null && imgInts.Any())
                    {
                        context.Response.BinaryWrite(GetImgBytes(imgInts));
                        context.Response.Flush();
                        context.Response.End();
                        context.Response.Close();
                        return;
                    }
                    else
                    {
                        string path = "";
                        byte[] imageByte;
                        path = System.Web.HttpContext.Current.Server.MapPath("~/Images/imgNO3.png");

                        FileStream fStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        imageByte = new byte[int.Parse(fStream.Length.ToString())];
                        fStream.Read(imageByte, 0, int.Parse(fStream.Length.ToString()));

                        // Here imgInts is either null or an empty list from ua.Pic; an empty list
                        // is reused and the file bytes are appended to it.
                        if (imgInts == null)
                            imgInts = new List<int>();
                        foreach (var item in imageByte)
                        {
                            imgInts.Add(item);
                        }
                        context.Response.BinaryWrite(GetImgBytes(imgInts));
                        context.Response.Flush();
                        context.Response.End();
                        context.Response.Close();
                        return;
                    }
                }
            }
            else
            {
                // A missing session entry, or one that is not a List<int>, gives null and an empty
                // response.
                List<int> imgInts = CommonMethods.GetSession("SESSION_IMGDATA") as List<int>;
                if (imgInts != null)
                {
                    context.Response.BinaryWrite(GetImgBytes(imgInts));
                    context.Response.Flush();
                    context.Response.End();
                    context.Response.Close();
                    return;
                }
            }

            return;

        }
        /// <summary>
        /// Copies each int into a byte at the same index; Convert.ToByte throws OverflowException
        /// for any value outside 0 to 255, such as 256.
        /// </summary>
        private byte[] GetImgBytes(List<int> imgInts)
        { 
            byte[] bytes = new byte[imgInts.Count];
            int i = 0;
            foreach (var item in imgInts)
            {
                bytes.SetValue(Convert.ToByte(item), i);
                i++;                
            }
            return bytes;
        }
        #endregion
        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance for each request instead of
        /// reusing one.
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
