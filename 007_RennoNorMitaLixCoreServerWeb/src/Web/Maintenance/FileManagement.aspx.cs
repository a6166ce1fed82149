/*
 * Manages stored configuration and firmware files: it lists them in a paged, sortable grid,
 * filters them by simple or advanced search, edits notes, deletes single or selected files,
 * downloads file content, and shows the devices a file was applied to. On every request Page_Load
 * first rebuilds the `search` field through SetSearchConditional and then hooks the pagers to
 * their data callbacks, so any later DataBind in an event handler already sees the current filter.
 * CommonPager feeds gvList through GetFileManageList using `search`. CommonPager1 feeds gvDevList
 * through GetDeviceApplyedTask using `devSearch` and the task IDs in hfSelectTaskId. The advanced
 * search is kept in ViewState between postbacks, and row binding attaches the client-side script
 * for each row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Master;
using YYControls;
using Image=System.Web.UI.WebControls.Image;
using System.Web.UI.HtmlControls;
using CommonTools;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Maintenance
{
    /// <summary>
    /// 固件升级文件管理
    /// </summary>
    public partial class FileManagement : Common.BasePage
    {
   
        /// <summary>
        /// One device-manager client, taken from DataPool, serves every service call on the page:
        /// listing, deleting, downloading and editing notes.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// The file grid's filter and sort. It is rebuilt on every request by SetSearchConditional,
        /// either from the form or from ViewState["advSearch"].
        /// </summary>
        SearchHelper search;
        /// <summary>
        /// The filter for the applied-devices grid. Page_Load sets it and ClearSearchValue resets
        /// it.
        /// </summary>
        SearchHelper devSearch;
        /// <summary>
        /// Gives typed access to the master page; if the master is not a DviewCoreWeb, the cast
        /// throws InvalidCastException.
        /// </summary>
        public DviewCoreWeb Master
        {
            get
            {
                return (DviewCoreWeb)base.Master;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Read-only users cannot delete the selected files.
            lbtnDelete.Visible = !CommonMethods.IsUserPrivRO;
            // The default sort (newest CreateTime first) is set only on the first load, so later
            // postbacks keep the sort the user picked.
            if (!IsPostBack)
                CommonMethods.SetGridSortDefaultValue(gvList, "CreateTime", false);
            // This must run before any DataBind, because GetFileManageList reads the `search`
            // field that this call fills.
            SetSearchConditional();
            // The pager callbacks are attached on every request, postbacks included, so that event
            // handlers that call DataBind later in the page life cycle have a data source.
            CommonPager.Retrieve = GetFileManageList;
            CommonPager.Target=gvList;
            // The applied-devices grid is searched by device name and IP only.
            var columnNameList = new List<string> { "Name", "IP"};
            CommonMethods.SetNoExactSearchAndClearConditional(ref devSearch,SearchControl1, gvDevList, columnNameList);
            CommonPager1.Retrieve = GetDeviceApplyedTask;
            CommonPager1.Target = gvDevList;
            if (!IsPostBack)
            {
                Title = Resources.Messages.Site_FileManagement_title;
                // The dropdowns are filled only on the first load; after that they keep their
                // items across postbacks.
                BindFileType();
                BindFileStatus();
                BindFileKind();
                // The single-field search offers the keys from GetSearchFields, with FileName as
                // the default field.
                SearchCtrl.InitializeSingleSearch(GetSearchFields(),"FileName",true);
                CommonPager.DataBind();
                // No files are selected when the page is first shown.
                HidSelIDs.Value = string.Empty;
            }
            // SetAuthorization decides whether this delegate runs. When it does, it hides the
            // upload button and the grid's last column.
            CommonMethods.SetAuthorization(delegate()
            {
                lbtnAdd.Visible = false;
                gvList.Columns[gvList.Columns.Count - 1].Visible = false;
            });
            // The client init() script is registered on every request, including partial
            // postbacks.
            ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), string.Format("init();"),true);
        }

        /// <summary>
        /// Fills the advanced-search type filter with "All" plus the two kinds. The values are the
        /// enum names CFG and FW, and SetSearchConditional compares them with Constant.All before
        /// filtering on Kind.
        /// </summary>
        private void BindFileKind()
        {
            ddlFileType.Items.Add(new ListItem(Resources.Messages.Global_Status_All, Constant.All));
            ddlFileType.Items.Add(new ListItem(Resources.Messages.FileManagement_ConfigFile, FileKind.CFG.ToString()));
            ddlFileType.Items.Add(new ListItem(Resources.Messages.FileManagement_FWFile, FileKind.FW.ToString()));
        }

        /// <summary>
        /// The status values are bool.ToString() output, "True" and "False". SetSearchConditional
        /// passes them unchanged as the value of the Locked property.
        /// </summary>
        private void BindFileStatus()
        {
            ddlStatus.Items.Add(new ListItem(Resources.Messages.Global_Status_All, Constant.All));
            ddlStatus.Items.Add(new ListItem(Resources.Messages.FileManagement_FileInUse, true.ToString()));
            ddlStatus.Items.Add(new ListItem(Resources.Messages.FileManagement_FileNotInUse, false.ToString()));
        }

        /// <summary>
        /// The upload dialog's type list has no "All" entry, so index 0, the config file, is the
        /// default that lbtnAdd_Click restores.
        /// </summary>
        private void BindFileType()
        {
            ddFileTypeList.Items.Add(new ListItem(Resources.Messages.FileManagement_ConfigFile, FileKind.CFG.ToString()));
            ddFileTypeList.Items.Add(new ListItem(Resources.Messages.FileManagement_FWFile, FileKind.FW.ToString()));
        }

        /// <summary>
        /// CommonPager calls this with the page size and index and receives the row count through
        /// pageCount. A null result from the service becomes an empty list, so the grid binds zero
        /// rows instead of failing.
        /// </summary>
        private object GetFileManageList(int pageSize, int pageIndex, out int pageCount)
        {
            var list = client.GetFileView(out pageCount, pageIndex, pageSize, CommonMethods.UserGroupID,search) ?? new List<FileManageView>();
            // Maps the property names of FileManageView to localized column headers for the CSV
            // built from this same result.
            var fileNameAndHeader = new Dictionary<string, string> 
            {
                { "CreateTime",Resources.Messages.FileManagement_UpLoadTime},
                {"Kind",Resources.Messages.FileManagement_Type},
                {"FileName",Resources.Messages.FileManagement_FileName},
                {"Length",Resources.Messages.FileManagement_Size},
                {"MD5",Resources.Messages.FileManagement_MD5},
                {"Creator",Resources.Messages.FileManagement_Creator},
                {"DevIds",Resources.Messages.FileManagement_Devices},
                {"Locked",Resources.Messages.FileManagement_Status},
                {"Note",Resources.Messages.FileManagement_Note},
            };
            var source = CommonMethods.GetCSVString(list, fileNameAndHeader);
            // Each time the list is retrieved, the CSV data is passed along with ExportToCsv1. The
            // export name is the page title with its spaces removed, so "File Management" becomes
            // "FileManagement".
            CommonMethods.ExportToCsvFile(this, Resources.Messages.Site_FileManagement_title.Replace(" ", ""), source, ExportToCsv1);
            return list;
        }

        /// <summary>
        /// Field names for the single search. When the user picks no field, SetSearchConditional
        /// searches all three keys.
        /// </summary>
        private Dictionary<string, string> GetSearchFields()
        {
            return new Dictionary<string, string> 
            {
                {"FileName",Resources.Messages.UCConfigRestore_fileName},
                {"MD5",Resources.Messages.FileManagement_MD5},
                {"Note",Resources.Messages.FileManagement_Note},
            };
        }

        /// <summary>
        /// Decides which filter applies to this request. Only a click on one of the six search,
        /// clear or close buttons changes ViewState["searchNotice"]. Other postbacks, such as
        /// paging or deleting, reuse the previous mark, so the active filter survives them.
        /// </summary>
        private void SetSearchConditional()
        {
            var eventTarget = Request.Form[Constant.__EVENTTARGET];
            var isExactSearch = false;
            if (!string.IsNullOrEmpty(eventTarget))
            {
                // __EVENTTARGET uses '$' as its separator while ClientID uses '_'. For example,
                // "ctl00$Main$LbtnSearch" becomes "ctl00_Main_LbtnSearch", which can then match
                // the IDs listed below.
                eventTarget = eventTarget.Replace("$", "_");
                var targetList = new List<string>
                {
                    SearchCtrl.SearchBtnID,
                    LbtnSearch.ClientID,
                    LbtnClear.ClientID,
                    SearchCtrl.ClearBtnID,
                    LbtnAdvanceClose.ClientID,
                    LbtnClose.ClientID
                };
                if (targetList.Contains(eventTarget))
                {
                    var isNoExactSearch = eventTarget.Equals(SearchCtrl.SearchBtnID);
                    isExactSearch = eventTarget.Equals(LbtnSearch.ClientID);
                    var reset = eventTarget.Equals(LbtnClear.ClientID) || eventTarget.Equals(SearchCtrl.ClearBtnID)
                        || eventTarget.Equals(LbtnAdvanceClose.ClientID) || eventTarget.Equals(LbtnClose.ClientID);

                    // Exactly one of the three flags is true, since the target matched one entry
                    // of the list.
                    ViewState["searchNotice"] = CommonMethods.SetSearchMark(isNoExactSearch, isExactSearch, reset);
                }
            }

            if (ViewState["searchNotice"] != null)
            {
                if (ViewState["searchNotice"].Equals(Constant.NOExact))
                {
                    // A simple search replaces any advanced search, so the saved advanced filter
                    // is dropped.
                    ViewState["advSearch"] = null;
                    CommonMethods.SetNoExactSearchConditional(ref search, SearchCtrl, gvList,
                        !string.IsNullOrEmpty(SearchCtrl.CurrSearchField)
                            ? new List<string> { SearchCtrl.CurrSearchField }
                            : GetSearchFields().Keys.ToList());
                }
                else if (ViewState["searchNotice"].Equals(Constant.Exact))
                {
                    // Conditions are read from the form only on the advanced search click itself.
                    // Any later postback restores the saved helper instead, so edits made in the
                    // dialog without clicking Search do not change the results.
                    if (isExactSearch)
                    {
                        var conditions = new List<SearchCondition>();
                        if (!string.IsNullOrEmpty(txtSearchFileName.Text.Trim()))
                        {
                            var fileName = new SearchCondition();
                            fileName.PropertyName = "FileName";
                            fileName.PropertyValue = txtSearchFileName.Text.Trim();
                            conditions.Add(fileName);
                        }
                        if (!string.IsNullOrEmpty(txtMD5.Text.Trim()))
                        {
                            var md5 = new SearchCondition();
                            md5.PropertyName = "MD5";
                            md5.PropertyValue = txtMD5.Text.Trim();
                            conditions.Add(md5);
                        }
                        // "All" adds no Locked condition, so files are shown whatever their
                        // status.
                        if (!ddlStatus.SelectedValue.Equals(Constant.All))
                        {
                            var status = new SearchCondition();
                            status.PropertyName = "Locked";
                            status.PropertyValue = ddlStatus.SelectedValue;
                            conditions.Add(status);
                        }
                        if (!ddlFileType.SelectedValue.Equals(Constant.All))
                        {
                            var type = new SearchCondition();
                            type.PropertyName = "Kind";
                            type.PropertyValue = ddlFileType.SelectedValue;
                            conditions.Add(type);
                        }
                        // The date range is added only when both dates parse. If only one date is
                        // filled in, there is no date filter at all. The lower bound is the parsed
                        // value, and the upper bound comes from FormatDate.
                        if (CommonMethods.DateTimeParse(TxtFTime.Text, out DateTime fromTime) && CommonMethods.DateTimeParse(TxtTTime.Text, out _))
                        {
                            SearchCondition timeS = new SearchCondition();
                            timeS.PropertyName = "CreateTime";
                            timeS.PropertyValue = fromTime;
                            timeS.Operator = OperatorType.GreaterThanOrEqual;
                            conditions.Add(timeS);
                            SearchCondition timeE = new SearchCondition();
                            timeE.PropertyName = "CreateTime";
                            timeE.PropertyValue = CommonMethods.FormatDate(TxtTTime.Text);
                            timeE.Operator = OperatorType.LessThanOrEqual;
                            conditions.Add(timeE);
                        }
                        // Runs even when the list is empty; in that case the helper carries no
                        // field conditions.
                        CommonMethods.SetExactSearchConditional(ref search, gvList,conditions,null);
                        // Saved so that paging and sorting postbacks can rebuild the same filter.
                        // ViewState requires this object to be serializable.
                        ViewState["advSearch"] = search;
                    }
                    else
                    {
                        search = ViewState["advSearch"] as SearchHelper;
                        // The saved helper may be null if ViewState lost it; SetNoSearchSortValue
                        // gets it by ref.
                        CommonMethods.SetNoSearchSortValue(gvList,ref search);
                    }
                }
            }
            else
            {
                // No search mark has ever been set, so only the grid's sort applies.
                ViewState["advSearch"] = null;
                CommonMethods.SetNoSearchSortValue(gvList, ref search, SearchCtrl);
            }
        }

        /// <summary>
        /// 重设查询数据
        /// </summary>
        public void ResetAdvanceContent()
        {
            // Search_Click passes this method to SetAdvSearchStatus as a callback, which can empty
            // the advanced search dialog. Each list's selection is cleared before its value is
            // set, so exactly one item ends up selected.
            txtSearchFileName.Text = string.Empty;
            txtMD5.Text = string.Empty;
            ddlFileType.ClearSelection();
            ddlFileType.SelectedValue = Constant.All;
            ddlStatus.ClearSelection();
            ddlStatus.SelectedValue = Constant.All;
            TxtFTime.Text = string.Empty;
            TxtTTime.Text = string.Empty;
            ViewState["singleFilter"] = null;
        }

        /// <summary>
        /// 清除查询的值与表格自身的排序和分页的状态
        /// </summary>
        public void ClearSearchValue(YYControls.SmartGridView gvList)
        {
            // The gvList parameter hides the field with the same name;
            // btnShowApplyDevicesList_Click passes gvDevList. The method empties the device search
            // box, drops devSearch and resets the grid's sort before the search helper is rebuilt
            // with no column list.
            SearchControl1.SearchValue = string.Empty;
            devSearch = null;
            SearchControl1.SetSearchAndCloseVisibleStatus(false, false);
            CommonMethods.ClearGridSortValue(gvList);
            CommonMethods.SetNoExactSearchAndClearConditional(ref devSearch, SearchControl1, gvList, null);
        }

        private object GetDeviceApplyedTask(int pagesize, int pageIndex, out int deviceCount)
        { 
                // hfSelectTaskId holds comma-separated IDs. "a,b" gives ["a","b"], while an empty
                // value gives a list with one empty string, not an empty list.
                List<string> taskIdList = new List<string>(hfSelectTaskId.Value.Split(','));
                List<SimpleDevice> list = client.GetDeviceApplyedNotification(out deviceCount, pageIndex, pagesize, taskIdList, devSearch);
                return list;           
        }

        protected void lbtnAdd_Click(object sender, EventArgs e)
        {
            // Resets the upload dialog's type and note before the client script clears the upload
            // data and opens the dialog.
            ddFileTypeList.SelectedIndex = 0;
            TxtFileNote.Text = "";
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), CommonMethods.GetUniqueScriptName(), "clearUploadData();" + string.Format("subWindowShow('uploadFileDiv','{0}');", Resources.Messages.FileManagement_UploadFile), true);
        }

        protected void lbtnDelete_Click(object sender, EventArgs e)
        {
            // Only asks for confirmation here. If the user confirms, the client posts back through
            // lbtnDel with an empty argument, and the IDs to delete come from HidSelIDs instead.
            var msgScript = string.Format("ShowMsg('{0}',this,'specificSure',\"DoPostBack('{1}','{2}')\");", Resources.Messages.FileManagement_DeleteFilesMsg, lbtnDel.ClientID,"");
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), CommonMethods.GetUniqueScriptName(), msgScript, true);
        }

        protected void lbtnSureDelete_Click(object sender, EventArgs e)
        {
            // HidSelIDs holds the comma-separated FileIds of the checked rows, kept by the
            // client-side checkbox handlers set up in gvList_RowDataBound. With an empty value, no
            // service call is made.
            var values = HidSelIDs.Value;
            if (!string.IsNullOrEmpty(values))
            {
                var selIDs = values.Split(',').ToList();
                client.DeleteFiles(selIDs);
            }
            // The selection is cleared and the current page rebound whether or not anything was
            // deleted, and the notice is shown either way.
            HidSelIDs.Value = string.Empty;
            CommonPager.DataBind(true);
            ScriptManager.RegisterStartupScript(gvList, gvList.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','notice');", Resources.Messages.Global_DeleteMsg), true);
        }
       
        protected void lbtnEditFile_Click(object sender,EventArgs e)
        {
            // The file ID arrives as the postback argument. If the service finds no file, nothing
            // is shown and the edit dialog stays closed.
            var fileID = Request.Form[Constant.__EVENTARGUMENT];
            var fileinfo = client.GetFileByFileId(fileID);
            if (fileinfo != null)
            {
                HiddenEditFileId.Value = fileinfo.FileId;
                TxtEditNote.Text = fileinfo.Note;
                // The file name becomes the dialog title; JavaScriptStringEncode keeps quotes in
                // the name from breaking the script string.
                ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), string.Format("subWindowShow('editFileDiv','{0}');", HttpUtility.JavaScriptStringEncode(fileinfo.FileName)), true);
            }
        }

        protected void LbtnEditSubmit_Click(object sender,EventArgs e)
        {
            // HiddenEditFileId was set by lbtnEditFile_Click. The note is saved exactly as typed,
            // even when empty.
            var fileid = HiddenEditFileId.Value;
            var note = TxtEditNote.Text;
            var scrpit = "subWindowHide();";
            // Without a file ID the dialog is only closed: nothing is saved and no message
            // appears.
            if (!string.IsNullOrEmpty(fileid))
            {
                client.SetFileNote(fileid, note);
                scrpit += string.Format("ShowMsg('{0}','','notice');", Resources.Messages.Global_EditMsg);
                CommonPager.DataBind(true);
            }

            ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(),scrpit, true);
        }

        public void Search_Click(object sender, EventArgs e)
        {
            // The sender must be a LinkButton; any other sender makes the `as` cast null and
            // throws here.
            var sourceId = (sender as System.Web.UI.WebControls.LinkButton).ClientID;
            // Binds with the `search` helper that SetSearchConditional already built for this same
            // postback in Page_Load.
            CommonPager.DataBind();
            // The flags tell SetAdvSearchStatus whether Clear, Search or one of the two Close
            // buttons was clicked. It returns the client script that opens or closes the search
            // panels.
            string closeCheck = CommonMethods.SetAdvSearchStatus(
                sourceId.Equals(LbtnClear.ClientID),
                sourceId.Equals(LbtnSearch.ClientID),
                sourceId.Equals(LbtnAdvanceClose.ClientID) || sourceId.Equals(LbtnClose.ClientID),
                ResetAdvanceContent,
                 "advanceSearch", SearchCtrl.SearchDivId, "");
            ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), closeCheck, true);
        }
            
        protected void lbtnDeleteFile_Click(object sender,EventArgs e)
        {
            // The FileId comes from the postback argument that the row's OnClientClick builds in
            // gvList_RowDataBound.
            var fileid = Request.Form[Constant.__EVENTARGUMENT];
            client.DeleteFile(fileid);
            // Walks up from the button to its row and then to the grid, which becomes the control
            // the notice script is registered with.
            var gridView = (((sender as LinkButton).NamingContainer).NamingContainer as GridView);
            CommonPager.DataBind(true);
            // Along with the notice, delAndCheckFile gets the deleted ID on the client side.
            ScriptManager.RegisterStartupScript(gridView, gridView.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','notice');delAndCheckFile('{1}');", Resources.Messages.Global_DeleteMsg, HttpUtility.JavaScriptStringEncode(fileid)), true);
        }
             
        protected void btnExport_Click(object sender,EventArgs e)
        {
            // The ID and name are placed in hidden fields by the row's downFile script. If either
            // is empty, no download starts.
            var fileid = HFDownFileID.Value;
            var fileName = HFDownFileName.Value;
            if (!string.IsNullOrEmpty(fileid) && !string.IsNullOrEmpty(fileName))
            {
                var err = "";
                var data = client.DownloadFile(out err, Server.HtmlDecode(Server.HtmlEncode(fileid)));
                //file not exist on CoreServer
                if (!string.IsNullOrEmpty(err))
                {
                    // When the service reports an error, the error text is sent in place of the
                    // file as Exception.txt, so the user gets the message as the download.
                    data = Encoding.Default.GetBytes(Server.HtmlDecode(Server.HtmlEncode(err)));
                    fileName = "Exception.txt";
                }

                // Nothing is written if there is no data. The page then finishes its normal
                // postback without a download.
                if (data != null && data.Length > 0)
                {
                    //Clean Buffer
                    Response.Clear();
                    Response.ClearContent();
                    Response.ClearHeaders();

                    //open download zip file prompt
                    Response.Buffer = true;
                    Response.AppendHeader("content-disposition",string.Format("attachment; filename={0}", Server.HtmlDecode(Server.HtmlEncode(fileName))));

                    //write file size
                    Response.AddHeader("Content-Length", Server.HtmlDecode(Server.HtmlEncode(string.Format("{0}", data.Length))));

                    //write content
                    Response.BinaryWrite(data);
                    
                    //Write Out
                    Response.Flush();
                    // Response.End stops the rest of the page's processing after the flush, so no
                    // page markup is appended to the file.
                    Response.End();
                }
            }
        }

        protected void btnShowApplyDevicesList_Click(object sender,EventArgs e)
        {
            // Each time the dialog opens, the device search, sort and paging are reset before
            // binding for the task IDs in hfSelectTaskId.
            ClearSearchValue(gvDevList);
            CommonPager1.DataBind();
            ScriptManager.RegisterStartupScript(UpdatePanel4, UpdatePanel4.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("showAppliyDeviceDiv('{0}');", Resources.Messages.FileManagement_Devices), true);
        } 

        protected void SearchControl1_Search(object sender, EventArgs e)
        {
            // SearchControl1's current text takes effect through devSearch, which Page_Load sets
            // before this handler runs.
            CommonPager1.DataBind();
        }

        protected void lbtnReloadList_Click(object sender,EventArgs e)
        {
            // Rebinds the file grid without arguments, using the `search` helper built in
            // Page_Load.
            CommonPager.DataBind();
        }

        /// <summary>
        /// The header row gets the select-all handler, which writes into HidSelIDs. Locked (in-use)
        /// files get no checkbox and no delete button, so they cannot be deleted either alone or in
        /// a batch.
        /// </summary>
        protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow gvRow = e.Row;
            if (gvRow.RowType == DataControlRowType.Header)
            {
                CheckBox allCheckBox = e.Row.FindControl("all") as CheckBox;
                allCheckBox.Attributes.Add("onclick", string.Format("stopPP(arguments[0]);dvc.allCheck('{0}','{1}',true,checkBoxClickAction);", gvList.ClientID,HidSelIDs.ClientID));
            }
            else if (gvRow.RowType == DataControlRowType.DataRow)
            {
                FileManageView info = gvRow.DataItem as FileManageView;
                HtmlInputCheckBox item = e.Row.FindControl("item") as HtmlInputCheckBox;
                item.Visible = !info.Locked;
                if (!info.Locked)
                {
                    item.Attributes["onclick"] = string.Format("stopPP(arguments[0]);dvc.itemCheck(this,'{0}','{1}',true,checkBoxClickAction);ckClickCheckFileCompare('{2}','{3}');", HidSelIDs.ClientID, gvList.ClientID, info.FileId, info.Kind.ToString());
                    item.Value = info.FileId;
                }
                Label lblSize = gvRow.FindControl("lblSize") as Label;
                lblSize.Text = CommonMethods.HumanReadableFilesize(info.Length);
                Label lblType = gvRow.FindControl("lblType") as Label;
                // Any kind other than CFG is shown as a firmware file.
                lblType.Text = (int)info.Kind == (int)FileKind.CFG ? Resources.Messages.FileManagement_ConfigFile : Resources.Messages.FileManagement_FWFile;
                LinkButton lblDevices = gvRow.FindControl("lblDevices") as LinkButton;
                // A null DevIds counts as zero devices. For ["d1","d2"] the link text is "2" and
                // the click calls showDevs('d1,d2'). With no devices the click only returns false
                // and the link is styled as plain text.
                var list = info.DevIds == null ? new List<string>() : info.DevIds;
                var isEmpty = !list.Any();
                lblDevices.Text = string.Format("{0}", list.Count);
                lblDevices.Attributes["onclick"] = string.Format("{0}return false;", isEmpty ? string.Empty : string.Format("stopPP(arguments[0]);showDevs('{0}');", string.Join(",", list.ToArray())));
                if (isEmpty)
                {
                    lblDevices.Font.Underline = false;
                    lblDevices.Style.Add("color", "#333333");
                    lblDevices.Style.Add("cursor", "default");
                }
                Label lblStatus = gvRow.FindControl("lblStatus") as Label;
                lblStatus.Text = info.Locked ? Resources.Messages.FileManagement_FileInUse : Resources.Messages.FileManagement_FileNotInUse;
                LinkButton lbtnEdit = gvRow.FindControl("lbtnEditFile") as LinkButton;
                // The edit button is hidden for read-only users; the delete button also needs the
                // file to be unlocked.
                lbtnEdit.Visible = !CommonMethods.IsUserPrivRO;
                LinkButton lbtnDelete = gvRow.FindControl("lbtnDeleteFile") as LinkButton;
                lbtnDelete.Visible = !info.Locked && !CommonMethods.IsUserPrivRO;
                lbtnDelete.OnClientClick = string.Format("stopPP(arguments[0]);return ShowMsg('{0}',this,'specificSure',\"DoPostBack('{1}','{2}')\");", Resources.Messages.FileManagement_DeleteFileMsg, lbtnDelete.ClientID, info.FileId);
                LinkButton lbtnDownload = gvRow.FindControl("lbtnDownload") as LinkButton;
                // Download is handled on the client side: downFile gets the encoded ID and name,
                // and returning false stops a postback from this button.
                lbtnDownload.OnClientClick = string.Format("downFile('{0}','{1}');return false;", HttpUtility.JavaScriptStringEncode(info.FileId), HttpUtility.JavaScriptStringEncode(info.FileName));        
            }
        }

        protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Updates the sort in `search`, then rebinds the current page.
            CommonMethods.SetGridSortingValue(gvList, ref search, e);
            CommonPager.DataBind(true);
        }

        protected void gvDevList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Each device row shows its run-status image and links for its name and IP.
                SimpleDevice device = e.Row.DataItem as SimpleDevice;
                Image imgStatus = e.Row.FindControl("imgStatus") as Image;
                HyperLink hlDeviceName = e.Row.FindControl("hlDeviceName") as HyperLink;
                HyperLink hlIP = e.Row.FindControl("hlIP") as HyperLink;
                CommonMethods.SetDevRunImgStatus(imgStatus, device.RunStatus);
                CommonMethods.SetIPAndNameLinkStatus(hlIP, hlDeviceName, device.Name, device.IP, device._id, device.Identify, device.Dependency, device.Managed, true);
            }
        }

        protected void gvDevList_PreRender(object sender, EventArgs e)
        {
            // When gvList has a header row, it is rendered in the table's header section.
            if (gvList.HeaderRow != null)
                gvList.HeaderRow.TableSection = TableRowSection.TableHeader;
        }
    }
}
