/*
 * Shows the access points attached to the device on the hosting DeviceDetail page in a grid, and
 * lets the user switch into an edit mode where access points can be added, removed and given
 * profiles before the whole set is sent to the device as one background task. The working list,
 * the edit flag, the candidate list and the checked rows all live in ViewState, so they survive
 * postbacks. Handlers that change the list look up entries by grid row index, so ManagedAPInfoList
 * and the grid rows must stay in the same order. InitView loads profiles and candidates, binds the
 * grid and sets which controls are visible. btnSaveAndApply_Click starts the task, and
 * lbtnUpdate_Click later reloads the list from the server and shows the task result.
 */
#region namespace
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Common;
using System.Web.UI.WebControls.WebParts;
using RennoNor.MitaLix.CoreServerWeb.Monitor;
using YYControls;
using System.Dynamic;
using System.Text;
using CommonMethods = RennoNor.MitaLix.CoreServerWeb.Common.CommonMethods;
#endregion

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ManagedAPSummaryControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Shared device manager client from DataPool; every server call below goes through it.
        /// </summary>
        DeviceManagerClient client = RennoNor.MitaLix.CoreServerWeb.Common.DataPool.DevClient;


        public SearchHelper search;
        public CommonTools.CommonPager.RetrieveDelegate Retrieve { get; set; }

        /// <summary>
        /// Working copy of the grid's rows, kept in ViewState. It stays null until a caller assigns
        /// it, and handlers below use it without a null check.
        /// </summary>
        public List<ManagedAPInfo> ManagedAPInfoList { get { return ViewState["ManagedAPInfoList"] as List<ManagedAPInfo>; } set { ViewState["ManagedAPInfoList"] = value; } }

        /// <summary>
        /// Convert.ToBoolean(null) is false, so the control starts in view mode until IsEdit is
        /// set.
        /// </summary>
        bool IsEdit { get { return Convert.ToBoolean(ViewState["IsEdit"]); } set { ViewState["IsEdit"] = value; } }

        List<CanManagedAPInfoEntity> CanManagedAPInfoList { get { return ViewState["CanManagedAPInfoList"] as List<CanManagedAPInfoEntity>; } set { ViewState["CanManagedAPInfoList"] = value; } }

        /// <summary>
        /// Text of grid cell 4 for each checked row, kept across a rebind; null means no row was
        /// checked.
        /// </summary>
        List<string> SelectedAps { get { return ViewState["SelectedAps"] as List<string>; } set { ViewState["SelectedAps"] = value; } }

        /// <summary>
        /// Set in OnLoad; its Device._id identifies the device in every client call.
        /// </summary>
        DeviceDetail parentPage
        {
            get;
            set;
        }

        #region protected
        protected override void OnLoad(EventArgs e)
        {
            parentPage = this.Parent.Page as DeviceDetail;
            // Event subscriptions are not kept between requests, so the search-select handler is
            // attached again on every load; without it ContentSelect1_ClickButton would not run on
            // postback.
            ContentSelect1.ClickButton += new ContentSearchSelect.ClickButtonHandler(ContentSelect1_ClickButton);

            // The 9 passed to setNodataColspan sets the column span of the grid's empty-data row.
            ScriptManager.RegisterStartupScript(this.Page, typeof(Page), CommonMethods.GetUniqueScriptName(),
                 string.Format("fixGridHeader('apListDiv');setNodataColspan('{0}',9);",
                  gvManagedAPList.ClientID), true);
        }

        /// <summary>
        /// Reads each row's item by RowIndex from the current DataSource, so this only works while
        /// GridDataBind is binding a List&lt;ManagedAPInfo&gt;.
        /// </summary>
        protected void gvManagedAPList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                CheckBox all = e.Row.FindControl("all") as CheckBox;
                // The header check-all box is given the grid and hidden-field IDs so the client
                // script can toggle all rows and record the selection.
                all.Attributes.Add("onclick", string.Format("stopPP(arguments[0]);allCheck(this,'{0}','{1}',true,checkBoxClickAction);", gvManagedAPList.ClientID, hfSelectedDev.ClientID));
            }
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                ManagedAPInfo info = (gvManagedAPList.DataSource as List<ManagedAPInfo>)[e.Row.RowIndex];
                #region "Status"
                Image img = e.Row.FindControl("imgRunStatus") as Image;
                CommonMethods.SetDevRunImgStatus(img, info.RunStatus);
                #endregion
                #region "APName"

                HyperLink hlDeviceName = e.Row.FindControl("hlDeviceName") as HyperLink;
                hlDeviceName.Text = CommonMethods.ShowNullText(info.APName);

                // Managed access points link to their monitor detail page. Unmanaged ones get a
                // disabled link, and their status image is replaced by the unmanaged icon.
                if (info.Managed)
                {
                    hlDeviceName.NavigateUrl = string.Format("../{0}?page={1}/{2}?did={3}", Constant.ProcessPage, Constant.Monitor, Constant.Monitor_DeviceDetail, info.APId);

                }
                else
                {
                    CommonMethods.DisabledLink(hlDeviceName);
                    hlDeviceName.ToolTip = null;

                    img.ImageUrl = Constant.Unmanaged_Img;
                    img.ToolTip = Resources.Messages.ManagedAPSummaryControl_UnmanagedByDview;
                }
                #endregion
                #region "Profile"
                DropDownList ddl = e.Row.FindControl("ddlAPProfile") as DropDownList;
                // Profiles are fetched from the client once for every data row, then the row's
                // current ProfileID is preselected.
                InitAPProfileList(ddl);
                ddl.SelectedValue = info.ProfileID;

                Label lbl = e.Row.FindControl("lblAPProfile") as Label;
                lbl.Text = CommonMethods.ShowNullText(info.Profile);
                #endregion
                #region Status
                // Raw status values are replaced by localized text in the list item itself. A
                // later rebind of the same list matches neither case and keeps the text as it is.
                switch (info.RealStatus)
                {
                    case "Managed":
                        info.RealStatus = Resources.Messages.GlobalAPMgrStatus_Managed;
                        break;
                    case "ConnectionFailed":
                        info.RealStatus = Resources.Messages.GlobalAPMgrStatus_CnectFail;
                        break;
                }
                // Cell 7 is the status column. A null status is shown as the manage-failed text.
                e.Row.Cells[7].Text = info.RealStatus == null ? Resources.Messages.ManagedAPSummaryControl_ManageFailed : info.RealStatus;

                LinkButton btn = e.Row.FindControl("ibtnView") as LinkButton;
                // The View link is hidden for failed rows and for rows added locally but not yet
                // applied, which carry the to-manage text.
                btn.Visible = e.Row.Cells[7].Text != Resources.Messages.ManagedAPSummaryControl_ManageFailed && e.Row.Cells[7].Text != Resources.Messages.ManagedAPSummaryControl_ToManage;

                HtmlInputCheckBox hiCB = e.Row.FindControl("item") as HtmlInputCheckBox;
                // The hidden field holds the client-side selection. This is a substring test on
                // the whole string, not a match against each separate entry.
                if (!string.IsNullOrEmpty(hfSelectedDev.Value))
                {
                    hiCB.Checked = hfSelectedDev.Value.Contains(info.APMAC);
                }

                hiCB.Attributes.Add("onclick", string.Format("stopPP(arguments[0]);itemCheck1(this,'{0}','{1}',true,checkBoxClickAction,$('#{2}'));", hfSelectedDev.ClientID, gvManagedAPList.ClientID, (gvManagedAPList.HeaderRow.FindControl("all") as CheckBox).ClientID));
                // The checkbox value is the MAC, so client script can collect selected MACs from
                // it.
                hiCB.Value = info.APMAC;
                #endregion
            }
        }

        protected void gvManagedAPList_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // The View command argument identifies the access point whose detail tab is loaded
            // into the popup.
            string id = e.CommandArgument.ToString();
            switch (e.CommandName)
            {
                case "View":
                    DevicePageManagedAPTab1.InitView(id);

                    ScriptManager.RegisterStartupScript(this.Page, typeof(Page), CommonMethods.GetUniqueScriptName(),
                         string.Format("subWindowShow('divApDetailInfo',DUI.lang.Global.DetailInfo,stopTimer,startTimer);fixGridHeader('divVAPList');"),
                         true);
                    break;
            }
        }

        protected void gvManagedAPList_PreRender(object sender, EventArgs e)
        {
            // HeaderRow is null when nothing has been bound. Otherwise the header is rendered as a
            // table header section.
            if (gvManagedAPList.HeaderRow != null)
            {
                gvManagedAPList.HeaderRow.TableSection = TableRowSection.TableHeader;
            }
        }

        /// <summary>
        /// SelectItem maps MAC to IP. Only MACs not yet in the list are added, marked as to-manage.
        /// The rebind keeps the checked rows.
        /// </summary>
        protected void ContentSelect1_ClickButton(object sender, EventArgs e)
        {
            Dictionary<string, string> dir = ContentSelect1.SelectItem;
            if (dir != null)
            {
                foreach (var item in dir)
                {
                    if (this.ManagedAPInfoList.Find(p => p.APMAC == item.Key) == null)
                    {
                        ManagedAPInfo newInfo = new ManagedAPInfo();

                        newInfo.APIP = item.Value;
                        newInfo.APMAC = item.Key;
                        newInfo.RealStatus = Resources.Messages.ManagedAPSummaryControl_ToManage;

                        this.ManagedAPInfoList.Add(newInfo);
                    }
                }
                GridDataBind(this.ManagedAPInfoList, true);
            }
        }

        protected void lbtnManage_Click(object sender, EventArgs e)
        {
            List<string> listStr = this.ManagedAPInfoList.Select(o => o.APMAC).ToList();
            // Exact, case-sensitive match after trimming. For example, " AA " is rejected when
            // "AA" is already listed. In that case the validation script shows the error and
            // nothing is added.
            if (listStr.Contains(txtMac.Text.Trim()))
            {
                ScriptManager.RegisterStartupScript(this.UpdatePanel4, typeof(UpdatePanel),
                                CommonMethods.GetUniqueScriptName(),
                    string.Format("validateSubmit($('#{0}'),$('#{1}'),true,true);", txtMac.ClientID, lblMacMsg.ClientID), true);
                return;
            }
            else
            {
                ScriptManager.RegisterStartupScript(this.UpdatePanel4, typeof(UpdatePanel),
                                CommonMethods.GetUniqueScriptName(),
                    string.Format("validateSubmit($('#{0}'),$('#{1}'),false,true);", txtMac.ClientID, lblMacMsg.ClientID), true);
            }

            // A manually entered access point has only a MAC. APIP stays null until the server
            // reports it.
            ManagedAPInfo info = new ManagedAPInfo();
            info.APIP = null;
            info.APMAC = txtMac.Text.Trim();
            info.RealStatus = Resources.Messages.ManagedAPSummaryControl_ToManage;

            ManagedAPInfoList.Add(info);
            GridDataBind(this.ManagedAPInfoList, true);
            txtMac.Text = string.Empty;
        }

        protected void btnUnmanage_Click(object sender, EventArgs e)
        {
            // Indexes are inserted at the front, so they end up in descending order and RemoveAt
            // does not shift the ones still to be removed. For example, checked rows 1 and 3 give
            // [3,1].
            List<int> indexs = new List<int>();
            for (int i = 0; i < gvManagedAPList.Rows.Count; i++)
            {
                HtmlInputCheckBox ck = gvManagedAPList.Rows[i].FindControl("item") as HtmlInputCheckBox;
                if (ck.Checked)
                {
                    if (ContentSelect1.SelectItem != null)
                    {
                        // Removing the MAC from the search selection lets the same access point be
                        // picked again.
                        ContentSelect1.SelectItem.Remove(ManagedAPInfoList[i].APMAC);
                    }
                    indexs.Insert(0, i);
                }
            }
            foreach (var item in indexs)
            {
                ManagedAPInfoList.RemoveAt(item);
            }

            // The rebind does not keep checks, because the removed rows no longer exist.
            GridDataBind(this.ManagedAPInfoList, false);
        }


        protected void blProfileList_Click(object sender, BulletedListEventArgs e)
        {
            string ProfileID = blProfileList.Items[e.Index].Value;
            // "NoItem" is the placeholder entry InitAPProfileList adds when there are no profiles,
            // so choosing it changes nothing.
            if (ProfileID != "NoItem")
            {
                for (int i = 0; i < gvManagedAPList.Rows.Count; i++)
                {
                    HtmlInputCheckBox ck = gvManagedAPList.Rows[i].FindControl("item") as HtmlInputCheckBox;
                    if (ck.Checked)
                    {
                        // Grid row i is assumed to be ManagedAPInfoList[i].
                        ManagedAPInfoList[i].ProfileID = ProfileID;
                    }
                }
                GridDataBind(this.ManagedAPInfoList, true);
            }
        }

        protected void ddlAPProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            DropDownList ddl = sender as DropDownList;
            // The dropdown sits in a cell whose parent is the row, so Parent.Parent gives the
            // GridViewRow and its RowIndex into the list.
            GridViewRow row = (GridViewRow)ddl.Parent.Parent;
            ManagedAPInfoList[row.RowIndex].ProfileID = ddl.SelectedValue;
        }

        /// <summary>
        /// 持久化保存并应用到设备上
        /// </summary>
        protected void btnSaveAndApply_Click(object sender, EventArgs e)
        {
            // Shows the loading panel and hides the grid until the task result arrives.
            pnlLoading.Visible = true;
            lblIPStatus.Text = Resources.Messages.Global_Processing;
            pnlAP.Style["display"] = "none";

            #region
            StringBuilder sb = new StringBuilder();

            #region AP 持久化规则/Profile 信息 , 需注意没有managed的切换成profile模式
            // Access points the server currently reports for this device. These decide the last
            // field of each record and which access points are dropped.
            var tempList = client.GetVaildAPStateEntity(parentPage.Device._id);
            // Each listed access point becomes "MAC,1,ProfileID,X;". X is 1 when the MAC is in
            // tempList and 4 when it is not.
            foreach (var info in ManagedAPInfoList)
            {
                sb.Append(info.APMAC);
                sb.Append(",");
                var entityAPN = tempList.Find(o => o.wsAPMacAddress == info.APMAC);
                if (entityAPN != null)
                {
                    sb.Append("1,");
                    sb.Append(info.ProfileID);
                    sb.Append(",1;");
                }
                else
                {
                    sb.Append("1,");
                    sb.Append(info.ProfileID);
                    sb.Append(",4;");
                }
            }
            // Access points on the device but no longer in the list become "MAC,2,,1;". For
            // example, list [A with profile P1] and device {A,B} give "A,1,P1,1;B,2,,1;".
            foreach (var info in tempList)
            {
                if (ManagedAPInfoList.Find(o => o.APMAC == info.wsAPMacAddress) == null)
                {
                    sb.Append(info.wsAPMacAddress);
                    sb.Append(",2");
                    sb.Append(",");
                    sb.Append(",1;");
                }
            }
            #endregion
            #region 异步执行任务
            string taskID = string.Empty;
            // taskID is filled by the call and handed to getTaskResult below.
            client.QuicklyTask(out taskID, parentPage.Device._id, sb.ToString(), CommonMethods.UserGroupID, TaskKind.ConfigMngedAP, CommonMethods.GetUserContext());
            #endregion
            #endregion
            IsEdit = false;
            HandlePageControl();
            // While ibtnEdit is hidden, InitView skips reloading. lbtnUpdate_Click shows it again
            // before reloading.
            ibtnEdit.Visible = false;
            // The update button's client ID is added to the image's CSS classes, and the same ID
            // is passed to getTaskResult.
            Image1.CssClass = string.Format("imgProcess1 {0}", lbtnUpdate.ClientID);
            ScriptManager.RegisterStartupScript(this.UpdatePanel1, UpdatePanel1.GetType(),
                CommonMethods.GetUniqueScriptName(), string.Format("getTaskResult('{0}','{1}','{2}');",
                taskID, TaskKind.ConfigMngedAP, lbtnUpdate.ClientID),
                 true);
        }


        protected void ibtnEdit_Click(object sender, EventArgs e)
        {
            IsEdit = true;
            HandlePageControl();
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            int count = 0;
            // Discards local edits by reloading from the server. The ?? fallback keeps the list
            // non-null for later handlers.
            ManagedAPInfoList = client.GetManagedAPInfos(out count, -1, -1,
                                    parentPage.Device._id, CommonMethods.UserGroupID, null) ?? new List<ManagedAPInfo>();

            GridDataBind(this.ManagedAPInfoList, false);

            IsEdit = false;
            HandlePageControl();
            ContentSelect1.SelectItem = null;//用户搜索 自动推荐 模块的数据不保留
        }

        protected void lbtnUpdate_Click(object sender, EventArgs e)
        {
            // The task ID arrives as the postback event argument.
            string taskID = Request.Form[Constant.__EVENTARGUMENT];

            int count = 0;
            ManagedAPInfoList = client.GetManagedAPInfos(out count, -1, -1,
                                   parentPage.Device._id, CommonMethods.UserGroupID, null) ?? new List<ManagedAPInfo>();
            ibtnEdit.Visible = true;
            // isInit true leaves edit mode, and the grid is rebound from the list just loaded.
            InitView(true);

            CommonMethods.ShowTaskMessage(taskID, this.Page);
        }
        #endregion
        #region public
        // <param name="isInit">here isInit is used for isEdit = false,</param>
        public void InitView(bool isInit) //设备详细信息页切换到已接入AP页时重新加载数据
        {
            // Does nothing while ibtnEdit is hidden, so a switch of tab while a task is running
            // does not reload the grid. The button-init script below is registered either way.
            if (ibtnEdit.Visible)//if it is not default tab ,then did not to initialize
            {
                lbtnManage.OnClientClick = string.Format("return manualValidate('#{0}','#{1}');", txtMac.ClientID,lblMacMsg.ClientID);
                DropDownImg2.ClientScript = string.Format("validateSubmit($('#{0}'),$('#{1}'),false,true);$('#{2}').val('');ShowCkAuto('divManualManageAP',$(this).parent(),'clickAction','','','noArrow');return false;", txtMac.ClientID, lblMacMsg.ClientID, txtMac.ClientID);

                ContentSelect1.SelectItem = null;//用户搜索 自动推荐 模块的数据不保留


                pnlLoading.Visible = false;
                pnlAP.Style["display"] = "block";
                ScriptManager.RegisterClientScriptInclude(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "../../Scripts/WebPage/managedApOperation.js");
                InitAPProfileList(blProfileList);
                InitCanManagedAPList();
                GridDataBind(this.ManagedAPInfoList, false);
                // With isInit false, the current edit flag is kept, so reopening the tab mid-edit
                // stays in edit mode.
                if (isInit)
                {
                    IsEdit = false;
                }
                HandlePageControl();
            }
            ScriptManager.RegisterStartupScript(this.Page, typeof(Page), CommonMethods.GetUniqueScriptName(),
             string.Format("initControlManagedApButton('{0}');", gvManagedAPList.ClientID), true);
        }

        #endregion
        #region private

        /// <param name="isSave">是否保留用户的选择状态</param>
        void GridDataBind(List<ManagedAPInfo> list, bool isSave)
        {
            if (isSave)
            {
                SaveSelectedDevice();
            }
            gvManagedAPList.DataSource = list;
            gvManagedAPList.DataBind();
            if (isSave)
            {
                ShowSelectedDevice();
            }
        }
        /// <summary>
        /// The same profile list fills either a row's DropDownList or the bulk BulletedList. Only
        /// the BulletedList gets a placeholder when the list is empty.
        /// </summary>
        void InitAPProfileList(Control ddl)
        {
            List<ProfileInfoEntity> list = client.GetSwitchManagedAPProfile(parentPage.Device._id);
            if (ddl is DropDownList)
            {
                (ddl as DropDownList).DataSource = list;
                (ddl as DropDownList).DataTextField = "APProfileName";
                (ddl as DropDownList).DataValueField = "APProfileId";
            }
            else if (ddl is BulletedList)
            {
                if (list.Count == 0)
                {
                    list = new List<ProfileInfoEntity>();
                    ProfileInfoEntity noItem = new ProfileInfoEntity();//to solve "check one Item for BulletedList"
                    noItem.APProfileId = "NoItem";
                    noItem.APProfileName = "No item";
                    list.Add(noItem);
                }

                (ddl as BulletedList).DataSource = list;
                (ddl as BulletedList).DataTextField = "APProfileName";
                (ddl as BulletedList).DataValueField = "APProfileId";
            }
            // DataBind is called on the base Control, so either list type binds here.
            ddl.DataBind();
        }


        void InitCanManagedAPList()
        {
            // Candidates are loaded into ContentSelect1 as a MAC-to-IP dictionary, with a null IP
            // shown as an empty string. ToDictionary throws if two candidates share a MAC.
            CanManagedAPInfoList = client.GetSwitchCanManagedAPInfo(parentPage.Device._id);
            if (CanManagedAPInfoList != null)
            {
                ContentSelect1.IDAndNameDicSource = CanManagedAPInfoList.ToDictionary(k => k.APMacAddress, k => k.APIpAddress == null ? "" : k.APIpAddress);
                ContentSelect1.InitView();
            }
        }


        void SaveSelectedDevice()
        {
            // Reset first, so when no row is checked the result is null rather than an empty list.
            SelectedAps = null;
            foreach (GridViewRow row in gvManagedAPList.Rows)
            {
                HtmlInputCheckBox ckd = row.FindControl("item") as HtmlInputCheckBox;
                if (ckd.Checked)
                {
                    if (SelectedAps == null)
                    {
                        SelectedAps = new List<string>();
                    }
                    // Rows are keyed by the text of cell 4, so a restore matches only rows with
                    // the same cell text after the rebind.
                    SelectedAps.Add(row.Cells[4].Text);
                }
            }
        }

        /// <summary>
        /// Rechecks and highlights the rows whose cell 4 was saved. The header box is checked only
        /// if every row matched. For example, 3 rows with 2 saved gives two checked rows and an
        /// unchecked header. An empty saved selection always leaves the header unchecked.
        /// </summary>
        void ShowSelectedDevice()
        {
            bool allC = true;
            bool needOpenButton = false;
            if (SelectedAps != null && SelectedAps.Count > 0)
            {
                foreach (GridViewRow row in gvManagedAPList.Rows)
                {
                    if (SelectedAps.Contains(row.Cells[4].Text))
                    {
                        HtmlInputCheckBox ckd = row.FindControl("item") as HtmlInputCheckBox;
                        ckd.Checked = true;
                        row.CssClass = "HighLightRow hightLight";
                        needOpenButton = true;
                    }
                    else
                    {
                        allC = false;
                    }
                }
            }
            else
            {
                allC = false;
            }
            CheckBox cb = gvManagedAPList.HeaderRow.FindControl("all") as CheckBox;
            cb.Checked = allC;
            // If any row was restored as checked, the client script is told to enable the action
            // buttons.
            if (needOpenButton)
            {
                ScriptManager.RegisterStartupScript(this.Page, typeof(Page), CommonMethods.GetUniqueScriptName(),
                     string.Format("controlManagedApButton(true);"),
                     true);
            }
        }

        /// <summary>
        /// Applies IsEdit. In edit mode, the edit button and the per-row profile labels are hidden,
        /// and the save/cancel buttons, add controls, per-row dropdowns and checkbox column 0 are
        /// shown. In view mode the opposite holds, and column 9 is shown.
        /// </summary>
        void HandlePageControl()
        {
            ibtnEdit.Visible = !IsEdit;

            btnSaveAndApply.Visible = IsEdit;
            btnCancel.Visible = IsEdit;
            DropDownImg2.Visible = IsEdit;
            ContentSelect1.Visible = IsEdit;
            lblAdd.Visible = IsEdit;


            foreach (GridViewRow row in gvManagedAPList.Rows)
            {
                DropDownList ddl = row.FindControl("ddlAPProfile") as DropDownList;
                Label lbl = row.FindControl("lblAPProfile") as Label;

                ddl.Visible = IsEdit;
                lbl.Visible = !IsEdit;

            }

            gvManagedAPList.Columns[0].Visible = IsEdit;
            gvManagedAPList.Columns[9].Visible = !IsEdit;
        }
        #endregion
    }
}
