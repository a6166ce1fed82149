/*
 * Serves a report as a downloadable PDF. downloadPdf looks up the report from the id query value
 * and reuses a PDF already stored under the report's id. If there is none, it runs an external
 * converter on this same page's URL and waits for it to write the file. ResponsePdf then sends the
 * bytes as an attachment, and any exception along the way is appended to a daily text log by
 * WriteLog.
 */
using System;
using System.Web;
using System.IO;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System.Diagnostics;

namespace RennoNor.MitaLix.CoreServerWeb.Common
{
    public class ReportDownload
    {
        /// <summary>
        /// Taken once when the class is first used, and shared by every request that calls
        /// downloadPdf.
        /// </summary>
        static DeviceManagerClient client = DataPool.DevClient;

        /// <summary>
        /// 下载pdf格式报表
        /// </summary>
        public static void downloadPdf()
        {
            var request = HttpContext.Current.Request;
            try
            {
                // With no id, or no report found for it, the method returns without writing any
                // file to the response.
                if (string.IsNullOrEmpty(request.QueryString["id"])) return;
                var result = client.GetReportResultInfoById(request.QueryString["id"]);
                if (result == null) return;
                string dirPath = client.ReadReportPdfTempFiles();
                if (!Directory.Exists(dirPath)) Directory.CreateDirectory(dirPath);
                var pdfPath = Path.Combine(dirPath, result._id + ".pdf");
                FileInfo fi = new FileInfo(pdfPath);
                // A PDF rendered earlier for the same report id is sent as it is, so each report
                // is converted only once while its file stays in that folder.
                if (fi.Exists) {
                    ResponsePdf(pdfPath, result);
                    return;
                }
                string wkHtmlToPdfPath = client.ReadReportWkHtmlToPdf();
                // The converter loads this same URL with showbtn=false added. When a download
                // value is present, every occurrence of the text "download" in the URL becomes
                // "NOdownload", so the fetched page carries no download query value.
                string preViewUrl = request.Url.AbsoluteUri+"&showbtn=false";
                if (!string.IsNullOrEmpty(request.QueryString["download"]))
                {
                    preViewUrl = preViewUrl.Replace("download", "NOdownload");
                }
                // The arguments are the quoted source URL, then the quoted output path.
                // WaitForExit blocks this request until the converter exits, and the exit code is
                // not read: the file existing afterwards is the only sign of success, and if it is
                // absent nothing is sent.
                Process process = Process.Start(wkHtmlToPdfPath, "\"" + preViewUrl + "\" \"" + pdfPath + "\"");
                process.WaitForExit();
                fi = new FileInfo(pdfPath);
                if (fi.Exists)
                {
                    ResponsePdf(pdfPath, result);
                }
            }
            catch (Exception ex)
            {
                //写入日志
                WriteLog(ex.Message);
            } 
           
        }
        static void ResponsePdf(string filePath, ReportResultInfo reportRusult)
        {
            // The whole file is read into one buffer. Clear then drops any page output buffered so
            // far, so the response carries only these bytes, sent as an octet-stream attachment
            // named after the report.
            FileStream fs = new FileStream(filePath, FileMode.Open);
            byte[] buffer = new byte[fs.Length];
            fs.Read(buffer, 0, buffer.Length);
            fs.Close();
            HttpResponse Response = HttpContext.Current.Response;
            Response.Clear();
            Response.AddHeader("content-disposition", "attachment; filename=" + reportRusult.Name + ".pdf");//响应标头中添加一个 HTTP 标头
            Response.ContentType = "application/octet-stream";
            Response.BinaryWrite(buffer);
        }

        
        /// <summary>
        /// Appends one entry (message, timestamp, a star line, a blank line) to
        /// TempFiles\yyyy-MM-dd.txt under the application base directory, so each day gets its own
        /// file. If that write throws an IOException, one more append of the exception message is
        /// tried; an error there leaves this method.
        /// </summary>
        public static void WriteLog(string msg)
        {
            //APP服务器根目录
            string path = AppDomain.CurrentDomain.BaseDirectory + "TempFiles";
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            //以当前日期年月日格式进行命名
            string logFile = AppDomain.CurrentDomain.BaseDirectory + "TempFiles\\" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
            try
            {
                using (var sw = File.AppendText(logFile))//在原有文件基础上添加日志
                {
                    sw.WriteLine("消息：" + msg);
                    sw.WriteLine("时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    sw.WriteLine("**************************************************");
                    sw.WriteLine();
                    sw.Flush();
                    sw.Close();
                    sw.Dispose();
                }
            }
            catch (IOException ex)
            {
                //异常日志输入到文件
                using (var sw = File.AppendText(logFile))
                {
                    sw.WriteLine("异常：" + ex.Message);
                    sw.WriteLine("时间：" + DateTime.Now.ToString("yyy-MM-dd HH:mm:ss"));
                    sw.WriteLine("**************************************************");
                    sw.WriteLine();
                    sw.Flush();
                    sw.Close();
                    sw.Dispose();
                }
            }
        }

    }
}
