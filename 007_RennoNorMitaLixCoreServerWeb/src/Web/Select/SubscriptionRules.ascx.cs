/*
 * Shows the subscription rules of one account and workspace in a paged, sortable grid, and lets
 * the user enable, disable, view, create and delete them. On every request Page_Load hands the
 * pager the retrieve delegate cn and the target grid; only on the first request does it set the
 * workspace label, the default sort and the first binding. Each row's buttons either call the
 * client and rebind, or pass the ids and a mode to the UserProfile page that hosts this control.
 * That page then handles the change on a later postback. AccountId, WorkspaceId and RuleId are
 * kept in ViewState, so the host only needs to set them before the first load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Web.Systems;
using System.Text;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    /// <summary>
    /// 本控件为显示订阅规则的控件
    /// </summary>
    public partial class SubscriptionRules : System.Web.UI.UserControl
    { 
        /// <summary>
        /// Set when the control is constructed; row binding, commands and the workspace lookup all
        /// go through this client.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;
        #region 属性
        /// <summary>
        /// This is a plain property, not ViewState, so the host must set it on every request;
        /// otherwise it is false on postback and the Create button shows.
        /// </summary>
        public bool IsDevicePage { get; set; }
        /// <summary>
        /// Written by gvList_RowCommand from the row's command argument and passed on to the host
        /// page for ViewRule.
        /// </summary>
        public string RuleId
        {
            get
            {
                return ViewState["RuleId"] as string;
            }
            set
            {
                ViewState["RuleId"] = value;
            }
        }
        /// <summary>
        /// This property is write-only. On the first request Page_Load overwrites the label with
        /// the group name looked up from WorkspaceId, so a value set before that load is replaced.
        /// </summary>
        public string WorkspaceName
        {
            set
            {
                lblWorkspace.Text = CommonMethods.ShowNullText(value, null, null, true);
            }
        }
        /// <summary>
        /// Sent together with WorkspaceId to the paging query in cn.
        /// </summary>
        public string AccountId
        {
            get
            {
                return ViewState["AccountId"] as string;
            }
            set
            {
                ViewState["AccountId"] = value;
            }
        }
        public string WorkspaceId
        {
            get
            {
                return ViewState["WorkspaceId"] as string;
            }
            set
            {
                ViewState["WorkspaceId"] = value;
            }
        } 
        #endregion

        #region 事件
        /// <summary>
        /// Retrieve and Target are wired on every request, before any event handler runs, because
        /// each handler's BindCommonPager call depends on them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        { 
            CommonPagerRule.Retrieve = new CommonTools.CommonPager.RetrieveDelegate(cn);
            CommonPagerRule.Target = gvList;
            btnCreateRule.Visible = !IsDevicePage;
            if(!IsPostBack)
            {
                lblWorkspace.Text = CommonMethods.ShowNullText(client.GetUserGroup(WorkspaceId).Name, null, null, true);

                // The grid sorts on the Name column by default.
                CommonMethods.SetGridSortDefaultValue(gvList, "Name", true); 
                BindCommonPager(false, true);
            }
        }

        /// <summary>
        /// Binds only when flag is true or on the first request. Page_Load passes false and so
        /// binds only once, while every handler passes true to force a rebind on postback. The
        /// bIsNeedClear parameter is not read.
        /// </summary>
        public void BindCommonPager(bool flag, bool bIsNeedClear)
        {
            if (flag || !IsPostBack)
            {
                CommonPagerRule.DataBind(false); 
            }
        }
          
        /// <summary>
        /// Only data rows are filled. Any exception is caught and ignored, so a row keeps whatever
        /// was set before the failing step.
        /// </summary>
        protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    SubscriptionRuleView rule = e.Row.DataItem as SubscriptionRuleView;
                    Image imgOn1 = e.Row.FindControl("imgOn1") as Image;
                    Image imgOff1 = e.Row.FindControl("imgOff1") as Image;
                    imgOn1.ImageUrl = rule.IsEnabled ? "~/Images/onSel.png" : "~/Images/Unsel.png";
                    imgOff1.ImageUrl = rule.IsEnabled ? "~/Images/Unsel.png" : "~/Images/offSel.png";

                    LinkButton imgOn = e.Row.FindControl("imgOn") as LinkButton;
                    LinkButton imgOff = e.Row.FindControl("imgOff") as LinkButton;

                    // An enabled rule makes its On button inert with "return false;" and leaves
                    // Off able to post back; a disabled rule does the reverse. For example,
                    // IsEnabled true gives imgOn a default cursor and imgOff a pointer.
                    string clientOnClick = rule.IsEnabled ? "return false;" : null;
                    string clientOffClick = rule.IsEnabled ? null : "return false;";

                    imgOn.OnClientClick = clientOnClick;
                    imgOff.OnClientClick = clientOffClick;

                    imgOn.Style.Add("cursor", clientOnClick == "return false;" ? "default" : "pointer");
                    imgOff.Style.Add("cursor", clientOffClick == "return false;" ? "default" : "pointer");


                    Image imgCritical = e.Row.FindControl("imgCritical") as Image;
                    Image imgWarning = e.Row.FindControl("imgWarning") as Image;
                    Image imgInfo = e.Row.FindControl("imgInfo") as Image;

                    // Each level icon shows only if that level is in the rule's EventLevelList.
                    imgCritical.Visible = rule.EventLevelList.Contains(EventLevelType.Critical);
                    imgWarning.Visible = rule.EventLevelList.Contains(EventLevelType.Warning);
                    imgInfo.Visible = rule.EventLevelList.Contains(EventLevelType.Info);

                    Label labGroup = e.Row.FindControl("LabGroup") as Label;
                    labGroup.Text = GetFormatedGroupsContent(rule.DeviceGroup);

                    Label labDesc = e.Row.FindControl("LabDesc") as Label;
                    labDesc.Text = CommonMethods.ShowNullText(rule.Description, null, null, true);

                    Label labSource = e.Row.FindControl("LabSource") as Label;
                    List<string> lstNames = new List<string>();
                    // Each sensor type costs one client call, using the language from the cookie;
                    // the names are joined with commas.
                    foreach (var type in rule.SenterTypeList)
                    {
                        lstNames.Add(client.GetSensorTypeName(type, Preferences.LoadLanguageFromCookie()));
                    }
                    labSource.Text = string.Join(",", lstNames);
                    LinkButton lbtnDel = e.Row.FindControl("lbtnDel") as LinkButton;
                    // The delete link asks for confirmation. When confirmed, it posts back as
                    // lbtnDelete with the rule's _id as the event argument, and lbtnDelete_Click
                    // reads that id from the form.
                    lbtnDel.Attributes["onclick"] = string.Format("stopPP(arguments[0]);return ShowMsg(\"{0}\",'','specificSure',\"DoPostBack('{1}','{2}');\");", Resources.Messages.Subscription_deleteMsg, lbtnDelete.ClientID, rule._id);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Gets the formated groups content.
        /// </summary>
        /// <param name="groups">The groups.</param>
        /// <returns></returns>
        public static string GetFormatedGroupsContent(Dictionary<string, string> groups)
        {
            // Makes one anchor per group: the value, HTML-encoded, becomes a groupTag_ class
            // suffix and the key becomes the title. For example, {"g1":"red"} gives "<a
            // class='mr10 mt5 groupTag groupTag_red' title='g1'></a>". A null or empty dictionary
            // returns Global_NullText.
            StringBuilder str = new StringBuilder();

            string noDataText = Resources.Messages.Global_NullText;

            if (groups != null && groups.Any())
            {
                foreach (var group in groups)
                {
                    string tempContent = string.Format("<a class='mr10 mt5 groupTag groupTag_{0}' title='{1}'></a>", HttpUtility.HtmlEncode(group.Value), HttpUtility.HtmlEncode(group.Key));
                    str.Append(tempContent);
                }

                noDataText = str.ToString();
            }

            return noDataText;
        }


        protected void gvList_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // For these four commands RuleId is updated before the switch. DeleteRule has no case
            // below; deletion runs through lbtnDelete_Click.
            if (e.CommandName == "DeleteRule" || e.CommandName == "ViewRule" || e.CommandName == "DisableRule" || e.CommandName == "EnableRule")
            {
                RuleId = e.CommandArgument.ToString();
                client.GetSubscriptionRuleViewById(RuleId);
            }
           
            switch (e.CommandName)
            {
                case "ViewRule":
                    // The host page is reached as Parent.Parent.Page. It gets the ids and Edit
                    // mode, and a startup script posts back to its RefreshID control so the host
                    // can act on them.
                    UserProfile up = this.Parent.Parent.Page as UserProfile;
                    up.RuleId = RuleId;
                    up.WorkspaceId = WorkspaceId;
                    up.AccountId = AccountId; 
                    up.Mode = ModeType.Edit;
                    ScriptManager.RegisterStartupScript(Page, Page.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("DoPostBack('{0}','');", up.RefreshID), true); 
                    break;
                case "DisableRule":
                    client.ChangeSubscriptionRuleStatus(RuleId, false);
                    ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','notice');", Resources.Messages.Subscription_DisableMsg), true);
                    break;
                case "EnableRule": 
                    client.ChangeSubscriptionRuleStatus(RuleId, true);
                    ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','notice');", Resources.Messages.Subscription_EnableMsg), true);
                    break;
                default:
                    break;
            }
            // Every command rebinds the grid, so a status change appears at once.
            BindCommonPager(true, true);
        }

        #region 点击按钮
        /// <summary>
        /// Same handoff as ViewRule, but with Add mode and no RuleId.
        /// </summary>
        protected void btnCreateRule_Click(object sender, EventArgs e)
        {
            UserProfile up = this.Parent.Parent.Page as UserProfile;
            up.WorkspaceId = WorkspaceId;
            up.AccountId = AccountId; 
            up.Mode = ModeType.Add;
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("DoPostBack('{0}','');", up.RefreshID), true); 
            BindCommonPager(true, true);
        }
        #endregion

        protected void lbtnDelete_Click(object sender, EventArgs e)
        {
            // The event argument holds the rule id placed there by the row's delete script; if it
            // is empty, nothing is deleted or rebound.
            string jsonNames = Request.Form[Constant.__EVENTARGUMENT];
            if (!string.IsNullOrEmpty(jsonNames))
            { 
                var selectedPolls = jsonNames;
                DataPool.DevClient.DeleteSubscriptionRuleById(selectedPolls);
                BindCommonPager(true, true);
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','notice');",Resources.Messages.Subscription_DelMsg), true);
            }
        }
        #endregion

        /// <summary>
        /// 获取重载分页控件列表委托
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageCount"></param>
        /// <returns></returns>
        private object cn(int pageSize, int pageIndex, out int pageCount)
        {
            // pageCount is set first because an out parameter must be assigned; the service then
            // fills it for the requested page of AccountId and WorkspaceId.
            pageCount = 0;
            var result = DataPool.DevClient.GetSubscriptionViewByAccountId(out pageCount, pageSize, pageIndex, AccountId, WorkspaceId);
            return result; 
        } 
        /// <summary>
        /// Rebinds the current page using the stored AccountId and WorkspaceId.
        /// </summary>
        protected void lbtnReloadList_Click(object sender, EventArgs e)
        { 
            BindCommonPager(true, true);
        }
         
    }
}
