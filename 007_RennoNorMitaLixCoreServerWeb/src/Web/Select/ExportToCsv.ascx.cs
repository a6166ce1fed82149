/*
 * CSV export control. The host page sets CSVFileName and ExportVal, and the export button shows
 * only when ExportVal is not empty. Clicking the button does a full postback, and LbtnExport_Click
 * sends the text posted in HidDataString as a CSV attachment, then ends the response.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System.Text;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ExportToCsv : System.Web.UI.UserControl
    {
        private MitaLix.CoreServerWeb.DeviceManager.DeviceManagerClient client = DataPool.DevClient;

        protected LinkButton LbtnExport;
        protected HtmlGenericControl hidVal;
        protected HtmlInputHidden hidData;
        protected HtmlGenericControl CtrlHidVal;
        protected HiddenField HidDataString;
        protected HiddenField HidNameString;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The file is sent as the answer of a full postback, also from inside an UpdatePanel.
            ScriptManager.GetCurrent(Page).RegisterPostBackControl(LbtnExport);
        }

        /// <summary>
        /// Kept in a hidden field so the name is still there on the click postback.
        /// </summary>
        public string CSVFileName
        {
            get
            {
                return HidNameString.Value;
            }
            set
            {
                HidNameString.Value = value;
            }
        }

        //存储导出的内容
        public string CSVStrID
        {
            get
            {
                return hidVal.ClientID;
            }
        }

        //导出按钮
        public string ExportID
        {
            get
            {
                return LbtnExport.ClientID;
            }
        }

        //存值  LinkButton点击时，value值存储在服务器端
        public string ExportVal
        {
            // Sets hidData on the server and again with a startup script, with the value
            // JavaScript-encoded, so the client value is updated after partial postbacks as well.
            set
            {
                hidData.Value = value;
                ScriptManager.RegisterStartupScript(Parent.Page, Parent.Page.GetType(), CommonMethods.GetUniqueScriptName(),
                    string.Format("$('#{0}').val(\"{1}\");", hidData.ClientID, HttpUtility.JavaScriptStringEncode(value)), true);
                LbtnExport.Visible = !string.IsNullOrEmpty(value);
            }
        }

        protected void LbtnExport_Click(object sender, EventArgs e)
        {
            /* 取出放在CTRL中的csv文件内容 */
            string strCSV = HidDataString.Value;
            // Emptied before use. When nothing was posted, no file is written and the page renders
            // as usual.
            HidDataString.Value = string.Empty;
            if (!string.IsNullOrEmpty(strCSV))
            {
                // '|' marks the end of a line, so "a,b|c,d" becomes two CSV lines.
                strCSV = strCSV.Replace("|", "\r\n");
                /* 将csv文件内容写入文件 */
                Response.Clear();
                // The file is written in GB2312, not UTF-8.
                Response.ContentEncoding = Encoding.GetEncoding(("GB2312"));
                Response.ClearContent();
                Response.ClearHeaders();
                Response.ContentType = "text/csv";
                Response.Buffer = true;
                // The name is CSVFileName, an underscore, the time as yyyyMMddHHmmss and ".csv",
                // URL-encoded into the header.
                Response.AppendHeader("content-disposition", string.Format("attachment; filename={0}", HttpUtility.UrlEncode(string.Format("{0}_{1}.csv", CSVFileName, DateTime.Now.ToString("yyyyMMddHHmmss")))));
                Response.Write(strCSV);
                Response.Flush();
                // Ends the request so no page markup is added after the CSV text.
                Response.End();
            }

        }

    }

}
