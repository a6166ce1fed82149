/*
 * Shows trap OID mapping records in a paged, sortable grid, with a simple search box, an advanced
 * search by OID and type, add and edit through a user control shown in a popup, and delete. On
 * every request Page_Load first rebuilds the search helper and then wires the pager, whose
 * retrieve callback GetTrapMapList fetches a page and also refreshes the CSV export. The current
 * search mode is kept in ViewState "searchNotice" and the advanced filter in ViewState
 * "advSearch", so paging, sorting and delete postbacks keep the same filter. Membership in the
 * admin group controls adding, deleting and whether rows open for editing or only for viewing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Master;
using RennoNor.MitaLix.CoreServerWeb.Web.Select;
using CommonTools;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Systems
{
    public partial class TrapTools : RennoNor.MitaLix.CoreServerWeb.Common.BasePage
    {
        /// <summary>
        /// Taken from DataPool.DevClient when the page instance is created; every list and delete
        /// call goes through this client.
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// Read from CommonMethods on each access, so each check reflects the current value.
        /// </summary>
        private bool isAdminUserGrp { get { return CommonMethods.IsAdminUserGroup; } }
        /// <summary>
        /// Not stored across requests itself: SetSearchConditional rebuilds it on every request,
        /// and only the advanced variant is restored from ViewState.
        /// </summary>
        private SearchHelper search;
        public DviewCoreWeb Master
        {
            // Direct cast, so it throws InvalidCastException if the page runs under a master page
            // that is not DviewCoreWeb.
            get { return (DviewCoreWeb)base.Master; }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // The default TrapOID sort is set only on the first load, so a sort the user picked
            // survives later postbacks.
            if (!IsPostBack)
            {
                CommonMethods.SetGridSortDefaultValue(GridTrapMaps, "TrapOID", true);
            }
            // Must run before any event handler that rebinds, because the pager callback and the
            // sorting handler both use the search field built here.
            SetSearchConditional();
            // Assigned on every request because a new page instance handles each request and these
            // delegates are not kept in view state.
            CommonPager.Retrieve = this.GetTrapMapList;
            CommonPager.Target = this.GridTrapMaps;
            if (!IsPostBack)
            {
                this.Title = Resources.Messages.Site_TrapMap_title;
                LbtnAddCustom.Visible = isAdminUserGrp;
                // Items added to the dropdown persist through view state, so binding only on the
                // first load avoids appending duplicate options.
                BindOIDType();
                //initial control
                SearchCtrl.InitializeSingleSearch(GetSearchFields(), "TrapOID", true);
                CommonPager.DataBind(false);
            }                
        }
        /// <summary>
        /// Callback for CommonPager: the service fills pageCount, and a null result becomes an
        /// empty list so the grid and CSV export never receive null.
        /// </summary>
        private object GetTrapMapList(int pageSize, int pageIndex, out int pageCount)
        {          
            #region export csv file 
            List<TrapMap> trapMaps = this.client.GetTrapMapList(out pageCount,
                                            pageIndex, pageSize, search) ?? new List<TrapMap>();
            // The export file name is the page title with spaces removed, for example a title
            // "Trap Map" gives "TrapMap"; its columns come from the four-field set.
            CommonMethods.ExportToCsvFile(this, Resources.Messages.Site_TrapMap_title.Replace(" ", ""),
                                            CommonMethods.GetCSVString(trapMaps, GetSearchFields(false)), ExportToCsv1);
            #endregion

            return trapMaps;
        }

        /// <summary>
        /// Keys are TrapMap property names and values are column labels; with the default isSearch
        /// true only OID and description are searchable, while false adds type and binding values
        /// for the CSV columns.
        /// </summary>
        private Dictionary<string, string> GetSearchFields(bool isSearch = true)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>()
            {
                { "TrapOID", Resources.Messages.Global_OID },
                { "TrapOIDDesc", Resources.Messages.TrapMap_OIDDesc }
            };

            if (!isSearch)
            {
                dict.Add("TrapOIDType", Resources.Messages.TrapMap_OIDType);
                dict.Add("BindingVariableValueDic", Resources.Messages.TrapMap_BindingVariableValue);
            }
            return dict;
        }

        private void SetSearchConditional()
        {
            string eventSenderCtrlID = this.Request.Form[Constant.__EVENTTARGET];
            bool isClickAdvSearch = false;
            if (!string.IsNullOrEmpty(eventSenderCtrlID))
            {
                // The posted event target uses '$' between naming containers while ClientID uses
                // '_', for example "ctl00$Main$LbtnSearch" becomes "ctl00_Main_LbtnSearch", so it
                // can be compared with the ClientIDs below.
                eventSenderCtrlID = eventSenderCtrlID.Replace("$", "_");
                //一般查詢按鈕(searchBox含查詢清除按鈕), 進階查詢清除按鈕, 進階查詢隱藏按鈕, 觀看進階查詢隱藏按鈕
                List<string> btnCtrlNames = new List<string>()
                {
                    SearchCtrl.SearchBtnID, this.LbtnSearch.ClientID, SearchCtrl.ClearBtnID, this.LbtnClear.ClientID,
                    this.LbtnAdvanceClose.ClientID, this.LbtnClose.ClientID
                };
                // Only these buttons change the stored mode; any other postback, such as paging,
                // sorting or delete, leaves "searchNotice" as it was.
                if (btnCtrlNames.Contains(eventSenderCtrlID))
                {
                    bool isNoExactSearch = eventSenderCtrlID.Equals(SearchCtrl.SearchBtnID);
                    isClickAdvSearch = eventSenderCtrlID.Equals(this.LbtnSearch.ClientID);
                    bool isClearBtn = eventSenderCtrlID.Equals(this.LbtnClear.ClientID) || eventSenderCtrlID.Equals(SearchCtrl.ClearBtnID) ||
                                        eventSenderCtrlID.Equals(this.LbtnAdvanceClose.ClientID) || eventSenderCtrlID.Equals(this.LbtnClose.ClientID);
                    ViewState["searchNotice"] = CommonMethods.SetSearchMark(isNoExactSearch, isClickAdvSearch, isClearBtn);
                }
            }

            #region set search conditional
            if (ViewState["searchNotice"] != null)
            {
                // Simple search drops any saved advanced filter; with no field chosen it searches
                // all searchable keys, that is TrapOID and TrapOIDDesc.
                if (ViewState["searchNotice"].Equals(Constant.NOExact))
                {
                    ViewState["advSearch"] = null;
                    List<string> sFields = string.IsNullOrEmpty(SearchCtrl.CurrSearchField) ?
                                            GetSearchFields().Keys.ToList() : new List<string>() { SearchCtrl.CurrSearchField };
                    CommonMethods.SetNoExactSearchConditional(ref search, SearchCtrl, GridTrapMaps, sFields);
                }
                else if (ViewState["searchNotice"].Equals(Constant.Exact))
                {
                    // When the advanced search button was clicked, conditions come from the
                    // current inputs; an empty OID and type "All" give an empty condition list.
                    if (isClickAdvSearch)
                    {
                        List<SearchCondition> sConditions = new List<SearchCondition>();
                        if (!string.IsNullOrEmpty(this.TxtSearchOID.Text.Trim()))
                        {
                            SearchCondition condition = new SearchCondition();
                            condition.PropertyName = "TrapOID";
                            condition.PropertyValue = this.TxtSearchOID.Text.Trim();
                            sConditions.Add(condition);      
                        }
                        // Constant.All is the value of the first dropdown item added in
                        // BindOIDType, so choosing it adds no type condition.
                        if (!DDlistOIDType.SelectedValue.Equals(Constant.All))
                        {
                            SearchCondition con = new SearchCondition();
                            con.PropertyName = "TrapOIDType";
                            con.PropertyValue = this.DDlistOIDType.SelectedValue;
                            sConditions.Add(con);
                        }

                        CommonMethods.SetExactSearchConditional(ref search, GridTrapMaps, sConditions, null);
                        // Saved so that later postbacks in Exact mode reuse this filter without
                        // reading the input fields again.
                        ViewState["advSearch"] = search;
                    }
                    else
                    {
                        // The as-cast yields null when nothing was saved; only the grid's sort is
                        // then applied to the result.
                        search = ViewState["advSearch"] as SearchHelper;
                        CommonMethods.SetNoSearchSortValue(GridTrapMaps, ref search, null);
                    }
                }
            }
            else
            {
                // No search mode recorded yet, so any saved advanced filter is discarded and only
                // sorting is applied.
                ViewState["advSearch"] = null;
                CommonMethods.SetNoSearchSortValue(GridTrapMaps, ref search, SearchCtrl);
            }
            #endregion
        }

        /// <summary>
        /// Passed as a callback to SetAdvSearchStatus in Search_Click to reset the advanced search
        /// inputs.
        /// </summary>
        public void ResetAdvanceContent()
        {
            this.TxtSearchOID.Text = string.Empty;
            // The selection is cleared before setting the value, so only the "All" item ends up
            // selected.
            this.DDlistOIDType.ClearSelection();
            this.DDlistOIDType.SelectedValue = Constant.All;
            ViewState["singleFilter"] = null;
        }

        public void ClearSearchValue(YYControls.SmartGridView gvList)
        {
            SearchCtrl.SearchValue = string.Empty;
            // Nulled first so the calls below start from an empty search helper with the default
            // TrapOID sort.
            search = null;
            SearchCtrl.SetSearchAndCloseVisibleStatus(false, false);
            CommonMethods.ClearGridSortValue(GridTrapMaps);
            CommonMethods.SetGridSortDefaultValue(GridTrapMaps, "TrapOID", true);
            CommonMethods.SetNoExactSearchAndClearConditional(ref search, SearchCtrl, GridTrapMaps, null);
        }

        private void BindOIDType()
        {
            this.DDlistOIDType.Items.Add(new ListItem(Resources.Messages.Global_Status_All, Constant.All));
            this.DDlistOIDType.Items.Add(new ListItem(Resources.Messages.TrapMap_TrapOID, TrapOIDType.TrapOID.ToString()));
            this.DDlistOIDType.Items.Add(new ListItem(Resources.Messages.TrapMap_BindingVariableOID, TrapOIDType.BindingVariableOID.ToString()));
        }

        protected void lbtnAdd_Click(object sender, EventArgs e)
        {
            // The control is loaded before its methods are called; the popup title goes into the
            // subWindowShow script.
            this.vpControl.VirtualPath = string.Format("~/Web/Select/TrapMapControl.ascx");
            (this.vpControl.View as TrapMapControl).SetTrapMapDefault();
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), CommonMethods.GetUniqueScriptName(),
                          string.Format("<script>subWindowShow('divTrapMap','{0}');</script>", Resources.Messages.TrapMap_AddOIDRule), false);
        }

        protected void lbtnEditTrapMap_Click(object sender, EventArgs e)
        {
            this.vpControl.VirtualPath = string.Format("~/Web/Select/TrapMapControl.ascx");
            (this.vpControl.View as TrapMapControl).ShowTrapMapDetail(Request.Form[Constant.__EVENTARGUMENT]);
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), CommonMethods.GetUniqueScriptName(),
                            string.Format("<script>subWindowShow('divTrapMap','{0}');</script>", 
                            this.isAdminUserGrp ? Resources.Messages.TrapMap_EditOIDRule : Resources.Messages.TrapMap_ViewOIDRule), false);
        }

        protected void LbtnReloadGrid_Click(object sender, EventArgs e)
        {
            CommonPager.DataBind(false);
        }

        /// <summary>
        /// The OID to delete comes from the event argument; the grid is rebound before the notice
        /// message is registered on it.
        /// </summary>
        protected void LbtnDel_Click(object sender, EventArgs e)
        {
            string trapOID = Request.Form[Constant.__EVENTARGUMENT];
            this.client.DeletaTrapMap(trapOID);
            CommonPager.DataBind(true);
            ScriptManager.RegisterStartupScript(this.GridTrapMaps, this.GridTrapMaps.GetType(), CommonMethods.GetUniqueScriptName(),
                        string.Format("ShowMsg('{0}','','notice');", Resources.Messages.Global_DeleteMsg), true);
        }

        public void Search_Click(object sender, EventArgs e)
        {
            bool isClear = false, isSearch = false, isCollpase = false;
            string ctlID = (sender as LinkButton).ClientID;
            // By the time this runs, Page_Load has already rebuilt the search helper for the
            // clicked button, so this bind applies the new filter.
            CommonPager.DataBind(false);
            isClear = ctlID.Equals(this.LbtnClear.ClientID);
            isSearch = ctlID.Equals(this.LbtnSearch.ClientID);
            // Both close buttons count as collapsing the advanced search panel.
            isCollpase = ctlID.Equals(this.LbtnAdvanceClose.ClientID) || ctlID.Equals(this.LbtnClose.ClientID);

            string id = CommonMethods.SetAdvSearchStatus(isClear, isSearch, isCollpase,
                                                            ResetAdvanceContent, "", SearchCtrl.SearchDivId, "");
            // The script returned by SetAdvSearchStatus is registered on UpdatePanel1 so it runs
            // after the partial postback.
            ScriptManager.RegisterStartupScript(this.UpdatePanel1, this.UpdatePanel1.GetType(),
                                                CommonMethods.GetUniqueScriptName(), id, true);
        }

        protected void GridTrapMaps_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            // Header, footer and pager rows have no TrapMap item, so only data rows are filled.
            if (row.RowType == DataControlRowType.DataRow)
            {
                TrapMap data = row.DataItem as TrapMap;
                Label labelDesc = row.FindControl("LabDesc") as Label;
                Label labOIDType = row.FindControl("LabOIDType") as Label;
                Image imageViewOrEdit = row.FindControl("ImgView") as Image;               
                Image imageDel = row.FindControl("ImgDel") as Image;
                LinkButton lbtnDel = row.FindControl("LbtnDel") as LinkButton;
                LinkButton lbtnView = row.FindControl("LbtnView") as LinkButton;
                lbtnDel.Visible = this.isAdminUserGrp;
                imageDel.Visible = this.isAdminUserGrp;
                // Admins get the edit tooltip and icon, others the view-only ones, while delete
                // stays hidden for them.
                imageViewOrEdit.ToolTip = this.isAdminUserGrp ? Resources.Messages.Global_Edit : Resources.Messages.Global_View;
                imageViewOrEdit.ImageUrl = this.isAdminUserGrp ? "~/Images/view.png" : "~/Images/settingView.png";
                labelDesc.Text = data.TrapOIDDesc;
                // Any type other than TrapOID is shown with the binding-variable label.
                labOIDType.Text = data.TrapOIDType == TrapOIDType.TrapOID ? Resources.Messages.TrapMap_TrapOID : Resources.Messages.TrapMap_BindingVariableOID;
            }
        }

        protected void GridTrapMaps_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Updates the sort in the current search helper so the rebind keeps the active filter.
            CommonMethods.SetGridSortingValue(GridTrapMaps, ref search, e);
            CommonPager.DataBind(true);
        }

        protected void GridTrapMaps_PreRender(object sender, EventArgs e)
        {
            // HeaderRow is null when no header row was created, for example when there is no data,
            // hence the check before moving it into the thead section.
            if (this.GridTrapMaps.HeaderRow != null)
            {
                this.GridTrapMaps.HeaderRow.TableSection = TableRowSection.TableHeader;
            }
        }
    }
}
