/*
 * Wraps a shared CommonSelector (ComSelDevs) with a device grid, a basic search box and an
 * advanced search panel, and forwards selection, mode and binding calls to that selector. The host
 * calls Initialize to hand over the grid, the pager and the retrieve delegates. OnLoad then fills
 * the type and label dropdowns on the first request and rebuilds the search filter on every
 * request through SetSearchConditional. Search state lives in ViewState: "search" holds the exact
 * or non-exact mark, and "advSearch" holds the last SearchHelper built from the advanced fields.
 * Later postbacks such as paging or sorting reuse that stored filter. Client-side panel visibility
 * is driven by startup scripts registered after each change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using CommonTools;
using RennoNor.MitaLix.CoreServerWeb.Common;
using Resources;
using YYControls;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DevSelectorTopo : UserControl
    {
        /// <summary>
        /// Device manager client taken from DataPool; in this file it is used only to fill the type
        /// and label dropdowns.
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;
        private bool autoBind = true;
        /// <summary>
        /// Script text set by the search handler; OnLoad places it ahead of the script it
        /// registers.
        /// </summary>
        private string script = string.Empty;

        #region Privatefield
        /// <summary>
        /// Grid passed to the selector. It is assigned only in Initialize, so it stays null until
        /// Initialize runs on the current request.
        /// </summary>
        private SmartGridView gridview;
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The control object is rebuilt on every request, so the handler for the selector's
            // clear event is attached on every load, not only the first.
            ComSelDevs.SeachValueClear += new Action(ClearSearchValue);

            if (!IsPostBack)
            {
                BindDevType();
                BindDevLabel();

                // Uses gridview, which Initialize sets. ASP.NET raises the page's Load before a
                // child control's Load, so a host that calls Initialize from its Page_Load has set
                // gridview by this point.
                CommonMethods.SetGridSortDefaultValue(gridview, "Name", true);
                ResetAdvanceContent();
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(),
                    string.Format("setSearchVisibleStatus('{2}','{1}',false,'{0}');",
                        UpdatePanel1.ClientID, SearchCtrlDevs.SearchDivId, advanceSearchDevSelector.ClientID), true);
            }

            // Runs on every request during Load, which comes before postback event handlers, so
            // search already holds the current filter when the paging, sorting or search handlers
            // bind the grid.
            SetSearchConditional();

            //AdvSearch
            SearchCtrlDevs.HasAdvSearch = true;
            SearchCtrlDevs.AdvSearchEvent = string.Format("setSearchVisibleStatus('{1}',this,true,'{0}');", UpdatePanel1.ClientID,
                advanceSearchDevSelector.ClientID);

            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(),
                string.Format("{0};setNodataColspan('{1}');ShowAdvSearch('{2}','{3}','{4}');", script, GridDevs.ClientID,
                    UpdatePanel1.ClientID, advanceSearchDevSelector.ClientID, SearchCtrlDevs.SearchDivId), true);
        }

        #region PublicFiled
        public List<string> QueryDevIds
        {
            get { return ComSelDevs.QueryDevIds; }
            set { ComSelDevs.QueryDevIds = value; }
        }

        public List<string> QuerySelectedDevIds
        {
            get { return ComSelDevs.QuerySelectedDevIds; }
            set { ComSelDevs.QuerySelectedDevIds = value; }
        }

        #endregion

        #region PublicInterface
        private SearchHelper search;
        /// <summary>
        /// Current search filter, rebuilt by SetSearchConditional on each load and set to null by
        /// ClearSearchValue.
        /// </summary>
        public SearchHelper Search
        {
            get { return search; }
        }

        /// <summary>
        /// Mode handed to the selector; Initialize copies the passed mode into it only on the first
        /// request.
        /// </summary>
        SelectMode selectMode;

        CommonPager.RetrieveDelegate seletedRetrieve;
        CommonPager.RetrieveDelegate allRetrieve;
        CommonPager commPager;

        public SelectMode SelectMode
        {
            get { return ComSelDevs.SelectMode; }
            set { ComSelDevs.SelectMode = value; }
        }

        public string HiddenValue
        {
            get { return ComSelDevs.HiddenValue; }
            set { ComSelDevs.HiddenValue = value; }
        }

        public string SelectorPanelId
        {
            get { return UpdatePanel1.ClientID; }
        }
        /// <param name="_autoBind">If databind</param>
        /// <param name="_selectMode">Check mode</param>
        /// <param name="_allRetrieve">All data get,paramter:1.<typeparam>Device</typeparam>,2.int StartRow, 3.int RowCount</param>
        /// <param name="_seletedRetrieve">Seleted data get,paramter: 1.List<Device>,2.int StartRow, 3.int RowCount</param>
        /// <param name="isDefault">if default device doesn't exist in gridview, get retrieve delegate or put into qurrollId collection DefaultDevIds</param>
        /// <param name="isAddNewLable">Whether get item when check item which is color and not in datasource from server</param>
        /// <param name="needClickAction">Whether you can click Checkbox of grid,if false you must return false when you write your onclick event</param>
        public void Initialize(bool _autoBind, SelectMode _selectMode, CommonPager.RetrieveDelegate _allRetrieve,
            CommonPager.RetrieveDelegate _seletedRetrieve, bool isAddNewLable = false, bool isDefault = true, bool needClickAction = false)
        {
            // Needs to run on every request before OnLoad. The grid, the pager and the retrieve
            // delegates are plain fields, so they do not survive between requests and are handed
            // to ComSelDevs again each time.
            gridview = GridDevs;
            commPager = CommonPagerDevs;

            autoBind = _autoBind;

            if (!IsPostBack)
            {
                selectMode = _selectMode;
            }            

            seletedRetrieve = _seletedRetrieve;
            allRetrieve = _allRetrieve;

            // The selector receives autoBind and both retrieve delegates and does the loading and
            // paging itself; the fixed true sits in the argument position after isDefault.
            ComSelDevs.Initialize(gridview, commPager, autoBind, selectMode, allRetrieve, seletedRetrieve, isDefault, true, needClickAction, isAddNewLable);
        }

        public List<string> GetSelectedIDs()
        {
            return ComSelDevs.GetSelectedIDs();
        }

        public void SetSelectedIds(List<string> ids)
        {
            ComSelDevs.SetSelectedIds(ids);
        }

        public void SetSelectedIds(string str)
        {
            ComSelDevs.SetSelectedIds(str);
        }

        #endregion

        #region Condition
        private void SetSearchConditional()
        {
            // __EVENTTARGET carries the UniqueID of the control that posted back. Replacing $ with
            // _ gives the ClientID form, so it can be compared with the button IDs below; for
            // example, ctl00$Sel$LbtnSearch becomes ctl00_Sel_LbtnSearch.
            string evtTarget = Request.Form[Constant.__EVENTTARGET];
            bool needAdvSearch = false;

            if (!string.IsNullOrEmpty(evtTarget))
            {
                evtTarget = evtTarget.Replace("$", "_");
                List<string> list = new List<string>()
                {
                SearchCtrlDevs.SearchBtnID, LbtnSearch.ClientID, SearchCtrlDevs.ClearBtnID,
                LbtnAdvanceClose.ClientID, LbtnClose.ClientID, LbtnClear.ClientID
                };

                // Postbacks from other controls, such as the pager or a grid header, leave the
                // stored search mark unchanged.
                if (list.Contains(evtTarget))
                {
                    bool basicSearch = evtTarget.Equals(SearchCtrlDevs.SearchBtnID);
                    // needAdvSearch is true only on the request where the advanced search button
                    // itself posted back, and only then are the advanced fields read.
                    needAdvSearch = evtTarget.Equals(LbtnSearch.ClientID);
                    // A postback from LbtnClear, the basic clear button or either close button sets
                    // the clear flag.
                    bool clear = evtTarget.Equals(LbtnClear.ClientID) || evtTarget.Equals(SearchCtrlDevs.ClearBtnID) ||
                        evtTarget.Equals(LbtnAdvanceClose.ClientID) || evtTarget.Equals(LbtnClose.ClientID);

                    // The mark built from the three flags is kept in ViewState, so later postbacks
                    // know which search mode is active.
                    ViewState["search"] = CommonMethods.SetSearchMark(basicSearch, needAdvSearch, clear);
                }
            }

            if (ViewState["search"] != null)
            {
                // Non-exact mode drops any stored advanced filter and searches the basic text
                // across the listed columns; the return skips the exact branch.
                if (ViewState["search"].Equals(Constant.NOExact))
                {
                    //No exact search
                    ViewState["advSearch"] = null;

                    CommonMethods.SetNoExactSearchAndClearConditional(ref search,
                        SearchCtrlDevs, GridDevs, new List<string>()
                        {
                           "Name", "ProductName", "Model", "IP", "MAC",
                           "ProbeName", "Location", "DeviceGroup"
                        });

                    return;
                }
                else if (ViewState["search"].Equals(Constant.Exact))
                {
                    // Each non-empty advanced field adds one condition, while empty text and the
                    // All choice add nothing, so an empty form yields an empty list.
                    List<SearchCondition> conditions = new List<SearchCondition>();

                    if (needAdvSearch)
                    {
                        if (!string.IsNullOrEmpty(TxtDevName.Text.Trim()))
                        {
                            SearchCondition Condition = new SearchCondition();
                            Condition.PropertyName = "Name";
                            Condition.PropertyValue = TxtDevName.Text.Trim();
                            conditions.Add(Condition);
                        }

                        if (!string.IsNullOrEmpty(TxtMAC.Text.Trim()))
                        {
                            SearchCondition Condition = new SearchCondition();
                            Condition.PropertyName = "MAC";
                            Condition.PropertyValue = TxtMAC.Text.Trim();
                            conditions.Add(Condition);
                        }

                        if (!string.IsNullOrEmpty(TxtModel.Text.Trim()))
                        {
                            SearchCondition Condition = new SearchCondition();
                            Condition.PropertyName = "Model";
                            Condition.PropertyValue = TxtModel.Text.Trim();
                            conditions.Add(Condition);
                        }

                        if (!DDlistLabel.SelectedValue.Equals(Constant.All))
                        {
                            SearchCondition Condition = new SearchCondition();
                            Condition.PropertyName = "DeviceGroup";
                            Condition.PropertyValue = DDlistLabel.SelectedValue;
                            conditions.Add(Condition);
                        }

                        if (!DDlistType.SelectedValue.Equals(Constant.All))
                        {
                            SearchCondition Condition = new SearchCondition();
                            Condition.PropertyName = "ProductName";
                            Condition.PropertyValue = DDlistType.SelectedValue;
                            conditions.Add(Condition);
                        }

                        if (DDlistIP.SelectedValue.Equals("Range"))
                        {
                            if (!string.IsNullOrEmpty(IP1.IP) && !string.IsNullOrEmpty(IP2.IP))
                            {
                                SearchCondition startIpCondition = new SearchCondition();
                                startIpCondition.PropertyName = "IP";
                                startIpCondition.PropertyValue = IP1.IP;
                                startIpCondition.Operator = OperatorType.GreaterThanOrEqual;
                                conditions.Add(startIpCondition);

                                SearchCondition endIpCondition = new SearchCondition();
                                endIpCondition.PropertyName = "IP";
                                endIpCondition.PropertyValue = IP2.IP;
                                endIpCondition.Operator = OperatorType.LessThanOrEqual;
                                conditions.Add(endIpCondition);
                            }

                        }
                        else if (!string.IsNullOrEmpty(IP1.IP))
                        {
                            // In single mode a filled IP1 adds one IP condition and leaves its
                            // operator unset.
                            SearchCondition Condition = new SearchCondition();
                            Condition.PropertyName = "IP";
                            Condition.PropertyValue = IP1.IP;
                            conditions.Add(Condition);
                        }

                        CommonMethods.SetExactSearchConditional(ref search, GridDevs, conditions, null);

                        // Stored so that later postbacks which are not advanced searches reuse the
                        // same filter.
                        ViewState["advSearch"] = search;
                    }
                    else if (ViewState["search"] != null)
                    {
                        // Other postbacks in exact mode restore the filter saved by the last
                        // advanced search and reapply the grid's current sort to it.
                        search = ViewState["advSearch"] as SearchHelper;

                        CommonMethods.SetNoSearchSortValue(GridDevs, ref search, SearchCtrlDevs);
                    }
                }
            }
            else
            {
                // With no search mark yet, an exact search with no conditions is built and stored.
                CommonMethods.SetExactSearchConditional(ref search, GridDevs, null, null);
                ViewState["advSearch"] = search;
            }
        }

        public void BindData()
        {
            ComSelDevs.BindData();
        }


        #region OverLevel
        protected void GridDevs_Sorting(Object sender, GridViewSortEventArgs e)
        {
            // The new sort expression is written into search before the selector rebinds, so the
            // rebind uses the new order.
            CommonMethods.SetGridSortingValue(GridDevs, ref search, e);

            ComSelDevs.BindData(true);
        }

        /// <summary>
        /// Position of the device type column. It is found when the header row binds and reused for
        /// the data rows that follow in the same binding.
        /// </summary>
        int index;

        protected void GridDevs_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;

            if (row.RowType == DataControlRowType.Header)
            {
                // Matches either the ProductName sort expression or the localized device type
                // header, so the column is found when only one of the two is set.
                index = (sender as GridView).Columns.Cast<DataControlField>().ToList().FindIndex(t =>
                    {
                        return (!string.IsNullOrEmpty(t.SortExpression) && t.SortExpression.Equals("ProductName"))
                            || (!string.IsNullOrEmpty(t.HeaderText) && t.HeaderText.Equals(Messages.Global_DHeader_DeviceType));
                    });
            }

            if (row.RowType != DataControlRowType.DataRow)
            {
                return;
            }

            var item = row.DataItem as TopoDevice;

            var labGroup = row.FindControl("LabDevGroup") as Label;
            var labMgr = row.FindControl("LabMgr") as Label;

            // The type cell's text is replaced with the display form from GetDevType, which also
            // takes IsCustom into account.
            row.Cells[index].Text = CommonMethods.GetDevType(item.ProductName, item.IsCustom);
            labMgr.Text = item.Managed ? Messages.Global_Yes : Messages.Global_No;

            // The group label text comes from the device's groups and its _id.
            labGroup.Text = CommonMethods.GetFormatedGroupsContent(item.DeviceGroup, item._id);
        }

        protected void SearchCtrlTopoDevs_Search(object sender, EventArgs e)
        {
            //On search ,if there isn't filter date
            string target = (sender as LinkButton).ClientID;
            // The sender's ClientID tells which advanced button fired. With no stored filter, the
            // clear, search and close flags all reach SetAdvSearchStatus, together with
            // ResetAdvanceContent as a callback; otherwise only the close flag is passed.
            if (ViewState["filter"] == null)
            {
                script = CommonMethods.SetAdvSearchStatus(target.Equals(LbtnClear.ClientID), target.Equals(LbtnSearch.ClientID),
                    target.Equals(LbtnAdvanceClose.ClientID) || target.Equals(LbtnClose.ClientID), ResetAdvanceContent,
                    advanceSearchDevSelector.ClientID, SearchCtrlDevs.SearchDivId, UpdatePanel1.ClientID);

                if (DDlistIP.SelectedValue.Equals("IP"))
                {
                    // In single IP mode, a call to setSingleIPStatus is placed ahead of the status
                    // script.
                    script = string.Format("setSingleIPStatus();{0}", script);
                }
            }
            else
            {
                script = CommonMethods.SetAdvSearchStatus(false, false, target.Equals(LbtnAdvanceClose.ClientID) || target.Equals(LbtnClose.ClientID),
                    ResetAdvanceContent, advanceSearchDevSelector.ClientID, SearchCtrlDevs.SearchDivId, UpdatePanel1.ClientID);
            }

            // Rebinds through the pager with false, using the filter that SetSearchConditional
            // built during this request's load.
            CommonPagerDevs.DataBind(false);

            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), CommonMethods.GetUniqueScriptName(),
                string.Format("setNodataColspan('{0}');{1}", GridDevs.ClientID, script), true);
        }

        private void ResetAdvanceContent()
        {
            // Puts the advanced form back to its defaults: Range mode for IP, All for the
            // dropdowns, and empty text and IP boxes.
            DDlistIP.ClearSelection();
            DDlistIP.SelectedValue = "Range";

            // Columns 8 and 5 gate the label and type dropdowns, as in BindDevLabel and
            // BindDevType. When a column is hidden its dropdown is never bound, so it is left
            // alone here.
            if (GridDevs.Columns[8].Visible)
            {
                DDlistLabel.ClearSelection();
                DDlistLabel.SelectedValue = Constant.All;
            }

            if (GridDevs.Columns[5].Visible)
            {
                DDlistType.ClearSelection();
                DDlistType.SelectedValue = Constant.All;
            }

            TxtDevName.Text = string.Empty;
            TxtMAC.Text = string.Empty;
            TxtModel.Text = string.Empty;

            IP1.IP = string.Empty;
            IP2.IP = string.Empty;
        }

        protected void SelectAll_OnClick(Object sender, EventArgs e)
        {
            ComSelDevs.SetSelectAllDevices(true);
        }

        protected void UnSelectAll_OnClick(Object sender, EventArgs e)
        {
            ComSelDevs.SetSelectAllDevices(false);
        }

        #endregion
        #endregion

        #region PriviteFunction
        private void BindDevType()
        {
            #region Bind data to DL:DeviceType
            if (GridDevs.Columns[5].Visible)
            {
                // Type names come from the server. Blank or whitespace entries are dropped and the
                // rest are ordered by their last character, so X2 and Y1 become Y1 and X2, with
                // All placed first.
                List<string> classs = client.GetDevL2Class(false);
                if (classs != null && classs.Any())
                {
                    classs = classs.Where(t => { return !string.IsNullOrEmpty(t) && !string.IsNullOrEmpty(t.Trim()); })
                       .OrderBy(t => { return t.Last(); })
                       .ToList();

                    classs.Insert(0, Constant.All);

                    DDlistType.DataSource = classs;
                    DDlistType.DataBind();
                }
            }
            else
            {
                // Without the type column, the containers of the type label and dropdown are
                // hidden, so the advanced panel offers no type filter.
                LblDeviceType.Parent.Visible = false;
                DDlistType.Parent.Visible = false;
            }
            #endregion
        }

        private void BindDevLabel()
        {
            #region Label drop
            if (GridDevs.Columns[8].Visible)
            {
                // Group names serve as both value and text. All is inserted after binding, and
                // only when at least one group exists.
                List<DeviceGroup> list = client.GetAllGroups();
                if (list != null && list.Any())
                {
                    DDlistLabel.DataSource = list;
                    DDlistLabel.DataValueField = "Name";
                    DDlistLabel.DataTextField = "Name";
                    DDlistLabel.DataBind();

                    DDlistLabel.Items.Insert(0, Constant.All);
                }
            }
            else
            {
                // Without the group column, the label filter's containers are hidden the same way.
                LblLabel.Parent.Visible = false;
                DDlistLabel.Parent.Visible = false;
            }
            #endregion
        }

        /// <summary>
        /// Clears the basic and advanced search, the stored mark and the sort, restores the default
        /// Name sort and hides the search panels on the client. It runs from the selector's clear
        /// event and from ResetDevSelector.
        /// </summary>
        public void ClearSearchValue()
        {
            SearchCtrlDevs.SearchValue = string.Empty;
            SearchCtrlDevs.SetSearchAndCloseVisibleStatus(false, false);

            search = null;
            // With the mark cleared, the next SetSearchConditional builds an empty exact search.
            ViewState["search"] = null;

            CommonMethods.ClearGridSortValue(this.GridDevs);
            CommonMethods.SetGridSortDefaultValue(this.GridDevs, "Name", true);
            CommonMethods.SetNoSearchSortValue(this.GridDevs, ref search, null);

            ResetAdvanceContent();
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), CommonMethods.GetUniqueScriptName(),
                string.Format("setSearchVisibleStatus('{2}','{1}',false,'{0}');",
                    UpdatePanel1.ClientID, SearchCtrlDevs.SearchDivId, advanceSearchDevSelector.ClientID), true);
        }

        /// <summary>
        /// Clears the search first, then resets the selector to the given mode and IDs; the
        /// defaults are mode All and no IDs.
        /// </summary>
        public void ResetDevSelector(SelectMode mode = SelectMode.All, List<string> devIds = null)
        {
            ClearSearchValue();

            ComSelDevs.ResetCommonSelector(mode, devIds);
        }

        #endregion
    }
}
