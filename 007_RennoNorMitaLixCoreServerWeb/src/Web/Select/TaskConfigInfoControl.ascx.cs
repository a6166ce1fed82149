/*
 * Shows the read-only details of a single task and returns a window title for it. InitView is the
 * entry point: it picks which child control or panel is visible from the task kind, and it stores
 * the task and its content in ViewState so later postbacks can rebuild the grids without the
 * caller. For script tasks, GetScriptParaDataSource turns the %name% placeholders in the script
 * text into extra columns and fills one row per device. DataBind then hands that table to the
 * grid, with AddCol adjusting the grid's bound columns first. For restore tasks,
 * BindRestoreListData records the backup file IDs it lists, and btnExport only streams a file
 * whose ID is in that list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;
using YYControls;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Template;
using RennoNor.MitaLix.CoreServerWeb.Common;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class TaskConfigInfoControl : UserControl
    {
        /// <summary>
        /// The shared device manager client from DataPool. Every server query and download in this
        /// control goes through it.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// Kept in ViewState so the task survives postbacks. Sorting and Search_Click read
        /// task._id, so InitView must have run in an earlier request, or they fail on a null task.
        /// </summary>
        RennoNor.MitaLix.CoreServerWeb.DeviceManager.Task task
        {
            get
            {
                return this.ViewState["task"] as RennoNor.MitaLix.CoreServerWeb.DeviceManager.Task;
            }
            set
            {
                this.ViewState["task"] = value;
            }
        }
        /// <summary>
        /// Either the content the caller passed to InitView or the task's original profile fetched
        /// from the server. It is reused as the script text whenever the script grid is rebuilt on
        /// a postback.
        /// </summary>
        private string taskContent
        {
            get
            {
                return this.ViewState["taskContent"] as String;
            }
            set
            {
                this.ViewState["taskContent"] = value;
            }
        }

        /// <summary>
        /// The file IDs the restore grid actually listed. btnExport serves a file only when the
        /// hidden field's value is one of these, because the hidden field's value comes back from
        /// the browser.
        /// </summary>
        private List<string> restoreFileIds
        {
            get
            {
                return this.ViewState["restoreFileIds"] as List<string>;
            }
            set
            {
                this.ViewState["restoreFileIds"] = value;
            }
        }

        /// <summary>
        /// Not kept in ViewState. OnLoad rebuilds it on every request from the search control's
        /// current state, and the grid's sort settings are added to it.
        /// </summary>
        RennoNor.MitaLix.CoreServerWeb.DeviceManager.SearchHelper devSearch = null;

        /// <summary>
        /// Runs before the click and sort handlers, so devSearch already holds the current search
        /// text on DevName and DevIP when those handlers query the device list.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            CommonMethods.SetNoExactSearchAndClearConditional(ref devSearch, SearchScriptPara, gvScriptParaList, new List<string>() { "DevName", "DevIP" });
        }

        #region UI Event

        /// <summary>
        /// Cell contents are built in code for each data row. Cell 0 gets the device label, and
        /// cell 3 gets the password display pair and its eye icon.
        /// </summary>
        protected void gvScriptParaList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                DataRowView dr = e.Row.DataItem as DataRowView;
                Label lbl = new Label();
                lbl.Text = dr["DevIP"].ToString();
                e.Row.Cells[0].Controls.Add(lbl);
                // There are two disabled boxes: a password-mode box that is shown and a plain box
                // that is hidden. The client function changePwdDisplayMode swaps them, using the
                // ClientIDs written into the image's onclick.
                TextBox txtpwd = new TextBox();
                txtpwd.TextMode = TextBoxMode.Password;
                txtpwd.Attributes.CssStyle.Add("display", "inline-block");
                txtpwd.Attributes.CssStyle.Add("float", "left");
                txtpwd.Enabled = false;
                TextBox txtnormal = new TextBox();
                txtnormal.Attributes.CssStyle.Add("display", "none");
                txtnormal.Attributes.CssStyle.Add("float", "left");
                txtnormal.Enabled = false;
                Image img = new Image();
                img.ImageUrl = "../../Images/textEyeIcon.png";
                img.ToolTip = Resources.Messages.TaskConfigInfoControl_showText;
                img.Attributes.CssStyle.Add("padding", "4px");
                img.Attributes.CssStyle.Add("background", "#2786ef");
                img.Attributes.CssStyle.Add("vertical-align", "middle");
                img.Attributes.CssStyle.Add("margin-left", "10px;");
                img.Attributes.CssStyle.Add("cursor", "pointer;");
                // Rows with fewer than four cells get only the device label, with no password
                // widgets.
                if (e.Row.Cells.Count >= 4)
                {
                    e.Row.Cells[3].Controls.Add(txtpwd); e.Row.Cells[3].Controls.Add(txtnormal); e.Row.Cells[3].Controls.Add(img);
                    // The password goes into the Value attribute because an ASP.NET TextBox in
                    // Password mode does not render its Text property.
                    txtpwd.Attributes.Add("Value", CommonUtils.ObjectToString(dr["CLI_PASSWORD"]));
                    img.Attributes["onclick"] = String.Format("stopPP(arguments[0]);changePwdDisplayMode('{0}','{1}',this);return false;", txtpwd.ClientID, txtnormal.ClientID);
                }
            }
        }

        /// <summary>
        /// Stores the new sort expression in devSearch, then rebuilds from taskContent with a null
        /// list, so the device settings are fetched again in the new order.
        /// </summary>
        protected void gvScriptParaList_Sorting(object sender, GridViewSortEventArgs e)
        {
            CommonMethods.SetGridSortingValue(this.gvScriptParaList, ref devSearch, e);
            this.DataBind(this.GetScriptParaDataSource(taskContent, null, task._id));
        }

        /// <summary>
        /// Moves the header row into a thead section so the header renders apart from the body
        /// rows.
        /// </summary>
        protected void Grid_PreRender(object sender, EventArgs e)
        {
            GridView grid = sender as GridView;
            if (grid != null && grid.HeaderRow != null)
            {
                grid.HeaderRow.TableSection = TableRowSection.TableHeader;
                grid.UseAccessibleHeader = true;//仅对xhtml有作用
            }
        }

        /// <summary>
        /// Each download icon writes its row's FileId into hfDownFileID and then posts back through
        /// btnExport. This is how btnExport_Click learns which file was chosen.
        /// </summary>
        protected void gvRestoreList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                var rest = e.Row.DataItem as DeviceRestoreConfig;
                Image img = (e.Row.FindControl("imgDownload") as Image);
                img.Attributes.Add("onclick", string.Format("$('#{0}').val('{1}');DoPostBack('{2}');return false;", hfDownFileID.ClientID, rest.FileId, btnExport.ClientID));
            }
        }

        /// <summary>
        /// Passes a null list so GetScriptDeviceSetting is queried again with the search filter
        /// that OnLoad applied to devSearch.
        /// </summary>
        protected void Search_Click(object sender, EventArgs e)
        {
            this.DataBind(this.GetScriptParaDataSource(taskContent, null, task._id));
        }

        protected void btnExport_Click(object sender, EventArgs e)
        {
            // An empty ID, or an ID this control did not list, ends the postback quietly with no
            // download.
            if (string.IsNullOrEmpty(hfDownFileID.Value)) return;
            List<string> fileIds = restoreFileIds;
            if (fileIds == null || !fileIds.Contains(hfDownFileID.Value)) return;
            string filename = "";
            string devoid = "";
            // Returns the backup bytes and fills the file name used for the attachment header.
            byte[] fileByte = client.GetConfigBak(out filename, out devoid, hfDownFileID.Value);
            // A null or empty result writes nothing, so the page simply renders as a normal
            // postback.
            if (fileByte != null && fileByte.Length > 0)
            {
                // Clears any buffered page output and headers so the response holds only the file
                // bytes. Response.End then stops the rest of the page from rendering.
                Response.Clear();
                Response.ClearContent();
                Response.ClearHeaders();
                Response.Buffer = true;
                // The file name is URL path-encoded before it goes into the content-disposition
                // header.
                Response.AppendHeader("content-disposition", string.Format("attachment; filename={0}", Server.UrlPathEncode(string.Format("{0}", filename))));
                Response.AddHeader("Content-Length", string.Format("{0}", fileByte.Length));
                Response.BinaryWrite(fileByte);
                Response.Flush();
                Response.End();
            }
        }

        #endregion

        /// <summary>
        /// Initialize the task and control UI.
        /// </summary>
        /// <param name="task"></param>
        public string InitView(Task task, string strTaskContent, List<DeviceScriptTaskConfig> scriptlist, List<DeviceRestoreConfig> restorelist, Dictionary<object, object> dic)
        {
            // Stored first, because the branches below and later postbacks read it from ViewState.
            this.task = task;
            string strWindowName = string.Empty;
            // Null or empty content loads the original profile from the server. The search box and
            // sorting appear only for null, so passing "" fetches from the server but keeps search
            // and sorting off.
            taskContent = string.IsNullOrEmpty(strTaskContent) ? client.GetTskOriginalProfile(task._id, task.Kind) : strTaskContent;
            SearchScriptPara.Visible = strTaskContent == null;
            this.gvScriptParaList.AllowSorting = strTaskContent == null;
            switch (task.Kind)
            {
                case TaskKind.ConfigBackup://system configuration backup
                    {
                        this.ModuleProfileTemplateControl1.Visible = false;
                        this.pnlScript.Visible = false;
                        this.QuickTaskControl1.Visible = false;
                        this.pnlRestore.Visible = false;
                        this.FirmwareFile1.Visible = false;
                    }
                    break;
                case TaskKind.ConfigRestore:
                    {
                        // Non-empty content is treated as a local file, and only its name is
                        // shown. Otherwise the backup list grid is bound, using restorelist or
                        // fetching it from the server.
                        var isLocalData = !string.IsNullOrEmpty(taskContent);
                        this.pnlRestore.Visible = !isLocalData;
                        this.ModuleProfileTemplateControl1.Visible = false;
                        this.pnlScript.Visible = false;
                        this.QuickTaskControl1.Visible = false;
                        this.FirmwareFile1.Visible = isLocalData;
                        if (isLocalData)
                        {
                            this.FirmwareFile1.SettingFileName(taskContent, Resources.Messages.UCConfigRestore_configurationFile);
                        }
                        else
                        {
                            BindRestoreListData(task._id, restorelist);
                        }
                        strWindowName = "Configuration Restore";
                    }
                    break;
                case TaskKind.FirmwareUpgrade:
                    {
                        this.FirmwareFile1.Visible = true;
                        this.pnlRestore.Visible = false;
                        this.ModuleProfileTemplateControl1.Visible = false;
                        this.pnlScript.Visible = false;
                        this.QuickTaskControl1.Visible = false;
                        this.FirmwareFile1.SettingFileName(taskContent, null);
                    }
                    break;
                case TaskKind.ProfileConfig:
                    {
                        this.ModuleProfileTemplateControl1.Visible = true;
                        this.QuickTaskControl1.Visible = false;
                        this.pnlScript.Visible = false;
                        this.pnlRestore.Visible = false;
                        this.FirmwareFile1.Visible = false;
                        string modulename = string.Empty, devOid = string.Empty, strProfileXml = string.Empty;
                        bool isResult = false;
                        // With no dic, the profile XML is loaded from the server by a GUID. With a
                        // dic, taskContent must split on Constant.SplitMark[0] into at least three
                        // fields: module name, device OID and window name. Fewer fields throw when
                        // indexed.
                        if (dic == null)
                        {
                            string xmlGUID = client.GetOriginalProfileConfig(out modulename, out devOid, out strWindowName, task._id, Preferences.LoadLanguageFromCookie());
                            strProfileXml = client.GetBakProfileContentXml(xmlGUID);
                            ModuleProfileTemplateControl1.DivProfileControl.Attributes["class"] = "";
                        }
                        else
                        {
                            string[] taskRecord = taskContent.Split(Constant.SplitMark[0]);
                            modulename = taskRecord[0];
                            devOid = taskRecord[1];
                            strWindowName = taskRecord[2];
                            strProfileXml = client.ProfileDataConvert(dic, modulename);
                            isResult = true;
                        }
                        this.ModuleProfileTemplateControl1.ProfileXmlText = strProfileXml;
                        this.ModuleProfileTemplateControl1.DeviceObjectOID = devOid;
                        // The template is always set to result mode. isResult is true only when
                        // the profile was built from dic, which is what InitView is told.
                        this.ModuleProfileTemplateControl1.ModuleType = ModuleType.Result;
                        this.ModuleProfileTemplateControl1.ModuleName = modulename;
                        this.ModuleProfileTemplateControl1.ModuleNameText = strWindowName;
                        this.ModuleProfileTemplateControl1.InitView(isResult, true);/*--tell down control if it is replace mode--*/
                    }
                    break;
                case TaskKind.ScriptConfig:
                    {
                        // Resets the search text, devSearch and the grid's sort before binding, so
                        // a new script task starts unfiltered and unsorted.
                        this.ClearSearchValue();
                        this.ModuleProfileTemplateControl1.Visible = false;
                        this.QuickTaskControl1.Visible = false;
                        this.pnlScript.Visible = true;
                        this.pnlRestore.Visible = false;
                        this.FirmwareFile1.Visible = false;
                        // Removes the CLI output prefix, splits on ';', HTML-encodes each piece
                        // and joins the pieces with clearing divs. For example,
                        // "<Device><Profile><CLI_Output>a;b<c" becomes "a<div
                        // class='clear'></div>b&lt;c".
                        this.lblResult.Text = string.IsNullOrEmpty(taskContent) ? string.Empty : string.Join("<div class='clear'></div>", taskContent.Replace("<Device><Profile><CLI_Output>", string.Empty).Split(';').Select(s => HttpUtility.HtmlEncode(s)));
                        strWindowName = "Script Configuration";
                        this.SearchScriptPara.SearchValue = string.Empty;
                        this.SearchScriptPara.SetSearchAndCloseVisibleStatus(false, false);
                        CommonMethods.ClearGridSortValue(this.gvScriptParaList);
                        // A non-null scriptlist is used as given. Only a null list makes
                        // GetScriptParaDataSource query the server.
                        this.DataBind(this.GetScriptParaDataSource(taskContent, scriptlist, task._id));
                    }
                    break;
                // Every remaining kind is a quick on/off task. The window title comes from
                // SetQuickTaskControlByTaskType, and the content is handed to QuickTaskControl1.
                default: //system configuration template
                    {
                        this.ModuleProfileTemplateControl1.Visible = false;
                        this.pnlScript.Visible = false;
                        this.QuickTaskControl1.Visible = true;
                        this.pnlRestore.Visible = false;
                        this.FirmwareFile1.Visible = false;
                        SetQuickTaskControlByTaskType(task.Kind, out strWindowName);
                        this.QuickTaskControl1.SetPageValue(task.Kind, taskContent);
                    }
                    break;
            }
            return strWindowName;
        }

        /// <summary>
        /// Each On/Off pair maps to the same QuickTaskType, so the title does not tell the two
        /// apart. A kind not listed leaves the window name empty and does not call InitView on the
        /// quick task control.
        /// </summary>
        private void SetQuickTaskControlByTaskType(TaskKind kind, out string strWindowName)
        {
            strWindowName = string.Empty;
            switch (kind)
            {
                case TaskKind.Reboot:
                    this.QuickTaskControl1.QuickTaskType = AllTaskType.Reboot;
                    this.QuickTaskControl1.StatusTitle = Resources.Messages.BatchConfig_DeviceReboot;
                    this.QuickTaskControl1.InitView(true);
                    strWindowName = Resources.Messages.BatchConfig_Reboot;
                    break;
                case TaskKind.LLDPOff:
                case TaskKind.LLDPOn:
                    this.QuickTaskControl1.QuickTaskType = AllTaskType.LLDP;
                    this.QuickTaskControl1.ServerTitle = Resources.Messages.BatchConfig_LLDPServer;
                    this.QuickTaskControl1.StatusTitle = Resources.Messages.BatchConfig_LLDPStatus;
                    this.QuickTaskControl1.InitView(true);
                    strWindowName = Resources.Messages.BatchConfig_LLDPStatusSetting;
                    break;
                case TaskKind.SyslogOff:
                case TaskKind.SyslogOn:
                    this.QuickTaskControl1.QuickTaskType = AllTaskType.Syslog;
                    this.QuickTaskControl1.StatusTitle = Resources.Messages.Global_DHeader_syslogStatus;
                    this.QuickTaskControl1.ServerTitle = Resources.Messages.EventSyslogControl_SyslogServer;
                    this.QuickTaskControl1.InitView(true);
                    strWindowName = Resources.Messages.BatchConfig_SyslogStatusSetting;
                    break;
                case TaskKind.TrapOff:
                case TaskKind.TrapOn:
                    this.QuickTaskControl1.QuickTaskType = AllTaskType.Traplog;
                    this.QuickTaskControl1.StatusTitle = Resources.Messages.Global_DHeader_trapStatus;
                    this.QuickTaskControl1.ServerTitle = Resources.Messages.EventTrapControl_TrapServer;
                    this.QuickTaskControl1.InitView(true);
                    strWindowName = Resources.Messages.BatchConfig_TrapStatusSetting;
                    break;
                case TaskKind.DHCPOff:
                case TaskKind.DHCPOn:
                    this.QuickTaskControl1.QuickTaskType = AllTaskType.DHCP;
                    this.QuickTaskControl1.StatusTitle = Resources.Messages.Global_DHeader_dhcpStatus;
                    this.QuickTaskControl1.ServerTitle = Resources.Messages.BatchConfig_DHCPServer;
                    this.QuickTaskControl1.InitView(true);
                    strWindowName = Resources.Messages.BatchConfig_DHCPStatusSetting;
                    break;
                case TaskKind.WebOff:
                case TaskKind.WebOn:
                    this.QuickTaskControl1.QuickTaskType = AllTaskType.Web;
                    this.QuickTaskControl1.StatusTitle = Resources.Messages.QuickTaskControl_webaccess_status;
                    this.QuickTaskControl1.PortTitle = Resources.Messages.QuickTaskControl_webaccess_porttitle;
                    this.QuickTaskControl1.InitView(true);
                    strWindowName = Resources.Messages.BatchConfig_WebAccessStatusSetting;
                    break;
                case TaskKind.TelnetOff:
                case TaskKind.TelnetOn:
                    this.QuickTaskControl1.QuickTaskType = AllTaskType.Telnet;
                    this.QuickTaskControl1.StatusTitle = Resources.Messages.QuickTaskControl_telnetaccess_status;
                    this.QuickTaskControl1.PortTitle = Resources.Messages.QuickTaskControl_telnetaccess_porttitle;
                    this.QuickTaskControl1.InitView(true);
                    strWindowName = Resources.Messages.BatchConfig_TelnetAccessStatusSetting;
                    break;
                case TaskKind.SSHOff:
                case TaskKind.SSHOn:
                    this.QuickTaskControl1.QuickTaskType = AllTaskType.SSH;
                    this.QuickTaskControl1.StatusTitle = Resources.Messages.QuickTaskControl_SSHaccess_status;
                    this.QuickTaskControl1.PortTitle = Resources.Messages.QuickTaskControl_SSHaccess_porttitle;
                    this.QuickTaskControl1.InitView(true);
                    strWindowName = Resources.Messages.BatchConfig_SSHAccessStatusSetting;
                    break;
                case TaskKind.SafeguardOff:
                case TaskKind.SafeguardOn:
                    this.QuickTaskControl1.QuickTaskType = AllTaskType.Safe;
                    this.QuickTaskControl1.StatusTitle = Resources.Messages.QuickTaskControl_safeengine_status;
                    this.QuickTaskControl1.InitView(true);
                    strWindowName = Resources.Messages.BatchConfig_SafeguardEngineStatusSetting;
                    break;
                case TaskKind.SpanningOff:
                case TaskKind.SpanningOn:
                    this.QuickTaskControl1.QuickTaskType = AllTaskType.Spanning;
                    this.QuickTaskControl1.StatusTitle = Resources.Messages.BatchConfig_SpaningTreeStatus;
                    this.QuickTaskControl1.InitView(true);
                    strWindowName = Resources.Messages.BatchConfig_SpanningtreeStatusSetting;
                    break;
                case TaskKind.RmonOff:
                case TaskKind.RmonOn:
                    this.QuickTaskControl1.QuickTaskType = AllTaskType.Rmon;
                    this.QuickTaskControl1.StatusTitle = Resources.Messages.Global_DHeader_RMONStatus;
                    this.QuickTaskControl1.InitView(true);
                    strWindowName = Resources.Messages.BatchConfig_RMONStatusSetting;
                    break;
                case TaskKind.WebHttpsOn:
                case TaskKind.WebHttpsOff:
                    this.QuickTaskControl1.QuickTaskType = AllTaskType.WebHttps;
                    this.QuickTaskControl1.StatusTitle = Resources.Messages.QuickTaskControl_WebHttps_Status;
                    this.QuickTaskControl1.InitView(true);
                    strWindowName = Resources.Messages.BatchConfig_WebHttpsSetting;
                    break;
            }
        }

        /// <summary>
        /// Builds a table with four fixed columns (device, protocol, user name, password), then one
        /// column per distinct %name% placeholder in strPara. Rows are filled from the list or from
        /// the server.
        /// </summary>
        private DataTable GetScriptParaDataSource(string strPara, List<RennoNor.MitaLix.CoreServerWeb.DeviceManager.DeviceScriptTaskConfig> list, string strTaskID)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("DevIP");
            dt.Columns.Add("CLI_PROTOCOL");
            dt.Columns.Add("CLI_USERNAME");
            dt.Columns.Add("CLI_PASSWORD");
            // Segments split on ';' whose trimmed text starts with '#' are removed from strPara,
            // so placeholders inside those lines never become columns. Replace removes every copy
            // of that segment's text.
            string[] strs = strPara.Split(new string[] { ";" }, StringSplitOptions.None);
            int i;
            int temp;
            string strInfo;
            for (i = 0; i < strs.Length; i++)
            {
                temp = strs[i].Trim().IndexOf("#");
                if (temp == 0)
                {
                    strInfo = strs[i].Substring(temp);
                    strPara = strPara.Replace(strInfo, "");
                }
            }
            // The number of '%' characters is the split count minus one, and only whole pairs are
            // read. For example, "vlan %VID% name %NM%" has four, giving two passes and the
            // columns VID and NM; a trailing odd '%' is ignored.
            if (!string.IsNullOrEmpty(strPara) && strPara.IndexOf('%') >= 0)
            {
                int count = strPara.Split('%').Length - 1;
                string paraValue = string.Empty;
                int startSplitPoint = 0;
                for (i = 0; i < count / 2; i++)
                {
                    // Each pass takes the text between the first '%' and the next one, then cuts
                    // strPara just after the closing '%' so the next pass starts at the following
                    // pair.
                    startSplitPoint = strPara.IndexOf('%');
                    paraValue = strPara.Substring(startSplitPoint + 1, strPara.IndexOf('%', startSplitPoint + 1) - startSplitPoint - 1);
                    strPara = strPara.Substring(strPara.IndexOf('%', startSplitPoint + 1) + 1);
                    // Blank and repeated placeholder names add no column, so %VID% used twice
                    // yields a single VID column.
                    if (!string.IsNullOrWhiteSpace(paraValue) && !dt.Columns.Contains(paraValue.Trim()))
                    {
                        dt.Columns.Add(paraValue.Trim());
                    }
                }
            }
            // A null list means the device settings are fetched for the task with the current
            // devSearch filter and sort.
            if (list == null)
            {
                list = client.GetScriptDeviceSetting(strTaskID, devSearch);
            }
            DataRow dr;
            int n; string[] strParaArray;
            List<String> lstTemp;
            foreach (DeviceScriptTaskConfig tmpConfig in list)
            {
                dr = dt.NewRow();
                // The first column holds the formatted device name and IP, which the row-bound
                // handler copies into cell 0.
                dr["DevIP"] = CommonMethods.GetFormatName(tmpConfig.DevName, tmpConfig.DevIP, true);
                n = 1;
                // Config holds entries separated by "ωω". Each entry's fields are separated by
                // 'ω', and its second field is the value. For example, "pωsshωωuωadmin" puts "ssh"
                // in column 1 and "admin" in column 2.
                foreach (string strValue in System.Text.RegularExpressions.Regex.Split(tmpConfig.Config, "ωω"))
                {
                    if (!string.IsNullOrEmpty(strValue))
                    {
                        strParaArray = strValue.Split('ω');
                        // A three-field entry with an empty first field came from a leading
                        // separator. Dropping that field moves the value back to index 1.
                        if (strParaArray.Length == 3 && string.IsNullOrEmpty(strParaArray[0]))
                        {
                            lstTemp = strParaArray.ToList(); lstTemp.RemoveAt(0); strParaArray = lstTemp.ToArray();
                        }
                        // Values fill columns by position from column 1 onward. Entries beyond the
                        // last column are dropped, and an entry with only one field stores an
                        // empty string.
                        if (!string.IsNullOrEmpty(strValue) && dt.Columns.Count >= n + 1)
                        {
                            dr[n] = strParaArray.Length == 1 ? string.Empty : strParaArray[1];
                            n++;
                        }
                    }
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Keeps the grid's first four columns and rebuilds everything after them as BoundFields
        /// named after the table's extra columns, with "*" added to each header. The grid's
        /// DataSource must already be a DataTable, or dt is null and this throws.
        /// </summary>
        private void AddCol()
        {
            int i;
            if (this.gvScriptParaList.Columns.Count > 4)
            {
                // Removes from the end so the indexes still to be visited do not shift.
                for (i = this.gvScriptParaList.Columns.Count - 1; i > 3; i--)
                {
                    this.gvScriptParaList.Columns.RemoveAt(i);
                }
            }
            DataTable dt = this.gvScriptParaList.DataSource as DataTable;
            if (dt.Columns.Count > this.gvScriptParaList.Columns.Count)
            {
                // Table columns from index 4 onward are the placeholder columns added by
                // GetScriptParaDataSource.
                for (int k = 4; k < dt.Columns.Count; k++)
                {
                    BoundField bf = new BoundField();
                    bf.HeaderText = dt.Columns[k].ColumnName + "*";
                    bf.DataField = dt.Columns[k].ColumnName;
                    this.gvScriptParaList.Columns.Add(bf);
                }
            }
            else if (dt.Columns.Count < this.gvScriptParaList.Columns.Count)
            {
                for (int k = this.gvScriptParaList.Columns.Count - 1; k >= 4; k--)
                {
                    this.gvScriptParaList.Columns.RemoveAt(k);
                }
            }
        }

        /// <summary>
        /// The order matters. The source is set before AddCol because AddCol reads it, and the
        /// columns are fixed before the grid binds so the new BoundFields render. The width is
        /// 215px per column, so six columns give 1290px.
        /// </summary>
        private void DataBind(DataTable dt)
        {
            this.gvScriptParaList.DataSource = dt;
            AddCol();
            this.gvScriptParaList.DataBind();
            this.divScriptPara.Style.Add("width", string.Format("{0}px", this.gvScriptParaList.Columns.Count * 215));
        }

        /// <summary>
        /// Binding configuration bake up information.
        /// </summary>
        private void BindRestoreListData(string strTaskId, List<RennoNor.MitaLix.CoreServerWeb.DeviceManager.DeviceRestoreConfig> list)
        {
            // A null list is fetched from the server with no search filter.
            if (list == null)
            {
                list = client.GetRestoreDeviceSetting(strTaskId, null);
            }
            // Records the IDs of the rows being bound, skipping null rows, so btnExport can check
            // a requested ID against them. A null result from the server leaves an empty list,
            // which allows no downloads.
            restoreFileIds = list == null ? new List<string>() : list.Where(r => r != null).Select(r => Convert.ToString(r.FileId)).ToList();
            this.gvRestoreList.DataSource = list;
            this.gvRestoreList.DataBind();
        }

        /// <summary>
        /// Clears the search text, devSearch and the sort. It then rebuilds devSearch through
        /// SetNoExactSearchAndClearConditional with no column list, whereas OnLoad passes DevName
        /// and DevIP.
        /// </summary>
        private void ClearSearchValue()
        {
            SearchScriptPara.SearchValue = string.Empty;
            devSearch = null;
            SearchScriptPara.SetSearchAndCloseVisibleStatus(false, false);
            CommonMethods.ClearGridSortValue(this.gvScriptParaList);
            CommonMethods.SetNoExactSearchAndClearConditional(ref devSearch, SearchScriptPara, gvScriptParaList, null);
        }

        /// <summary>
        /// Empties the profile template's rendered HTML so content from an earlier task does not
        /// stay on screen.
        /// </summary>
        public void ClearHtmlText()
        {
            this.ModuleProfileTemplateControl1.DivControl.InnerHtml = string.Empty;
        }
    }
}
