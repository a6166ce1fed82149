/*
 * Shows device events in a paged, sortable grid with simple and advanced search, plus a second
 * grid with the history details of one chosen event. On the first request, OnLoad reads the query
 * values "status", "did" and "subnetId" to preset filters, and keeps those flags in ViewState. On
 * every request it rebuilds the searchDevEvt filter in SetSearchConditional from the posted event
 * target and those flags, then hands the grid, pager and DevEvtRetrieve to ComSelDevEvt. A host
 * page sets the public properties, IsSingleDeviceEvent above all, before OnLoad runs, because
 * OnLoad branches on them. In list mode the first bind is deferred: a startup script posts back
 * through LbtnBindData.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using CommonTools;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System.Collections.Generic;
using YYControls;
using System.Linq;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public class DevEvt : System.Web.UI.UserControl
    {
        /// <summary>
        /// Service client shared through DataPool. Every lookup in this control goes through it:
        /// sensor type names, events, history details, devices, discovery parameters and mark-read.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// searchDevEvt is not kept across requests. SetSearchConditional rebuilds it in OnLoad,
        /// GetEventList reads it through DevEvtSearch, and sorting updates it. searchEvtLog is
        /// rebuilt in OnLoad from SeachCtrlLog.
        /// </summary>
        SearchHelper searchDevEvt, searchEvtLog;
        /// <summary>
        /// Set only through IsUnread. The control instance is new on each request, so the value
        /// falls back to false unless the host sets it again. Search_Click reads it to decide
        /// whether to append the colspan script.
        /// </summary>
        private bool isUnread = false;

        protected UpdatePanel UpdatePanel1;
        protected FilterMsgBar FilterMsgBar1;
        protected ExportToCsv ExportToCsv1;
        protected LinkButton LbtnMarkRead;
        protected SearchControl SearchCtlDevEvt;
        protected Label Label10;
        protected LinkButton LbtnAdvanceClose;
        protected Label Label311;
        protected DropDownList DDlistEvt;
        protected Label Label11;
        protected TextBox TxtFTime;
        protected TextBox TxtTTime;
        protected Label Label211;
        protected DropDownList DDlistSensor;
        protected Label Label9;
        protected TextBox TxtSName;
        protected TextBox TextBox2;
        protected TextBox TextBox1;
        protected LinkButton LbtnClose;
        protected LinkButton LbtnSearch;
        protected LinkButton LbtnClear;
        protected CommonSelector ComSelDevEvt;
        protected SmartGridView GridDevEvt;
        protected PageSizeChange PageSizeChangeDev;
        protected CommonTools.CommonPager CommonPagerDevEvt;
        protected LinkButton LbtnBindData;
        protected UpdatePanel UpdatePanel2;
        protected HiddenField HidEvtId;
        protected LinkButton LbtnShowTranslog;
        protected SearchControl SeachCtrlLog;
        protected SmartGridView GridLog;
        protected CommonTools.CommonPager ComPagerLog;
        protected CommonTools.GridViewSortExtender GridViewSortExtender1;

        /// <summary>
        /// Runs for both the first request and postbacks. First-request work seeds ViewState and
        /// the dropdowns. Per-request work rebuilds the search filters and wires the two pagers,
        /// because their delegates and filters are not persisted.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            string msg = string.Empty;
            if (!IsPostBack)
            {
                // Single-device mode skips the search box, the sensor list and the query-string
                // presets.
                if (!IsSingleDeviceEvent)
                {
                    string status = Request["status"];
                    // DeviceName, the first key of GetSearchFields, is the default field of the
                    // simple search.
                    SearchCtlDevEvt.InitializeSingleSearch(GetSearchFields(), "DeviceName", true);
                    // The list starts with an "All" entry, followed by every SensorType name
                    // except Null. The item text is the localized name for the cookie language,
                    // and the value is the enum name, which later becomes the SensorType search
                    // value.
                    DDlistSensor.Items.Add(new ListItem(Resources.Messages.Global_Status_All, Constant.All));
                    foreach (string type in Enum.GetNames(typeof(SensorType)))
                    {
                        if (type != SensorType.Null.ToString())
                        {
                            ListItem li = new ListItem();
                            li.Text = client.GetSensorTypeName(
                                ((SensorType)Enum.Parse(typeof(SensorType), type)), Preferences.LoadLanguageFromCookie());
                            li.Value = type;
                            DDlistSensor.Items.Add(li);
                        }
                    }
                    // An empty status or "sys" leaves the level dropdown free. Any other value
                    // locks it and marks the search as Exact, even a value that matches no case,
                    // which gives a locked dropdown and an empty message.
                    if (!string.IsNullOrEmpty(status) && !status.Equals("sys"))
                    {
                        // Exact with no saved advSearch makes SetSearchConditional rebuild the
                        // level filter from the locked dropdown on later requests.
                        ViewState["search"] = Constant.Exact;
                        // Stored as false first, so the key is non-null for every non-sys status.
                        // That keeps FilterMsgBar visible and IsEventPieFilter true for "crit",
                        // "warn" and "info" too. Only the "wl" cases add the Wireless condition.
                        ViewState["wirelessFilter"] = false;
                        DDlistEvt.ClearSelection();
                        DDlistEvt.Enabled = false;
                        FilterMsgBar1.Visible = true;
                        switch (status)
                        {
                            case "wlcrit":
                                // FindByValue relies on DDlistEvt holding an item with each of the
                                // Critical, Warning and Info values. For example, status "wlcrit"
                                // selects Critical, sets wirelessFilter to true and stores the
                                // wireless critical message.
                                DDlistEvt.Items.FindByValue(Constant.Critical).Selected = true;
                                ViewState["wirelessFilter"] = true;
                                msg = Resources.Messages.DevEvt_WirelessCriticalEvent;
                                break;
                            case "wlwarn":
                                DDlistEvt.Items.FindByValue(Constant.Warning).Selected = true;
                                ViewState["wirelessFilter"] = true;
                                msg = Resources.Messages.DevEvt_WirelessWarningEvent;
                                break;
                            case "wlinfo":
                                DDlistEvt.Items.FindByValue(Constant.Info).Selected = true;
                                ViewState["wirelessFilter"] = true;
                                msg = Resources.Messages.DevEvt_WirelessInfoEvent;
                                break;
                            case "crit":
                                DDlistEvt.Items.FindByValue(Constant.Critical).Selected = true;
                                msg = Resources.Messages.DashEvtSmy_criticalEvent;
                                break;
                            case "warn":
                                DDlistEvt.Items.FindByValue(Constant.Warning).Selected = true;
                                msg = Resources.Messages.DashEvtSmy_warningEvent;
                                break;
                            case "info":
                                DDlistEvt.Items.FindByValue(Constant.Info).Selected = true;
                                msg = Resources.Messages.DashEvtSmy_infoEvent;
                                break;
                        }
                        // Kept for SetFilterEventMsg, which formats it with the filtered count.
                        ViewState["msg"] = msg;
                    }
                    // A device id or a subnet id narrows the list. The flag also makes
                    // GetEventList write the device name into the bar and turns the device links
                    // off in the row binder.
                    if (!string.IsNullOrEmpty(Request["did"]) || !string.IsNullOrEmpty(Request["subnetId"]))
                    {
                        ViewState["singleFilter"] = true;
                        if (!IsSingleDeviceEvent)
                            FilterMsgBar1.Visible = true;
                    }
                }
            }
            // Runs on every request in list mode, so searchDevEvt exists before any click handler
            // binds the grid. Control event handlers run after Load.
            if (!IsSingleDeviceEvent)
            {
                SetSearchConditional();
            } 

            // With a device id and the flag still set, the host's retrieve delegate is replaced by
            // GetEventList. Once ResetAdvanceContent clears the flag, later requests keep the
            // host's delegate.
            if(ViewState["singleFilter"] != null && !string.IsNullOrEmpty(Request["did"]))
            {
                DevEvtRetrieve = GetEventList;
            }
            // The second retrieve delegate yields no rows and zero pages.
            ComSelDevEvt.Initialize(GridDevEvt, CommonPagerDevEvt, false, SelectMode.NONE,
                DevEvtRetrieve, (int pageSize, int pageIndex, out int pageCount)=>{pageCount = 0;return null;});
            if (!IsPostBack)
            {
                if (!IsSingleDeviceEvent)
                {
                    // The page size selector is linked to the pager by control ID.
                    CommonPagerDevEvt.CustomSizeId = PageSizeChangeDev.ID;
                    // The first bind of the list happens in a follow-up async postback through
                    // LbtnBindData rather than in this request. Status "sys" skips it.
                    if (string.IsNullOrEmpty(Request["status"]) || !Request["status"].Equals("sys"))
                        ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("DoPostBack('{0}');", LbtnBindData.ClientID), true);
                }
                else
                {
                    // Single-device mode binds at once, with the default SensorTime sort.
                    CommonMethods.SetGridSortDefaultValue(GridDevEvt, "SensorTime", false);
                    if (string.IsNullOrEmpty(Request["status"]) || !Request["status"].Equals("sys"))
                        ComSelDevEvt.BindData();
                }
            }
            if (IsSingleDeviceEvent)
            {
                // Registered on every request in single-device mode, so the client can adjust the
                // empty-data row of the grid.
                ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("setNodataColspan('{0}');", GridDevEvt.ClientID), true);
            }
            // The bar stays only while a status or device/subnet preset is active.
            // ClearAdvanceSearch and ResetAdvanceContent remove these flags.
            if (this.ViewState["wirelessFilter"] == null && this.ViewState["singleFilter"] == null)
            {
                FilterMsgBar1.Visible = false;
            }
            // The log search only covers SensorTime and DetailInfo.
            CommonMethods.SetNoExactSearchAndClearConditional(
                ref searchEvtLog, SeachCtrlLog, GridLog, new List<string>() { "SensorTime", "DetailInfo" });
            // Detail rows come from the event id that HidEvtId holds when this pager binds. A null
            // result becomes an empty list, so the grid binds with no rows.
            ComPagerLog.Retrieve = delegate(int pageSize, int pageIndex, out int pageCount)
            {
                return client.GetHistoryEventDetailByEventId(out pageCount, pageIndex, pageSize, HidEvtId.Value, searchEvtLog) ?? 
                    new List<EventDetail>();
            };
            ComPagerLog.Target = GridLog;
            // The callback hides the mark-read button and the first grid column. CommonMethods
            // decides when it runs.
            CommonMethods.SetAuthorization(delegate
            {
                LbtnMarkRead.Visible = false;
                GridDevEvt.Columns[0].Visible = false;
            });
        }

       
        /// <summary>
        /// Assigned by the host before OnLoad. OnLoad may replace it with GetEventList when a
        /// device id preset is active.
        /// </summary>
        public CommonTools.CommonPager.RetrieveDelegate DevEvtRetrieve { get; set; }
        public bool IsSingleDeviceEvent { get; set; }
        public bool IsDevEventShow { get; set; }
        public SearchControl SearchCtrlDevEvt
        {
            get { return this.SearchCtlDevEvt; }
        }
        /// <summary>
        /// Exposes the filter that OnLoad built, so a host retrieve delegate can pass it to the
        /// service, as GetEventList does.
        /// </summary>
        public SearchHelper DevEvtSearch { 
            get { return searchDevEvt; }
            set { searchDevEvt = value; }
        }
        public CommonSelector DevComSel
        {
            get { return ComSelDevEvt;}
        }
        public CommonTools.CommonPager DevEvtPager
        { 
            get { return CommonPagerDevEvt; }
        }
        public int PageSize { get; set; }
        /// <summary>
        /// The setter shows the first column and the mark-read button only for users without the
        /// read-only privilege. Setting false also registers the no-data colspan script.
        /// </summary>
        public bool IsUnread
        {
            get
            {
                return this.isUnread;
            }
            set
            {
                isUnread = value;
                if (!CommonMethods.IsUserPrivRO)
                {
                    GridDevEvt.Columns[0].Visible = isUnread;
                    LbtnMarkRead.Visible = isUnread;
                }
                if (!isUnread)
                {
                    ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), 
                        CommonMethods.GetUniqueScriptName(), 
                        string.Format("setNodataColspan('{0}');", GridDevEvt.ClientID), true);
                }
            }
        }

        /// <summary>
        /// True whenever the wirelessFilter key exists, whatever its value, so plain level presets
        /// such as "warn" count as well.
        /// </summary>
        public bool IsEventPieFilter { get { return !(ViewState["wirelessFilter"] == null); } }

        public FilterMsgBar FilterMsgBar
        {
            get { return this.FilterMsgBar1; }
        }

        public ExportToCsv DevEvtExport
        {
            get { return ExportToCsv1; }
        }

        #region Methods
        /// <summary>
        /// Decides, from the control that caused the postback, which kind of search is active. The
        /// choice is kept in ViewState["search"] for later postbacks such as paging, and the
        /// matching filter is rebuilt into searchDevEvt.
        /// </summary>
        private void SetSearchConditional()
        {
           string eventArg = Request.Form[Constant.__EVENTTARGET];
           bool isAnd = false;

           if (!string.IsNullOrEmpty(eventArg))
            {
                // The posted event target uses '$' separators while ClientID uses '_', so it is
                // converted before comparing. Postbacks from other controls leave the stored mark
                // unchanged.
                eventArg = eventArg.Replace("$", "_");
                List<string> jsList = new List<string>() { SearchCtlDevEvt.SearchBtnID, LbtnSearch.ClientID, SearchCtlDevEvt.ClearBtnID, 
                    LbtnAdvanceClose.ClientID, LbtnClose.ClientID, LbtnClear.ClientID};
                if (jsList.Contains(eventArg))
               {
                   bool isSearch = eventArg.Equals(SearchCtlDevEvt.SearchBtnID);
                   // isAnd is true only on the request posted by the advanced search button. Later
                   // postbacks with the Exact mark take the replay branch.
                   isAnd = eventArg.Equals(LbtnSearch.ClientID);
                   bool isClear = eventArg.Equals(LbtnClear.ClientID) || eventArg.Equals(SearchCtlDevEvt.ClearBtnID)
                       || eventArg.Equals(LbtnAdvanceClose.ClientID) || eventArg.Equals(LbtnClose.ClientID);

                   // The simple search button, the advanced search button and the four clear/close
                   // buttons map to the three flags passed to SetSearchMark.
                   ViewState["search"] = CommonMethods.SetSearchMark(isSearch, isAnd, isClear);
               }
           }

            if (ViewState["search"] != null)
            {
                // Simple search over the chosen field, or over every key of GetSearchFields when
                // none is chosen. Any saved advanced filter is dropped, and a status preset's
                // level filter is applied again.
                if (ViewState["search"].Equals(Constant.NOExact))
                {
                    ViewState["advSearch"] = null;
                    CommonMethods.SetNoExactSearchConditional
                        (ref searchDevEvt, SearchCtlDevEvt, GridDevEvt,
                        !string.IsNullOrEmpty(SearchCtlDevEvt.CurrSearchField)?
                        new List<string>() { SearchCtlDevEvt.CurrSearchField } :
                        GetSearchFields().Keys.ToList());
                    if (ViewState["wirelessFilter"] != null)
                    {
                        SetFilterCondition((bool)ViewState["wirelessFilter"]);
                    }
                }
                else if (ViewState["search"].Equals(Constant.Exact))
                {
                    if (isAnd)
                    {
                        List<SearchCondition> slist = new List<SearchCondition>();
                        // Each advanced input adds a condition only when it is set. With "All"
                        // levels, "All" sensors, an empty name and no full time range, the list is
                        // empty.
                        if (!DDlistEvt.SelectedValue.Equals(Constant.All))
                        {
                            SearchCondition seEvt = new SearchCondition();
                            seEvt.PropertyName = "EventLevel";
                            seEvt.PropertyValue = DDlistEvt.SelectedValue;
                            slist.Add(seEvt);
                        }
                        #region Date Time
                        // The time range is added only when both ends are given as readable
                        // dates. A single filled box, or an unreadable one, is ignored.
                        if (CommonMethods.DateTimeParse(TxtFTime.Text, out DateTime fromTime) && CommonMethods.DateTimeParse(TxtTTime.Text, out _))
                        {
                            SearchCondition seFtime = new SearchCondition();
                            seFtime.PropertyName = "SensorTime";
                            seFtime.PropertyValue = fromTime;
                            seFtime.Operator = OperatorType.GreaterThanOrEqual;
                            slist.Add(seFtime);
                            SearchCondition seTtime = new SearchCondition();
                            seTtime.PropertyName = "SensorTime";
                            seTtime.PropertyValue = CommonMethods.FormatDate(TxtTTime.Text);
                            seTtime.Operator = OperatorType.LessThanOrEqual;
                            slist.Add(seTtime);
                        }
                        #endregion

                        if (!DDlistSensor.SelectedValue.Equals(Constant.All))
                        {
                            SearchCondition seSensor = new SearchCondition();
                            seSensor.PropertyName = "SensorType";
                            seSensor.PropertyValue = DDlistSensor.SelectedValue;
                            slist.Add(seSensor);
                        }
                        // Only a true flag adds Wireless, so "crit" keeps every event of that
                        // level.
                        if (ViewState["wirelessFilter"] != null && (bool)ViewState["wirelessFilter"])
                        {
                            SearchCondition swireless = new SearchCondition();
                            swireless.PropertyName = "Wireless";
                            swireless.PropertyValue = true;
                            slist.Add(swireless);
                        }
                        // The name is trimmed first, and whitespace alone adds no condition.
                        if (!string.IsNullOrEmpty(TxtSName.Text.Trim()))
                        {
                            SearchCondition seSensorName = new SearchCondition();
                            seSensorName.PropertyName = "DeviceName";
                            seSensorName.PropertyValue = TxtSName.Text.Trim();
                            slist.Add(seSensorName);
                        }

                        CommonMethods.SetExactSearchConditional(ref searchDevEvt, GridDevEvt, slist);
                        // Saved so paging and sorting postbacks replay the same filter. Anything
                        // kept in ViewState must be serializable.
                        ViewState["advSearch"] = searchDevEvt;
                    }
                    else
                    {
                        // Exact with no saved filter means the mark came from a status preset, so
                        // the level filter is rebuilt from the locked dropdown.
                        if (ViewState["advSearch"] == null && ViewState["wirelessFilter"] != null)
                        {
                            SetFilterCondition((bool)ViewState["wirelessFilter"]);
                        }
                        else
                        {
                            searchDevEvt = ViewState["advSearch"] as SearchHelper;
                            // Replays the saved advanced filter and reapplies the grid's current
                            // sort to it.
                            CommonMethods.SetNoSearchSortValue(GridDevEvt, ref searchDevEvt);
                        }
                    }     
                }
            }
            else
            {
                // No search mark: any saved advanced filter is dropped. Only a status preset, if
                // present, still filters the list.
                ViewState["advSearch"] = null;

                if (ViewState["wirelessFilter"] != null)
                {
                    SetFilterCondition((bool)ViewState["wirelessFilter"]);
                }
                else
                {
                    CommonMethods.SetNoSearchSortValue(GridDevEvt, ref searchDevEvt, SearchCtrlDevEvt);
                }
            }

        }

        /// <summary>
        /// Builds the preset filter: always the EventLevel from DDlistEvt, even when "All" is
        /// selected, plus Wireless=true when asked. For status "wlwarn" this gives
        /// EventLevel=Warning and Wireless=true.
        /// </summary>
        private void SetFilterCondition(bool wireless = true)
        {
            List<SearchCondition> slist = new List<SearchCondition>();
            SearchCondition seEvt = new SearchCondition();

            seEvt.PropertyName = "EventLevel";
            seEvt.PropertyValue = DDlistEvt.SelectedValue;
            slist.Add(seEvt);

            if (wireless)
            {
                SearchCondition swireless = new SearchCondition();
                swireless.PropertyName = "Wireless";
                swireless.PropertyValue = true;
                slist.Add(swireless);
            }
            CommonMethods.SetExactSearchConditional(ref searchDevEvt, GridDevEvt, slist);
        }

        /// <summary>
        /// Restores the advanced inputs to their defaults and unlocks the level dropdown locked by
        /// a status preset. Search_Click passes it to SetAdvSearchStatus only when no status preset
        /// exists.
        /// </summary>
        public void ResetAdvanceContent()
        {
            DDlistEvt.ClearSelection();
            DDlistEvt.Enabled = true;
            DDlistEvt.SelectedValue = Constant.All;
            DDlistSensor.ClearSelection();
            DDlistSensor.SelectedValue = Constant.All;
            TxtSName.Text = string.Empty;
            TxtFTime.Text = string.Empty;
            TxtTTime.Text = string.Empty;
            // Clearing singleFilter stops OnLoad from swapping in GetEventList and turns the
            // device links back on in the row binder.
            if (ViewState["singleFilter"] != null)
            {
                ViewState["singleFilter"] = null; // just clear once.
            }
        }
        
        /// <summary>
        /// With both keys gone, SetSearchConditional takes its no-search branch, IsEventPieFilter
        /// turns false, and OnLoad hides the bar unless singleFilter remains.
        /// </summary>
        public void ClearAdvanceSearch()
        {
            ViewState["search"] = null;
            ViewState["wirelessFilter"] = null;
        }

        /// <summary>
        /// The sort is cleared before the SensorTime default is set, so the grid ends on the
        /// default sort.
        /// </summary>
        public void ClearGridSortInfo()
        {
            CommonMethods.ClearGridSortValue(GridDevEvt);
            CommonMethods.SetGridSortDefaultValue(GridDevEvt, "SensorTime", false);
        }

        /// <summary>
        /// Each matching branch overwrites FilterMsg, so a subnet message wins over the status
        /// message. If the discovery lookup returns null, the earlier text stays.
        /// </summary>
        public void SetFilterEventMsg(int filterCount)
        {
            if (!string.IsNullOrEmpty(ViewState["msg"] as string))
            {
                FilterMsgBar1.FilterMsg = string.Format(Resources.Messages.Global_FilterMsg, filterCount, ViewState["msg"] as string);
            }
            if (!string.IsNullOrEmpty(Request["subnetId"]))
            {
                // A subnet id containing "u_" gets the unknown-range text and no service lookup.
                if (Request["subnetId"].IndexOf("u_") != -1)
                {
                    FilterMsgBar1.FilterMsg = string.Format(Resources.Messages.DevEvt_FilterMsg_discoverrange,
                        filterCount, Resources.Messages.Global_Status_Unknown);
                }
                else
                {
                    DiscoverPara resp = client.GetDiscoverPara(Request["subnetId"]);
                    if (resp != null)
                    {
                        FilterMsgBar1.FilterMsg = string.Format(Resources.Messages.SystemEvent_FilterMsg, filterCount, resp.IPPara);
                    }
                }
            }
        }

        /// <summary>
        /// Retrieve delegate for single-device mode. It fetches one page of events for the "did"
        /// device with the current filter, the user's group and the cookie language, and turns a
        /// null result into an empty list.
        /// </summary>
        private object GetEventList(int pageSize, int pageIndex, out int pageCount)
        {
            int rowCount = 0;
            var list =
                client.GetEventDetail2(out pageCount, out rowCount, pageIndex, pageSize, 0, Request["did"],
                    CommonMethods.UserGroupID, DevEvtSearch, Preferences.LoadLanguageFromCookie())??new List<SensorEventView>();
            // Uses the total row count from the service, not the page size, in the bar text. The
            // device name stays empty if the lookup returns null.
            if (ViewState["singleFilter"] != null)
            {
                string name = string.Empty;
                PermDevice resp = client.GetDeviceById(Request["did"]);
                if (resp != null)
                {
                    name = CommonMethods.GetDevFormatName(resp);
                }
                FilterMsgBar1.FilterMsg = string.Format(Resources.Messages.Global_FilterMsg, rowCount,
                    string.Format(Resources.Messages.DevEvt_FilterMsg1, name));
            }
            // The CSV export is rebuilt on each retrieval from the same list this call returns.
            // The dictionary maps property names to column headers.
            CommonMethods.ExportToCsvFile(this, Resources.Messages.Global_Export_DeviceEvent,
                list.GetCSVString(new Dictionary<string, string> { 
                    { "EventLevel", Resources.Messages.SystemEvt_Event},
                    { "SensorTime", Resources.Messages.SystemLogs_Search_Time },
                    { "SensorType", Resources.Messages.SensorSettings_sensorType },
                    { "DeviceName",Resources.Messages.SystemEvt_source},
                    { "Groups", Resources.Messages.Global_DHeader_Labels},
                    { "DetailInfo",Resources.Messages.SystemEvt_alertMsg},
                    { "Transfer",Resources.Messages.DevEvt_trasnLog}
                }), DevEvtExport);
            return list;
        }

        /// <summary>
        /// Keys are searchable property names and values are their display labels. The key order
        /// matters: OnLoad uses DeviceName as the default field.
        /// </summary>
        private Dictionary<string, string> GetSearchFields()
        {
            return new Dictionary<string, string> {
                    { "DeviceName", Resources.Messages.SystemEvt_source},
                    { "SensorTime", Resources.Messages.SystemLogs_Search_Time },
                    { "SensorName", Resources.Messages.EventView_SensorName},
                    { "DetailInfo",Resources.Messages.SystemEvt_alertMsg}
                };
        }

        /// <summary>
        /// Sets up a compact embedded view: the page size comes from PageSize, and the pager,
        /// search, size selector, mark-read button and grid columns 0 and 5 are hidden.
        /// </summary>
        public void InitDevicePageView()
        {
            CommonMethods.SetGridSortDefaultValue(GridDevEvt, "SensorTime", false);
            CommonPagerDevEvt.Page_Size = PageSize;
            CommonPagerDevEvt.Visible = false;
            SearchCtlDevEvt.Visible = false;
            PageSizeChangeDev.Visible = false;
            LbtnMarkRead.Visible = false;
            GridDevEvt.Columns[0].Visible = false;
            GridDevEvt.Columns[5].Visible = false;
        }

        #endregion

        #region Event
        protected void GridDevEvt_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            #region row
            GridViewRow row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                // Padding rows have no EventId, so their cells are cleared and left unbound.
                SensorEventView se = row.DataItem as SensorEventView;
                // The rows that pad the page to its height stay empty.
                if (string.IsNullOrEmpty(se.EventId))
                {
                    row.ClearCellContent();
                    return;
                }
                // Every one of these template controls must exist in the row, because each one is
                // used without a null check below.
                Image ImgEvent = row.FindControl("ImgEvent") as Image;
                Label LabDesc = row.FindControl("LabDesc") as Label;
                Label LabSensor = row.FindControl("LabSensor") as Label;
                Label LabSensorName = row.FindControl("LabSensorName") as Label;
                Label LabDevGroups = row.FindControl("LabDevGroups") as Label;
                HyperLink LinkDev = row.FindControl("LinkDev") as HyperLink;
                LinkButton LBtnEventStatus = row.FindControl("LBtnEventStatus") as LinkButton;

                CommonMethods.SetEventImgStatus(se.EventLevel, ImgEvent);

                LabSensor.Text = client.GetSensorTypeName(se.SensorType, Preferences.LoadLanguageFromCookie());
                // The history column reads Yes or No. Only rows with history get a click script.
                LBtnEventStatus.Text = se.HasHistory ? Resources.Messages.Global_Yes : Resources.Messages.Global_No;
                LabSensorName.Text = CommonMethods.ShowNullText(se.SensorName, null);
                if (se.HasHistory)
                {
                    // The script stops event propagation, opens the event by its id on the client
                    // and returns false, so the link causes no postback.
                    LBtnEventStatus.OnClientClick = string.Format("stopPP(arguments[0]);showEvent('{0}');return false", se.EventId);
                }
                else
                {
                    CommonMethods.DisabledLink(null, LBtnEventStatus);
                }
                LinkDev.Text = CommonMethods.ShowNullText(se.DeviceName, null);
                // In device-filtered mode every row shows the same device, so the link to the
                // device detail page is disabled.
                if (ViewState["singleFilter"] == null)
                {
                    LinkDev.NavigateUrl = CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_DeviceDetail, "did", se.DevId);
                    LinkDev.ToolTip = Resources.Messages.Global_Link_DeviceDetail;
                }
                else
                {
                    CommonMethods.DisabledLink(LinkDev, null);
                }

                LabDesc.Text = CommonMethods.GetTransferMsg(se);
                LabDevGroups.Text = CommonMethods.GetFormatedGroupsContent(se.Groups, se.DevId);
            }
            #endregion
        }

        protected void GridLog_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            #region row
            GridViewRow row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                EventDetail se = row.DataItem as EventDetail;
                Image ImgStatus = row.FindControl("ImgEvent") as Image;
                // The third cell of the log grid shows the transfer message in place of its bound
                // text.
                row.Cells[2].Text = CommonMethods.GetTransferMsg(se);
                CommonMethods.SetEventImgStatus(se.EventLevel, ImgStatus);
            }
            #endregion
        }
        #endregion

        #region Event Handler
        protected void GridDevEvt_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Records the new sort in searchDevEvt before rebinding, so the rebind uses it.
            CommonMethods.SetGridSortingValue(GridDevEvt, ref searchDevEvt, e);
            ComSelDevEvt.BindData(true);
        }

        /// <summary>
        /// The sender must be a LinkButton. By the time this handler runs, OnLoad has already
        /// rebuilt searchDevEvt for this postback, so the bind reflects the new search. The
        /// selection is cleared first.
        /// </summary>
        protected void Search_Click(object sender, EventArgs e)
        {
            string btnClientID = (sender as LinkButton).ClientID;
            ComSelDevEvt.HiddenValue = string.Empty;
            ComSelDevEvt.BindData();
            string advSearchStatus = string.Empty;
            // When a status preset is active, no reset callback is passed, so the locked level
            // choice survives a clear or close.
            if (ViewState["wirelessFilter"] != null)
            {
                advSearchStatus = CommonMethods.SetAdvSearchStatus(btnClientID.Equals(LbtnClear.ClientID),
                    btnClientID.Equals(LbtnSearch.ClientID), btnClientID.Equals(LbtnAdvanceClose.ClientID) || btnClientID.Equals(LbtnClose.ClientID), null);
            }
            else
            {
                advSearchStatus = CommonMethods.SetAdvSearchStatus(btnClientID.Equals(LbtnClear.ClientID),
                    btnClientID.Equals(LbtnSearch.ClientID), btnClientID.Equals(LbtnAdvanceClose.ClientID) || btnClientID.Equals(LbtnClose.ClientID), ResetAdvanceContent);
            }
            if (!isUnread)
            {
                // Appends the colspan script, for 7 columns, to the returned status script.
                advSearchStatus = string.Format("{0};setNodataColspan('{1}',7);", advSearchStatus, GridDevEvt.ClientID); 
            }
            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(),
                CommonMethods.GetUniqueScriptName(), advSearchStatus, true);
        }

        protected void LbtnShowEvent_Click(object sender, EventArgs e)
        {
            // Clears the log search box and filter so each newly opened event starts with an
            // unfiltered history. The pager reads HidEvtId for the id.
            SeachCtrlLog.SetSearchAndCloseVisibleStatus(false, false);
            SeachCtrlLog.SearchValue = string.Empty;
            searchEvtLog = null;
            ComPagerLog.DataBind(false);

            ScriptManager.RegisterStartupScript(UpdatePanel2, UpdatePanel2.GetType(),
                 CommonMethods.GetUniqueScriptName(), string.Format("showEventDetail('{0}');", Resources.Messages.DevEvt_trasnLog), true);
        }

        protected void SearchLog_Click(object sender, EventArgs e)
        {
            // searchEvtLog was already rebuilt from SeachCtrlLog in OnLoad for this postback.
            ComPagerLog.DataBind(false);
        }

        protected void BtnRead_Click(object sender, EventArgs e)
        {
            // Marks the checked rows read, clears the selection, then rebinds and shows a notice.
            client.ReadEvent(ComSelDevEvt.GetSelectedIDs());
            ComSelDevEvt.HiddenValue = string.Empty;
            ComSelDevEvt.BindData(true);

            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(),
                CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','notice');", Resources.Messages.MarkSuccess), true);
        }

        //for hyperlink cannot navigate device detail page, due to Gridview Rows Update and Hyperlink Event.
        protected void LbtnBindData_Click(object sender, EventArgs e)
        {
            // Target of the startup postback that OnLoad registers on the first request. It binds
            // with the default sort unless status is "sys", then hides sub-windows on the client.
            CommonMethods.SetGridSortDefaultValue(GridDevEvt, "SensorTime", false);
            if (string.IsNullOrEmpty(Request["status"]) || !Request["status"].Equals("sys"))
            {
                ComSelDevEvt.BindData();
                ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(),
                    CommonMethods.GetUniqueScriptName(), string.Format("subWindowAllHide();"), true);
            }

        }
        #endregion
    }
}
