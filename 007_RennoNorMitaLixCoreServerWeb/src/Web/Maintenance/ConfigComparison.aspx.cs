/*
 * Code-behind for a page where a user picks a device, chooses a left and a right configuration
 * file, downloads files, and turns either side's file into a configuration-restore task. Choices
 * are carried between postbacks in hidden fields such as HiddenChooseDevId, HiddenLFileId,
 * HiddenRFileId, HideQTChooseDevId and HideQTFileId, because the page object and its instance
 * fields are rebuilt on every request. Page_Load wires the device-picker and file-list delegates,
 * reads query-string ids on first load, and calls SetPageData to push those choices to the
 * browser. Each handler ends by registering a startup script that opens or updates a client-side
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.UI;

using RennoNor.MitaLix.CoreServerWeb.Common;

using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

using CommonTools;
using YYControls;

using RennoNor.MitaLix.CoreServerWeb.Web.Select;


namespace RennoNor.MitaLix.CoreServerWeb.Web.Maintenance
{
    public partial class ConfigComparison : RennoNor.MitaLix.CoreServerWeb.Common.BasePage
    {

 
 
        #region Core variant

        /// <summary>
        /// Every device lookup, file listing, download and task creation on this page goes through
        /// this shared client from DataPool.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;

        /// <summary>
        /// Filled by the DevRetrieve delegate on its first unfiltered call and reused by later
        /// unfiltered calls in the same request; the field starts null again on each new request.
        /// </summary>
        List<SelectedDevice> Devs;

        static List<FileManageView> Files = null;

        /// <summary>
        /// Set from the devId, lid and rid query-string values on first load only, so on postbacks
        /// SetPageData neither reselects a device nor reloads files.
        /// </summary>
        string DeviceID = string.Empty;
        string lid = string.Empty;
        string rid = string.Empty;
 

        #endregion

        #region Page_Load
        protected void Page_Load(object sender, EventArgs e)
        {
            // Read-only device privilege hides both quick-task buttons, and read-only user
            // privilege hides both save buttons.
            LbtnLQuickTask.Visible = !RennoNor.MitaLix.CoreServerWeb.Common.CommonMethods.IsDevPrivRO;
            RbtnLQuickTask.Visible = !RennoNor.MitaLix.CoreServerWeb.Common.CommonMethods.IsDevPrivRO;
            LbtnSaveFile.Visible = !RennoNor.MitaLix.CoreServerWeb.Common.CommonMethods.IsUserPrivRO;
            RbtnSaveFile.Visible = !RennoNor.MitaLix.CoreServerWeb.Common.CommonMethods.IsUserPrivRO;


            // Wired on every request, because delegates are not kept in view state. With no search
            // text the device list is fetched once and kept in Devs. With search text a fresh
            // query runs on every call, passing the search control along. A null result becomes an
            // empty list, so the picker never receives null.
            CentralSwitchSelect.DevRetrieve = delegate()
            {
                int pageCount;
                int page = 0; int size = -1;
                if (CentralSwitchSelect.SingleDevSearch == null || string.IsNullOrEmpty(CentralSwitchSelect.SingleDevSearch.BlurSearchValue))  //沒有輸入搜索條件
                {
                    //初始化
                    if (Devs == null)
                    {

                        Devs = client.GetSupportConfigDevices(out pageCount, page, size, RennoNor.MitaLix.CoreServerWeb.Common.CommonMethods.UserGroupID, CentralSwitchSelect.SingleDevSearch) ?? new List<SelectedDevice>();
                    }
                    return Devs;
                }
                else
                {
                    var CSAGDevices = client.GetSupportConfigDevices(out pageCount, page, size, RennoNor.MitaLix.CoreServerWeb.Common.CommonMethods.UserGroupID, CentralSwitchSelect.SingleDevSearch) ?? new List<SelectedDevice>();
                    return CSAGDevices;
                }
            };
            CentralSwitchSelect.ClientScript += CentralSwitchSelect_ClientScript;

            if (!IsPostBack)
            {
                base.Title = Resources.Messages.Site_FileCompare_title;

                DeviceID = Request["devId"];
                lid = Request["lid"];
                rid = Request["rid"];
            }


            SetPageData();

            // The file dialog's paging goes through GetFileManageList, which filters by the device
            // in HiddenChooseDevId.
            FileManager2.FileManagerRetrieve = new CommonPager.RetrieveDelegate(GetFileManageList);

            string s = string.Format("init();");

            // init() is registered on every full load and partial postback, each time under a
            // fresh unique script name.
            ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(),
               s, true);
        }


        #endregion

        #region Events



        void CentralSwitchSelect_ClientScript()
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(),
              RennoNor.MitaLix.CoreServerWeb.Common.CommonMethods.GetUniqueScriptName(),
              "showChooseDevDialog2();", true);
        }

        /// <summary>
        /// Clears the previous search and selection, then rebinds the picker before the dialog
        /// opens, so an earlier filter does not carry over.
        /// </summary>
        protected void lbtnInitDS_Click(object sender, EventArgs e)
        {
            CentralSwitchSelect.ClearSearch();//清空搜索
            CentralSwitchSelect.SelectedDevId = "";//清空选中项
            CentralSwitchSelect.BindSingleDevData();
            ScriptManager.RegisterStartupScript(this, this.GetType(),
                                  RennoNor.MitaLix.CoreServerWeb.Common.CommonMethods.GetUniqueScriptName(),
                                  "showChooseDevDialog2();", true);
        }

        //設定選中Device文本框
        protected void LbBtnCheckAndSetVal_Click(object sender, EventArgs e)
        {
            // The picker selection wins and the hidden field is the fallback. The hidden field and
            // the label change only when the device is found, so an unknown id leaves both
            // untouched.
            string devId = CentralSwitchSelect.SelectedDevId;
            if (string.IsNullOrEmpty(devId))
            {
                devId = HiddenChooseDevId.Value;  //有時候clscript較慢，從Hidden中去獲取SelectedDevId
            }
            if (!string.IsNullOrEmpty(devId))
            {
                PermDevice device = client.GetDeviceById(devId);
                if (device != null)
                {


                    LabChoosedDevName.Text = device.DeviceName.ShowNullText() + " ( " + device.IP + " )";
                    LabChoosedDevName.ToolTip = device.DeviceName.ShowNullText() + " ( " + device.IP + " , " + device.MAC + " )";

                    HiddenChooseDevId.Value = devId;
                }
            }
            else
            {
                LabChoosedDevName.Text = Resources.Messages.FileCompare_SelectDevice;
                LabChoosedDevName.ToolTip = Resources.Messages.FileCompare_SelectDevice;
            }
        }


        protected void LbtnSetChooseDev_Click(object sender, EventArgs e)
        {
            // The fallback applies only when SelectedDevId is null, not when it is empty; an empty
            // id skips the lookup and leaves the quick-task device as it was.
            string devId = CentralSwitchSelect.SelectedDevId ?? HideQTChooseDevId.Value;
            if (!string.IsNullOrEmpty(devId))
            {
                PermDevice device = client.GetDeviceById(devId);
                if (device != null)
                {
                    lblDevName.Text = device.DeviceName.ShowNullText() + " ( " + device.IP + " )";
                    lblDevName.ToolTip = device.DeviceName.ShowNullText() + " ( " + device.IP + " , " + device.MAC + " )";
                    HideQTChooseDevId.Value = devId;

                }
            }


            ScriptManager.RegisterStartupScript(this, this.GetType(),
              CommonMethods.GetUniqueScriptName(),
              "checkChooseDevice();",
              true);

        }


        #endregion

        #region Method

        /// <summary>
        /// Preselects a query-string device, labelled by name only. With no query-string device and
        /// no picker selection, the select-device prompt is shown instead. Each file id that
        /// resolves adds a setChooseFileStatus call (true for left, false for right) with a
        /// JavaScript-encoded id and name. Any id that does not resolve adds one shared warning;
        /// for example, lid found and rid missing gives setChooseFileStatus(true,...) followed by
        /// one ShowMsg warning.
        /// </summary>
        void SetPageData()
        {

            if (!string.IsNullOrEmpty(DeviceID))
            {
                CentralSwitchSelect.SelectedDevId = DeviceID;

                PermDevice device = client.GetDeviceById(DeviceID);
                if (device != null)
                {
                    LabChoosedDevName.Text = device.DeviceName.ShowNullText();
                    LabChoosedDevName.ToolTip = device.DeviceName.ShowNullText();
                }

            }
            else
            {
                string devId = CentralSwitchSelect.SelectedDevId;
                if (string.IsNullOrEmpty(devId))
                {
                    LabChoosedDevName.Text = Resources.Messages.FileCompare_SelectDevice;
                    LabChoosedDevName.ToolTip = Resources.Messages.FileCompare_SelectDevice;
                }

            }


            string script = string.Empty;
            bool is_lid_warn = false;
            bool is_rid_warn = false;
            if (!string.IsNullOrEmpty(lid))
            {
                FileManage lfile = client.GetFileByFileId(lid);
                if (lfile != null)
                {

                    script += String.Format("setChooseFileStatus(true,'{0}','{1}');", HttpUtility.JavaScriptStringEncode(lfile.FileId), HttpUtility.JavaScriptStringEncode(lfile.FileName));
                }
                else
                {
                    is_lid_warn = true;
                }
            }

            if (!string.IsNullOrEmpty(rid))
            {
                FileManage rfile = client.GetFileByFileId(rid);
                if (rfile != null)
                {
                    script += String.Format("setChooseFileStatus(false,'{0}','{1}');", HttpUtility.JavaScriptStringEncode(rfile.FileId), HttpUtility.JavaScriptStringEncode(rfile.FileName));
                }
                else
                {
                    is_rid_warn = true;
                }
            }

            if (is_lid_warn || is_rid_warn)
            {
                script += string.Format("ShowMsg('{0}.', '', 'warn');", Resources.Messages.ConfigComparison_FileLoadFailed);
            }

            // When neither file id was given, nothing is registered.
            if (!string.IsNullOrEmpty(script))
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(),
                 CommonMethods.GetUniqueScriptName(),
                 script,
                 true);
            }

        }


        #endregion

        /// <summary>
        /// Paging callback for FileManager2. It lists configuration files of the device in
        /// HiddenChooseDevId for the user's group and the control's search, and the service fills
        /// pageCount. An empty device id is still passed through, and a null result becomes an
        /// empty list.
        /// </summary>
        private object GetFileManageList(int pageSize, int pageIndex, out int pageCount)
        {
            string devId = HiddenChooseDevId.Value;

            List<FileManageView> lst = client.GetDevConfigFileByDevId(out pageCount, pageIndex, pageSize, devId, CommonMethods.UserGroupID, FileManager2.Search) ?? new List<FileManageView>();
            return lst;
        }

        /// <summary>
        /// Clears the old search and rebinds the list before opening the file dialog, so the dialog
        /// shows the current device's files unfiltered.
        /// </summary>
        protected void lbtnShowFiles_Click(object sender, EventArgs e)
        {
            FileManager2.ClearSearchValue();
            FileManager2.DataBind(false);
            ScriptManager.RegisterStartupScript(UpdatePanel5, this.GetType(),
             RennoNor.MitaLix.CoreServerWeb.Common.CommonMethods.GetUniqueScriptName(),
             "showChooseFileDialog2();", true);
        }

        /// <summary>
        /// Id and display name come from hidden fields the client fills, and both must be present
        /// before anything is sent.
        /// </summary>
        protected void lbtnDownload_Click(object sender, EventArgs e)
        {
            string fileId = HFDownloadFileId.Value;
            string showName = HFDownloadFileName.Value;
            if (!string.IsNullOrEmpty(fileId) && !string.IsNullOrEmpty(showName))
            {

                string Except = "";
                // Errors come back through Except rather than as exceptions. When Except is set,
                // its text is encoded with Encoding.Default and sent as Exception.txt in place of
                // the file.
                var ReadmeFileBuffer = client.DownloadFile(out Except, Server.HtmlDecode(Server.HtmlEncode(fileId)));
                if (!string.IsNullOrEmpty(Except))
                {
                    ReadmeFileBuffer = Encoding.Default.GetBytes(Server.HtmlDecode(Server.HtmlEncode(Except)));
                    showName = "Exception.txt";
                }
                // A null or empty buffer with no error writes nothing, and the postback completes
                // normally.
                if (ReadmeFileBuffer != null && ReadmeFileBuffer.Length > 0)
                {
                    // The response is cleared so that only the file bytes reach the client, and
                    // Response.End stops the rest of the page lifecycle.
                    Response.Clear();
                    Response.ClearContent();
                    Response.ClearHeaders();
                    Response.Buffer = true;
                    Response.AppendHeader("content-disposition", string.Format("attachment; filename={0}", Server.HtmlDecode(Server.HtmlEncode(showName))));
                    Response.AddHeader("Content-Length", Server.HtmlDecode(Server.HtmlEncode(string.Format("{0}", ReadmeFileBuffer.Length))));
                    Response.BinaryWrite(ReadmeFileBuffer);
                    Response.Flush();
                    Response.End();
                }
            }
 
        }

        protected void LbtnLQuickTask_Click(object sender, EventArgs e)
        {
            initQuickTaskDialog(UpdatePanel4, HiddenLFileId.Value, HiddenLFileName.Value, HiddenChooseDevId.Value,true);
        }

        protected void RbtnLQuickTask_Click(object sender, EventArgs e)
        {
            initQuickTaskDialog(UpdatePanel6, HiddenRFileId.Value, HiddenRFileName.Value, HiddenChooseDevId.Value,false);
        }

        /// <summary>
        /// Fills the quick-task dialog for one side's file. The default name follows the pattern
        /// CfgRestore_yyyy_MM_dd HH:mm:ss using the current time, and the description is left
        /// empty. The device chosen on the page is used if it can be found; otherwise the
        /// select-device prompt is shown with an empty id. ActivateSpanSetting1.DefaultExpireTime
        /// runs before the dialog script is registered on the given panel.
        /// </summary>
        void initQuickTaskDialog(Control control, string fileId, string fileName, string devId,bool isLeft)
        {
            TxtTaskName.Text = string.Format("CfgRestore_{0}", DateTime.Now.ToString("yyyy_MM_dd HH:mm:ss")); ;
            TxtTaskDesp.Text = "";

            lblFileName.Text = fileName;
            HideQTFileId.Value = fileId;
            
            lblDevName.Text = Resources.Messages.FileCompare_SelectDevice;
            lblDevName.ToolTip = Resources.Messages.FileCompare_SelectDevice;
            // Cleared first so that a device from an earlier dialog never lingers when the current
            // one is missing.
            HideQTChooseDevId.Value = string.Empty;
            if (!string.IsNullOrEmpty(devId))
            {
                PermDevice dev = client.GetDeviceById(devId);
                if (dev != null)
                {
                    lblDevName.Text = dev.DeviceName.ShowNullText() + " ( " + dev.IP + " )";
                    lblDevName.ToolTip = dev.DeviceName.ShowNullText() + " ( " + dev.IP + " , " + dev.MAC + " )";
                    HideQTChooseDevId.Value = devId;
                }
            }

            ActivateSpanSetting1.DefaultExpireTime();

            ScriptManager.RegisterStartupScript(control, control.GetType(),
                                   RennoNor.MitaLix.CoreServerWeb.Common.CommonMethods.GetUniqueScriptName(),
                                   string.Format("showQuickTaskDialog('{0}',{1});",
                                   Resources.Messages.Global_CreateNewTask, isLeft ? "true" : "false"),
                                   true);
        }

        /// <summary>
        /// Creates one ConfigRestore task for the single device and file held in the hidden fields.
        /// If either value is empty, only a warning is shown and nothing is created.
        /// </summary>
        protected void LbtnSubmit_Click(object sender, EventArgs e)
        {
            var devId = HideQTChooseDevId.Value;
            var fileId = HideQTFileId.Value;

            if (!string.IsNullOrEmpty(devId) && !string.IsNullOrEmpty(fileId))
            {
                Task task = new Task();
                task.TaskName = Server.HtmlDecode(Server.HtmlEncode(TxtTaskName.Text));
                task.Description = Server.HtmlDecode(Server.HtmlEncode(TxtTaskDesp.Text));
                task.Kind = TaskKind.ConfigRestore;
                task.UsrGrpId = CommonMethods.UserGroupID;
                task.Creator = CommonMethods.UserID;

                task.TaskEffect = EffectPeriod.Immediate;//立即生效
                task.ActiveSpan = ActivateSpanSetting1.ExpireTime();

                // Paras carries the file name shown in the dialog, while the file id travels in
                // devFiles keyed by device id.
                task.Paras = lblFileName.Text;

                Dictionary<string, string> devFiles = new Dictionary<string, string>();
                devFiles.Add(HideQTChooseDevId.Value, HideQTFileId.Value);
                client.CreateTask(task, devFiles, CommonMethods.GetUserContext());

                // With the device id cleared, a repeated submit without reopening the dialog falls
                // into the warning branch.
                HideQTChooseDevId.Value = string.Empty; //清空变量
                ScriptManager.RegisterStartupScript(LbtnSubmit, LbtnSubmit.GetType(),
                   CommonMethods.GetUniqueScriptName(),
                   string.Format("subWindowHide();ShowMsg('{0}','','notice');", Resources.Messages.Global_CreateMsg),
                   true);


            }
            else
            {
                //提示
                ScriptManager.RegisterStartupScript(LbtnSubmit, LbtnSubmit.GetType(),
                                  RennoNor.MitaLix.CoreServerWeb.Common.CommonMethods.GetUniqueScriptName(),
                                  string.Format("ShowMsg('{0}','','warn');", Resources.Messages.CreateError),
                                  true);
            }
        }


        protected void LImbtnSaveFile_Click(object sender, EventArgs e)
        {
            initSaveFileDialog(UpdatePanel7,true);
        }
        protected void RImbtnSaveFile_Click(object sender, EventArgs e)
        {
            initSaveFileDialog(UpdatePanel7, false);
        }

        /// <summary>
        /// Empties the new-file name and description, then opens the save dialog for the given
        /// side. Both sides use UpdatePanel7.
        /// </summary>
        void initSaveFileDialog(Control control,bool isleft)
        {
            TbNewFilename.Text = string.Empty;
            TbNewFileDesc.Text = string.Empty;
            ScriptManager.RegisterStartupScript(control, control.GetType(),
                                  RennoNor.MitaLix.CoreServerWeb.Common.CommonMethods.GetUniqueScriptName(),
                                  string.Format("showQuickSaveDialog({0},'{1}');",isleft ? "true" : "false",
                                  Resources.Messages.ConfigComparison_SaveNewConfigFile),
                                  true);

        }

        #region Properties

        /// <summary>
        /// Casts base.Master to DviewCoreWeb, which throws if the page runs under a master of
        /// another type.
        /// </summary>
        public global::RennoNor.MitaLix.CoreServerWeb.Master.DviewCoreWeb Master
        {
            get { return ((global::RennoNor.MitaLix.CoreServerWeb.Master.DviewCoreWeb)base.Master); }
        }

        #endregion
    }
}
