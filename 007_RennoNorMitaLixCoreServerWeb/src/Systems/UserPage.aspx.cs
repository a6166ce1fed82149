/*
 * Shows a paged, sortable, searchable grid of the user accounts in the current user's group, with
 * a status summary bar and CSV export. OnLoad sets up the search control and default sort on the
 * first request. On every request it then rebuilds the shared userSearch condition and connects
 * the pager to GetAccounts and GridAccount. Sorting and searching rebind through the pager, which
 * calls GetAccounts for the rows; GridAccount_RowDataBound then fills in each row's status icon,
 * name link and login cell. GetSearchOrExportFieldsDic supplies the field list for both searching
 * and exporting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CommonTools;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Systems
{
    public partial class UserPage : BasePage
    {
        DeviceManagerClient client = DataPool.DevClient;
        string userGroupID = string.Empty;
        string aid = string.Empty;
        bool isAll;

        /// <summary>
        /// current user's group is admin
        /// </summary>
        bool isAdminGroup;
        UserGroupView ugroup;

        /// <summary>
        /// Search condition shared by GetAccounts and the sort handler; OnLoad rebuilds it from the
        /// search control on every request, and GridAccount_Sorting then adds the sort to it.
        /// </summary>
        SearchHelper userSearch =null;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!IsPostBack)
            {
                // Defaults are set only on the first request; on postbacks the sort and search
                // state held by the grid and the search control is reused.
                CommonMethods.SetGridSortDefaultValue(GridAccount, "AccountName", true);
                
                SearchCtrlAcct.SearchValue = string.Empty;
                // Passing false leaves Status out, so only the five plain fields can be searched,
                // and AccountName is the field chosen at start.
                SearchCtrlAcct.InitializeSingleSearch(GetSearchOrExportFieldsDic(false), "AccountName", true);
                Title = Resources.Messages.Site_UserPage_title;
            }

            // isAdminGroup depends on the group's name; when no group is returned it stays false.
            ugroup = client.GetUserGroup(userGroupID);

            if (ugroup != null)
            {
                isAdminGroup = ugroup.Name.Equals("admin");
            }

            // OnLoad runs before postback event handlers, so userSearch is already current when
            // GridAccount_Sorting or SearchCtrlAcct_Search fires.
            SetSearchConditional();
            #region commonpager
            // Retrieve and Target are assigned on every request so a handler's rebind can reach
            // GetAccounts; the first bind happens only on the initial request.
            CommonPagerAcct.Retrieve = GetAccounts;
            CommonPagerAcct.Target = GridAccount;
            if (!IsPostBack)
            {
                CommonPagerAcct.DataBind(false);
            }
            #endregion
        }

        private void SetSearchConditional()
        {
            // With no field chosen, the condition covers all five search fields; with one chosen,
            // such as LoginIP, it covers only that field.
            CommonMethods.SetNoExactSearchAndClearConditional(ref userSearch, SearchCtrlAcct, GridAccount,
                    string.IsNullOrEmpty(SearchCtrlAcct.CurrSearchField) ? GetSearchOrExportFieldsDic(false).Keys.ToList<string>() : Enumerable.ToList<string>(new string[] { SearchCtrlAcct.CurrSearchField }));
        }

        /// <summary>
        ///  get user account.
        /// </summary>
        private object GetAccounts(int pageSize, int pageIndex, out int pageCount)
        {
            StatisticalInfo stat = null;
            // The service returns the page count for the pager and the statistics for the summary
            // bar along with the page of accounts.
            List<UserAccountView> accounts = client.GetAccountViewInGroup(out pageCount, out stat, CommonMethods.UserGroupID, pageIndex, pageSize, userSearch);

            #region devSmyBar
            UserGroupView ugroup = client.GetUserGroup(CommonMethods.UserGroupID);
            // The summary bar is updated only when the group lookup returns a group.
            if (ugroup != null)
            {
                DevSmyBarUser.SetDevSmyBarInfo(Resources.Messages.UserManagement_AllUsers, stat, Resources.Messages.UserManagement_TotalUsers, true);
            }
            #endregion

            //导出
            CommonMethods.ExportToCsvFile(this, Resources.Messages.Global_Export_UA, CommonMethods.GetCSVString<UserAccountView>(accounts, GetSearchOrExportFieldsDic(true)), ExportUserToCsv);

            // Show 20 counts one page
            return CommonMethods.GetDataSource<UserAccountView>(accounts, Constant.Twenty);
        }
        /// <summary>
        /// if IsExport, include status
        /// </summary>
        /// <param name="IsExport"></param>
        /// <returns></returns>
        private Dictionary<string, string> GetSearchOrExportFieldsDic(bool isExport)
        {
            // For export, Status is added first, so Union keeps it as the leading column: export
            // yields six fields and search yields five.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (isExport)
            {
                dic.Add("Status", Resources.Messages.Global_DHeader_Status);
            }
            var common = dic.Union(new Dictionary<string, string>() {
                { "AccountName", Resources.Messages.Global_Name },
                { "LoginTime", Resources.Messages.UserManagement_LastLoinTime },
                { "LoginIP", Resources.Messages.UserManagement_LastIP },
                { "OS", Resources.Messages.UserManagement_LastOS },
                { "Browser", Resources.Messages.UserManagement_LastBrowser } });
            // Union returns key/value pairs in order, and ToDictionary turns them back into a
            // dictionary; a repeated key would make ToDictionary throw, but the keys here are
            // distinct.
            dic = common.ToDictionary(k => k.Key, k => k.Value);
            return dic;
        }

        protected void GridAccount_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;

            if (row.RowType == DataControlRowType.DataRow)
            {
                // Each data row's state is kept out of the page's view state.
                row.EnableViewState = false;

                UserAccountView account = row.DataItem as UserAccountView;

                // Rows whose account has an empty _id are left as bound, with no icon or link.
                if (!string.IsNullOrEmpty(account._id))
                {

                    HyperLink link = row.FindControl("HlinkName") as HyperLink;
                    Image image = row.FindControl("ImgStatus") as Image;
                    string imgUrl = string.Empty, statusToolTip = string.Empty;
                    // A status outside these four leaves the image URL and tooltip empty.
                    if (account.Status == UserAccountStatus.Online)
                    {
                        imgUrl = Constant.User_On_Img;
                        statusToolTip = Resources.Messages.Global_Status_Online;
                    }
                    else if (account.Status == UserAccountStatus.Offline)
                    {
                        imgUrl = Constant.User_Off_Img;
                        statusToolTip = Resources.Messages.Global_Status_Offline;
                    }
                    else if (account.Status == UserAccountStatus.Disabled)
                    {
                        imgUrl = Constant.User_Dis_Img;
                        statusToolTip = Resources.Messages.UserProfile_Status_Disabled;
                    }
                    else if (account.Status == UserAccountStatus.InActive)
                    {
                        imgUrl = Constant.User_Inactive_Img;
                        statusToolTip = Resources.Messages.Global_Status_Inactive;
                    }
                    image.ImageUrl = imgUrl;
                    image.ToolTip = statusToolTip;
                    link.Text = CommonMethods.ShowNullText(account.AccountName, null, null, true);
                    // Hovering over the name calls the client-side showNameTooltip with the
                    // account's _id.
                    link.Attributes["onmouseover"] = string.Format("showNameTooltip('{0}',this);", account._id);
                    // The name links to the user profile page, with the account _id passed as the
                    // aid query value.
                    link.NavigateUrl = CommonMethods.GetNavigateUrl(Constant.Systems, Constant.Systems_UserProfile, "aid", account._id, false);

                    // MinValue means no login was recorded, so the third cell shows the null text
                    // instead of a date.
                    if (account.LoginTime == DateTime.MinValue)
                        row.Cells[2].Text = Resources.Messages.Global_NullText;
                }
            }
        }

        protected void GridAccount_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Updates the grid's sort and userSearch together, then rebinds the pager so the new
            // order is fetched.
            CommonMethods.SetGridSortingValue(GridAccount, ref userSearch, e);
            CommonPagerAcct.DataBind(true);
        }

        protected void SearchCtrlAcct_Search(object sender, EventArgs e)
        {
            // The rebind uses the userSearch that OnLoad rebuilt from the new search value.
            CommonPagerAcct.DataBind(false);
        }
    }
}
