/*
 * Shows a user control that lists system events in a paged, sortable grid and lets the user search
 * them, mark selected events as read and filter by a probe passed in the query string. Each
 * request starts in OnLoad, which calls SetSerchConditional to rebuild the search helper from the
 * posting button and from ViewState, then wires the pager to the host-supplied retrieve delegate
 * and the grid. Search state persists across postbacks in ViewState under "search" (the mode),
 * "advSearch" (the saved advanced helper) and the probe and system filter flags. Row selection is
 * kept client-side in a hidden field of comma-separated event ids, which RowDataBound reads to
 * re-check boxes and BtnRead_Click sends to the device manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using YYControls;
using CommonTools;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class SystemEvt : System.Web.UI.UserControl
    {
        /// <summary>
        /// Device manager client taken from DataPool when the control is created; used to look up
        /// probes by serial number and to mark events as read.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// Search helper rebuilt on every request by SetSerchConditional and passed by ref to the
        /// CommonMethods helpers that set search and sort values on it.
        /// </summary>
        private SearchHelper searchSystemEvt;

        protected override void OnLoad(EventArgs e)
        {
            // Runs before the pager is wired so the search helper already reflects this request
            // when a click or sort handler later rebinds the grid.
            SetSerchConditional();
            // The delegate is copied here on every load, so the host must assign SystemEvtRetrieve
            // before this control's OnLoad for the pager to receive it.
            CommonPagerSystemEvt.Retrieve = SystemEvtRetrieve;
            CommonPagerSystemEvt.Target = GridSystemEvt;

            if (!IsPostBack)
            {                
                SearchCtlSystemEvt.InitializeSingleSearch(GetSearchFields(), "Source", true);                
                // The probe filter flag is set only when status is "sys" and a pbsn parameter is
                // present; the parent page is cast to EventView and told to change events either
                // way.
                if (!string.IsNullOrEmpty(Request["status"]) && Request["status"].Equals("sys"))
                {
                    if (Request["pbsn"] != null)
                    {
                        ViewState["probeEvtFilter"] = true;
                    }
                    (Parent.Page as global::RennoNor.MitaLix.CoreServerWeb.Monitor.EventView).EventChange(false);
                }                

            }
                        
            // The message bar is shown when either ViewState filter flag is true.
            FilterMsgBar1.Visible = IsProbeEvtFilter || IsSysEvtFilter;
            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), CommonMethods.GetUniqueScriptName(), 
                string.Format("setAllCheckedStatus('{0}');setNodataColspan('{0}');", GridSystemEvt.ClientID), true);

            // The callback hides the mark-read button and the checkbox column, which is column 0.
            CommonMethods.SetAuthorization(() =>
            {
                LbtnMarkRead.Visible = false;
                GridSystemEvt.Columns[0].Visible = false;
            });                
        }

        #region properties

        /// <summary>
        /// Retrieval callback supplied by the hosting page; this control only hands it to the
        /// pager.
        /// </summary>
        public CommonPager.RetrieveDelegate SystemEvtRetrieve
        {
            get;
            set;
        }

        public SearchControl SearchCtrlSystemEvt
        {
            get
            {
                return SearchCtlSystemEvt;
            }
        }

        public SearchHelper SystemEvtSearch
        {
            get
            {
                return searchSystemEvt;
            }
            set
            {
                searchSystemEvt = value;
            }
        }

        public CommonPager SystemEvtPager
        {
            get
            {
                return CommonPagerSystemEvt;
            }
        }

        /// <summary>
        /// Write-only switch for the unread view.
        /// </summary>
        public bool IsUnread
        {
            set
            {
                // When IsUserPrivRO is true, the checkbox column and mark-read button keep their
                // current visibility.
                if (!CommonMethods.IsUserPrivRO)
                {
                    GridSystemEvt.Columns[0].Visible = value;
                    LbtnMarkRead.Visible = value;                    
                }                
                
                if (!value)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(),
                        string.Format("setNodataColspan('{0}');", GridSystemEvt.ClientID), true);
                }
            }
        }

        public FilterMsgBar FilterMsgBar
        {
            get
            {
                return FilterMsgBar1;
            }
        }


        public bool IsProbeEvtFilter
        {
            get
            {
                // The null check avoids unboxing a missing entry; the result is true only when the
                // entry was stored as true.
                return ViewState["probeEvtFilter"] != null && (bool)ViewState["probeEvtFilter"];
            }
        }

        public bool IsSysEvtFilter
        {
            get
            {
                return ViewState["sysEvtFilter"] != null && (bool)ViewState["sysEvtFilter"];
            }
        }

        public ExportToCsv SysEvtExport
        { 
            get
            {
                return ExportToCsv1;
            } 
        }

        #endregion

        #region private function

        /// <summary>
        /// Event target
        /// </summary>
        private string GetSystemEvtTarget(List<string> devs)
        {
            string targets = string.Empty;
            if (devs != null && devs.Any())
            {
                StringBuilder allItems = new StringBuilder();
                StringBuilder collapseItems = new StringBuilder();

                int itemCount = 0;
                foreach (var item in devs)
                {
                    itemCount++;

                    #region collapse some item
                    if (itemCount > 3)
                    {
                        collapseItems.Append(string.Format("{0}{1}", CommonMethods.FormatMsgForJson(item,false), Constant.SplitMark));
                    }
                    else
                    {
                        allItems.Append(string.Format("{0}</br>", HttpUtility.HtmlEncode(item)));
                    }
                    #endregion
                }

                if (itemCount  > 3)
                {
                    targets = string.Format("{0}<span class=cursorStyle onmouseover=\"showSysInfo('{1}',this)\">...</span>",
                        allItems.ToString(), HttpUtility.HtmlAttributeEncode(collapseItems.ToString())); 
                }
                else
                {
                    targets = allItems.ToString();
                }
            }
            return targets;
        }

        private Dictionary<string, string> GetSearchFields()
        {
            return new Dictionary<string, string>
            {
                {"Source", Resources.Messages.SystemEvt_source },
                {"ExecTime",Resources.Messages.SystemLogs_Search_Time },
                {"Target", Resources.Messages.SystemLogs_Search_Target },
                {"Message",Resources.Messages.SystemEvt_alertMsg }
            };
        }
        #endregion

        #region public function
        /// <summary>
        /// Sets the filter message only when the request has a non-empty pbsn; the serial is
        /// resolved to a probe id, then to probe info.
        /// </summary>
        public void SetFilterMsg(int filterCount)
        {
            if (!string.IsNullOrEmpty(Request["pbsn"]))
            {
                string name = string.Empty;
                FilterMsgBar1.Visible = true;
                
                var probeInfo = client.GetProbeInfoById(client.GetProbeIdBySN(Request["pbsn"]));
                // If no probe is found, the name stays empty and the message still shows the
                // count.
                if (probeInfo != null)
                {
                    name = CommonMethods.ShowNullText(probeInfo.Name);
                }
                FilterMsgBar1.FilterMsg
                    = string.Format(Resources.Messages.SystemEvent_FilterMsg, filterCount, name);
            }
        }

        public void ResetAdvanceContent()
        {
            // Selection is cleared first so only the All item remains selected.
            DDlistAction.ClearSelection();
            DDlistAction.SelectedValue = Constant.All;

            TxtSName.Text = string.Empty;
            TxtFTime.Text = string.Empty;
            TxtTTime.Text = string.Empty;
            TxtTarget.Text = string.Empty;
        }

        /// <summary>
        /// Resets the search mode and both filter flags; the saved "advSearch" helper is dropped on
        /// the next SetSerchConditional run, when the mode is null.
        /// </summary>
        public void ClearAdvanceSearch()
        {
            ViewState["search"] = null;
            ViewState["probeEvtFilter"] = null;
            ViewState["sysEvtFilter"] = null;
        }

        public void ClearGridSortInfo()
        {
            CommonMethods.ClearGridSortValue(GridSystemEvt);
            CommonMethods.SetGridSortDefaultValue(GridSystemEvt, "ExecTime", false);
        }

        /// <summary>
        /// Chooses how the grid is searched for this request and stores the choice in ViewState.
        /// </summary>
        public void SetSerchConditional()
        {
            // __EVENTTARGET names the control that caused the postback.
            string EventTarget = Request.Form[Constant.__EVENTTARGET];
            bool advanceSearch = false;

            if (!string.IsNullOrEmpty(EventTarget))
            {
                // The posted name uses '$' separators, while the ids compared below are client ids
                // that use '_'.
                EventTarget = EventTarget.Replace("$", "_");

                List<string> EventTargetItems = new List<string>
                {
                    SearchCtlSystemEvt.SearchBtnID,
                    
                    LbtnSearch.ClientID,
                    LbtnClear.ClientID,
                    SearchCtlSystemEvt.ClearBtnID,
                    LbtnAdvanceClose.ClientID,
                    LbtnClose.ClientID
                };

                // The search mode changes only when one of these six buttons posted; paging,
                // sorting and other postbacks keep the mode already saved in ViewState.
                if (EventTargetItems.Contains(EventTarget))
                {
                    // Exactly one flag can be true: the single-search button, the advanced Search
                    // button, or any clear or close button.
                    bool isSingleReset = EventTarget.Equals(SearchCtlSystemEvt.SearchBtnID);
                    advanceSearch = EventTarget.Equals(LbtnSearch.ClientID);
                    bool isAdvanceReset = (EventTarget.Equals(LbtnClear.ClientID))
                      || (EventTarget.Equals(SearchCtrlSystemEvt.ClearBtnID))
                     || EventTarget.Equals(LbtnAdvanceClose.ClientID)
                      || EventTarget.Equals(LbtnClose.ClientID);

                    ViewState["search"]= CommonMethods.SetSearchMark(isSingleReset, advanceSearch, isAdvanceReset);
                }
            }

            if (ViewState["search"] != null)
            {
                #region No Exact Search

                // Simple search drops any saved advanced helper; if the search control has no
                // current field, all four fields from GetSearchFields are searched.
                if (ViewState["search"].Equals(Constant.NOExact))
                {
                    ViewState["advSearch"] = null;

                    var searchField = !string.IsNullOrEmpty(SearchCtlSystemEvt.CurrSearchField)?
                            new List<string>(){SearchCtlSystemEvt.CurrSearchField}
                          : GetSearchFields().Keys.ToList();

                    CommonMethods.SetNoExactSearchConditional(ref searchSystemEvt,
                                                              SearchCtlSystemEvt,
                                                              GridSystemEvt,
                                                              searchField);

                    return;
                }
                #endregion

                #region Exact Search

                if (ViewState["search"].Equals(Constant.Exact))
                {
                    // Conditions are read from the advanced fields only when the advanced Search
                    // button posted; each empty field, and an Action of All, adds no condition.
                    // For example, a source of " probe1 " with every other field empty gives one
                    // condition, Source equal to "probe1".
                    if (advanceSearch)
                    {
                        List<SearchCondition> exacts = new List<SearchCondition>();

                        // The time range is applied only when both bounds hold readable dates; a
                        // single bound, or one that cannot be read, is ignored.
                        if (CommonMethods.DateTimeParse(TxtFTime.Text, out DateTime fromTime) && CommonMethods.DateTimeParse(TxtTTime.Text, out _))
                        {
                            SearchCondition ftime = new SearchCondition()
                            {
                                PropertyName = "ExecTime",
                                PropertyValue = fromTime,
                                Operator = OperatorType.GreaterThanOrEqual
                            };
                            exacts.Add(ftime);

                            SearchCondition ttime = new SearchCondition()
                            {
                                PropertyName = "ExecTime",
                                PropertyValue = CommonMethods.FormatDate(TxtTTime.Text),
                                Operator = OperatorType.LessThanOrEqual
                            };
                            exacts.Add(ttime);                        
                        }

                        if (!DDlistAction.SelectedValue.Equals(Constant.All))
                        {
                            SearchCondition action = new SearchCondition()
                            {
                                PropertyName = "Action",
                                PropertyValue = DDlistAction.SelectedValue
                            };
                            exacts.Add(action);
                        }

                        if (!string.IsNullOrEmpty(TxtSName.Text.Trim()))
                        {
                            SearchCondition name = new SearchCondition()
                            {
                                PropertyName = "Source",
                                PropertyValue = TxtSName.Text.Trim()
                            };
                            exacts.Add(name);
                        }
                        if (!string.IsNullOrEmpty(TxtTarget.Text.Trim()))
                        {
                            SearchCondition name = new SearchCondition()
                            {
                                PropertyName = "Target",
                                PropertyValue = TxtTarget.Text.Trim()
                            };
                            exacts.Add(name);
                        }
                        CommonMethods.SetExactSearchConditional(ref searchSystemEvt, GridSystemEvt, exacts);
                        // The built helper is saved so later postbacks in exact mode reuse it
                        // without reading the text boxes again.
                        ViewState["advSearch"] = searchSystemEvt;
                    }
                    else
                    {
                        // Any other postback in exact mode restores the saved helper and reapplies
                        // the grid's current sort to it.
                        searchSystemEvt = ViewState["advSearch"] as SearchHelper;
                        CommonMethods.SetNoSearchSortValue(GridSystemEvt, ref searchSystemEvt);
                    }
                }
 
                #endregion
            }
            else
            {
                // With no search mode, the saved advanced helper is dropped and only sort values
                // are applied.
                ViewState["advSearch"] = null;
                CommonMethods.SetNoSearchSortValue(GridSystemEvt, ref searchSystemEvt, SearchCtlSystemEvt);
            }
        }
        #endregion

        #region Checked item
        /// <summary>
        /// Ids of checked rows, kept by the client scripts in HiddenField1 as a comma-separated
        /// list.
        /// </summary>
        public List<string> SelectedIDs
        {
            get
            {
                string selectedIDs = HiddenField1.Value;
                if (!string.IsNullOrEmpty(selectedIDs))
                {
                    // Empty entries are removed, so "a,,b," gives a and b; an empty field gives an
                    // empty list.
                    return selectedIDs.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                }
                else
                {
                    return new List<string>();
                }
            }
            set
            {
                // Assigning null clears the selection; any other value leaves the hidden field
                // unchanged.
                if (value == null)
                {
                    HiddenField1.Value = string.Empty;
                }
            }
        }

        protected void GridSystemEvt_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            var row = e.Row;
            // The header's select-all checkbox is wired to dvc.allCheck with the grid and
            // hidden-field ids.
            if (e.Row.RowType == DataControlRowType.Header)
            {
                row.EnableViewState = false;  // cancel ViewState
                CheckBox allCb = e.Row.FindControl("all") as CheckBox;
                allCb.Attributes.Add("onclick", string.Format("stopPP(arguments[0]);dvc.allCheck('{0}','{1}',true,checkBoxClickAction);",
                   GridSystemEvt.ClientID, HiddenField1.ClientID));
            }
            else if (row.RowType == DataControlRowType.DataRow)
            {
                DeviceEventView evt = row.DataItem as DeviceEventView;
                // The rows that pad the page to its height stay empty.
                if (string.IsNullOrEmpty(evt._id))
                {
                    row.ClearCellContent();
                    return;
                }
                // Each row's checkbox carries the event id as its value so the client script can
                // add it to or remove it from the hidden field.
                CheckBox item = row.FindControl("item") as CheckBox;
                Label LabMsg = row.FindControl("LabMsg") as Label;
                Label LabTarget = row.FindControl("LabTarget") as Label;
                Label action = row.FindControl("LabAction") as Label;
                item.Attributes.Add("onclick", string.Format("stopPP(arguments[0]);dvc.itemCheck(this,'{0}','{1}',true,checkBoxClickAction);",
                   HiddenField1.ClientID, GridSystemEvt.ClientID));
                item.InputAttributes.Add("value", evt._id);
                // Re-checks rows whose ids are already in the hidden field, so selection survives
                // a rebind; the getter splits the field again for each row.
                if (SelectedIDs.Contains(evt._id))
                {
                    item.Checked = true;
                }

                LabMsg.Text = HttpUtility.HtmlEncode(evt.Message);
                // GetSystemEvtTarget encodes the device names itself, so its result is assigned as
                // HTML.
                LabTarget.Text = GetSystemEvtTarget(evt.Target);
                action.Text = CommonMethods.GetSystemEvtAction(evt.Action);
            }
        }
        #endregion

        #region idx event

        protected void GridSystemEvt_Sorting(object sender, GridViewSortEventArgs e)
        {
            // The sort from the event is stored on the search helper before the rebind so the
            // pager queries with it.
            CommonMethods.SetGridSortingValue(GridSystemEvt, ref searchSystemEvt, e);            
            CommonPagerSystemEvt.DataBind(true);
        }

        protected void Search_Click(object sender, EventArgs e)
        {
            string clientID = (sender as LinkButton).ClientID;
            // The clicked button's client id decides which of the clear, search or close flags is
            // passed; ResetAdvanceContent is handed over as a callback, and the returned script is
            // registered after the rebind.
            string javaScript = CommonMethods.SetAdvSearchStatus(clientID.Equals(LbtnClear.ClientID),
                clientID.Equals(LbtnSearch.ClientID),
                clientID.Equals(LbtnAdvanceClose.ClientID) || clientID.Equals(LbtnClose.ClientID),
                ResetAdvanceContent, "advanceSearch");

            // The result set changes, so the previous selection is discarded before rebinding.
            SelectedIDs = null;
            CommonPagerSystemEvt.DataBind(false);
            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), CommonMethods.GetUniqueScriptName(), javaScript, true);
        }

        protected void BtnRead_Click(object sender, EventArgs e)
        {
            // The selected ids are sent before the selection is cleared; clearing first would send
            // an empty list.
            client.ReadDeviceEvent(SelectedIDs);
            SelectedIDs = null;
            CommonPagerSystemEvt.DataBind(true);
            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), 
                CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','notice');", Resources.Messages.MarkSuccess), true);            
        }
        #endregion        
    }
}
