/*
 * Serves a captcha image. A timestamp string is used as the key for a new seed from the device
 * manager service, and the seed comes back as Base64 text and is decoded. The key is stored in
 * session, and the characters are drawn by ValidationCode and streamed to the client as a GIF.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Common;

namespace RennoNor.MitaLix.CoreServerWeb
{
    public class Captcha : IHttpHandler, IRequiresSessionState
    {
        private DeviceManagerClient client = DataPool.DevClient;

        public void ProcessRequest(HttpContext context)
        {
            // ToBinary packs the current ticks and DateTimeKind into one long. Its decimal string
            // is both sent to GetNewSeed and saved in session, so the session is tied to the seed
            // behind this image.
            string timeStramp = DateTime.Now.ToBinary().ToString();
            var captchaChars = string.Empty;

            try
            {
                captchaChars = client.GetNewSeed(timeStramp);
            }
            catch (Exception)
            {
            }

            // An empty code type selects UTF-8. Only the encoding lookup and the decode are
            // guarded: if they fail, the undecoded text is returned as is.
            captchaChars = DecodeBase64("", captchaChars);


            // The key is saved before the image is built and written, so it is in session by the
            // time the response goes out.
            CommonMethods.SetSession("SESSION_CAPTCHAID", timeStramp);
            MemoryStream memStream = new MemoryStream();
            ValidationCode validateCode = new ValidationCode();
            Bitmap bitmap = validateCode.NextImage(captchaChars, 
                System.Drawing.Drawing2D.HatchStyle.DottedDiamond, false);
            // The bitmap is encoded into memory first, so the whole GIF can be sent with a single
            // BinaryWrite after the response content is cleared.
            bitmap.Save(memStream, ImageFormat.Gif);
            context.Response.ClearContent();
            context.Response.ContentType = "image/gif";
            context.Response.BinaryWrite(memStream.ToArray());
        }

        private string DecodeBase64(string code_type, string code)
        {
            string decode = "";
            if (code == null)
            {
                return decode;
            }
            if (string.IsNullOrEmpty(code_type))
            {
                code_type = "UTF-8";
            }
            byte[] bytes = Convert.FromBase64String(code);
            try
            {
                decode = System.Text.Encoding.GetEncoding(code_type).GetString(bytes);
            }
            catch
            {
                decode = code;
            }
            return decode;

        }

        public bool IsReusable
        {
            get
            {
                // Returning false makes ASP.NET create a new handler for each request, so each
                // instance reads DataPool.DevClient when it is built.
                return false;
            }
        }
    }
}
