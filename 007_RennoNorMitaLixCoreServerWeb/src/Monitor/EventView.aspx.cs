/*
 * Shows a paged list of device events or system events, each filtered to unread or read, in two
 * panels that share one set of link buttons. OnLoad hooks the two event controls' pagers to
 * GetDevEvtList and GetSysEvtList, records the buttons' client IDs, and reads the postback target
 * to decide whether a tab switch or a filter-clear should wipe the advanced search and the
 * did/subnet filters. ViewState carries readState, tab, did, sid and isSysEvt between postbacks.
 * The click handlers then swap panels and CSS classes and rebind a pager, which calls back into
 * the retrieve methods to fetch a page from the DeviceManagerClient and, when an export is
 * requested, to write a CSV.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using Resources;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System.Web.Security;
using System.Web.Configuration;
using System.Xml.Serialization;
using CommonTools;

namespace RennoNor.MitaLix.CoreServerWeb.Monitor
{
    public partial class EventView : BasePage
    {
        /// <summary>
        /// Shared device-manager client from DataPool, used by both retrieve methods for every page
        /// fetch.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;

        /// <summary>
        /// Client IDs of the four link buttons, set again on every request in OnLoad. The
        /// event-target comparison in OnLoad and the click handlers both compare against these, and
        /// OnLoad runs before postback event handlers, so they are always filled when the handlers
        /// read them.
        /// </summary>
        private string unreadId;
        private string readId;
        private string devLbtnId;
        private string sysId;

        protected override void OnLoad(EventArgs e)
        {
            string script = string.Empty;

            // The delegates are not persisted, so they are assigned on every load; the pagers call
            // them whenever they bind data.
            DevEventCtrl.DevEvtRetrieve = new CommonPager.RetrieveDelegate(GetDevEvtList);
            SysEvtCtrl.SystemEvtRetrieve = new CommonPager.RetrieveDelegate(GetSysEvtList);

            unreadId = LbtnUnread.ClientID;
            readId = LbtnRead.ClientID;
            devLbtnId = LbtnDevEvt.ClientID;
            sysId = LbtnSysEvt.ClientID;

            // __EVENTTARGET carries the posting control's unique ID with '$' separators; replacing
            // '$' with '_' lets it be compared with the ClientID values captured above.
            string eventTargetClientID = Request.Form[Constant.__EVENTTARGET];
            if (!string.IsNullOrEmpty(eventTargetClientID))                     // Check search buttons clicked and reset value(i.e. simple & default)
            {
                // isSysEvt is cleared on every postback that has an event target; only a click on
                // the system-event button sets it back to true below.
                ViewState["isSysEvt"] = false;
                eventTargetClientID = eventTargetClientID.Replace("$", "_");
                // Each button is turned into a composite "read-state + category" key. Unread or
                // read clicks always pair with the device button, matching TabChange_Click, which
                // always shows the device panel. Category clicks take the read-state half from
                // whether LbtnUnread's CssClass equals Constant.ComSel. For example, clicking
                // LbtnSysEvt while that holds gives unreadId + sysId.
                if (eventTargetClientID.Equals(unreadId))
                {
                    eventTargetClientID = unreadId + devLbtnId;
                }
                else if (eventTargetClientID.Equals(readId))
                {
                    eventTargetClientID = readId + devLbtnId;
                }
                else if (eventTargetClientID.Equals(devLbtnId))
                {
                    eventTargetClientID = (LbtnUnread.CssClass.Equals(Constant.ComSel) ? unreadId : readId) + devLbtnId;
                }
                else if (eventTargetClientID.Equals(sysId))
                {
                    eventTargetClientID = (LbtnUnread.CssClass.Equals(Constant.ComSel) ? unreadId : readId) + sysId;
                    ViewState["isSysEvt"] = true;
                }
                // The four valid composite keys, one per read-state and category combination.
                List<string> tabArr = new List<string>(){
                    unreadId + devLbtnId,
                    unreadId + LbtnSysEvt.ClientID,
                    readId + devLbtnId,
                    readId + LbtnSysEvt.ClientID
                };
                // The search state is reset when the target is one of the four keys and differs
                // from the key stored in ViewState["tab"], or when it is either control's
                // filter-clear button. ViewState["tab"] is set on the first request, so it is
                // present on every postback.
                if ((tabArr.Contains(eventTargetClientID) && !ViewState["tab"].Equals(eventTargetClientID)) ||
                    eventTargetClientID.Equals(DevEventCtrl.FilterMsgBar.FilterClearBtnClientID) || eventTargetClientID.Equals(SysEvtCtrl.FilterMsgBar.FilterClearBtnClientID))
                {
                    DevEventCtrl.ResetAdvanceContent();
                    DevEventCtrl.ClearAdvanceSearch();
                    SysEvtCtrl.ResetAdvanceContent();
                    SysEvtCtrl.ClearAdvanceSearch();
                    // With did and sid cleared, GetDevEventSource drops the device or subnet
                    // filter and calls the unfiltered GetEventDetail.
                    ViewState["did"] = null;
                    ViewState["sid"] = null;
                    // This goes in front of the startup script registered at the end of OnLoad.
                    script = "setSearchDefault();";
                }
            }

            // On the first request the page defaults to unread device events. It copies the did
            // and subnetId query values into ViewState so the filters survive later postbacks.
            if (!IsPostBack)
            {
                Title = Messages.EventView;
                ViewState["readState"] = (int)ReadEventStatusFilter.UnreadOnly;

                if (!string.IsNullOrEmpty(Request["did"]))
                {
                    ViewState["did"] = Request["did"];
                }

                if (!string.IsNullOrEmpty(Request["subnetId"]))
                {
                    ViewState["sid"] = Request["subnetId"];
                }

                ViewState["tab"] = unreadId + devLbtnId;
            }

            // Register startup script
            ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(),
                string.Format("{0};ShowAdvSearch();checkBoxClickAction();", script), true);
        }


        /// <summary>
        /// Returns false on the first load, when the key is null, and true only after a postback
        /// whose target was the system-event button.
        /// </summary>
        public bool IsSysEvtTab
        {
            get { return ViewState["isSysEvt"] != null && (bool)ViewState["isSysEvt"]; }
        }

        /// <summary>
        /// A device filter (did) takes precedence over a subnet filter (sid). With neither,
        /// GetEventDetail is called with FilterKind.None and an empty id. eventType receives the
        /// read-state value from ViewState.
        /// </summary>
        private List<SensorEventView> GetDevEventSource(out int pageCount, int pageIndex, int pageSize, int eventType, SearchHelper eventSearch)
        {
            List<SensorEventView> eventList = new List<SensorEventView>();
            int totalRecord = 0;
            if (ViewState["did"] != null)
            {
                eventList = client.GetEventDetail2(out pageCount, out totalRecord, pageIndex, pageSize, eventType, ViewState["did"] as string, CommonMethods.UserGroupID, eventSearch, Preferences.LoadLanguageFromCookie());
            }
            else
            {
                FilterKind filterKind = FilterKind.None;
                string filterId = string.Empty;
                // A subnet filter is used only when ViewState holds an sid. The id itself is read
                // from the current request's subnetId value.
                if (ViewState["sid"] != null)
                {
                    filterKind = FilterKind.Subnet;
                    filterId = Request["subnetId"];

                }

                eventList = client.GetEventDetail(out pageCount, out totalRecord, pageIndex, pageSize, filterKind, filterId, eventType, CommonMethods.UserGroupID, eventSearch, Preferences.LoadLanguageFromCookie());
            }

            // The filter message with the total record count is shown only when a pie filter or a
            // subnet filter is active.
            if (DevEventCtrl.IsEventPieFilter || ViewState["sid"] != null)
            {
                DevEventCtrl.SetFilterEventMsg(totalRecord);
            }

            return eventList;
        }

        /// <summary>
        /// Retrieve delegate for the device pager. It passes ViewState["readState"] as the event
        /// type, and pageCount comes back from the client call through GetDevEventSource.
        /// </summary>
        private object GetDevEvtList(int pageSize, int pageIndex, out int pageCount)
        {
            List<SensorEventView> srcList = GetDevEventSource(out pageCount, pageIndex, pageSize, (int)ViewState["readState"], DevEventCtrl.DevEvtSearch);

            // The CSV export runs only while the device panel is visible. The dictionary maps
            // SensorEventView property names to localized column headers.
            if (PDevEvt.Visible)
            {
                CommonMethods.ExportToCsvFile(this, Messages.Global_Export_DeviceEvent,
                    CommonMethods.GetCSVString(srcList,
                    new Dictionary<string, string>
                    {
                        {"EventLevel",Messages.DevEvt_EventType},
                        {"SensorTime",Messages.SystemLogs_Search_Time},
                        {"SensorType",Messages.SensorSettings_sensorType},
                        {"DeviceName",Messages.SystemEvt_source},
                        {"Groups",Messages.Global_DHeader_Labels},
                        {"DetailInfo",Messages.SystemEvt_alertMsg},
                        {"Transfer",Messages.DevEvt_trasnLog}
                    }),
                    DevEventCtrl.DevEvtExport);
            }

            return CommonMethods.GetDataSource(srcList, Constant.Twenty);
        }

        /// <summary>
        /// Retrieve delegate for the system pager. The probe serial from pbsn is used only when the
        /// probe filter is active. The boolean argument is true for any read state other than
        /// UnreadOnly, so ReadedOnly gives true.
        /// </summary>
        private object GetSysEvtList(int pageSize, int pageIndex, out int pageCount)
        {
            int totalRecord = 0;
            string filterProbeSN = SysEvtCtrl.IsProbeEvtFilter ? Request["pbsn"] : string.Empty;
            List<DeviceEventView> sourceList = client.GetDeviceEventViewDetail(out pageCount, out totalRecord, pageIndex, pageSize, filterProbeSN, (int)ViewState["readState"] != (int)ReadEventStatusFilter.UnreadOnly, CommonMethods.UserGroupID, SysEvtCtrl.SystemEvtSearch);

            // Both the filter message and the CSV export happen only while the system panel is
            // visible.
            if (PSysEvt.Visible)
            {
                if (SysEvtCtrl.IsProbeEvtFilter || SysEvtCtrl.IsSysEvtFilter)
                {
                    SysEvtCtrl.SetFilterMsg(totalRecord);
                }

                CommonMethods.ExportToCsvFile(this, Messages.Global_Export_SystemEvent, CommonMethods.GetCSVString(sourceList, new Dictionary<string, string>
                {
                    {"ExecTime",Messages.SystemLogs_Search_Time},
                    {"Source",Messages.SystemEvt_source},
                    {"Action",Messages.SystemLogs_Search_Action},
                    {"Target",Messages.SystemLogs_Search_Target},
                    {"Message",Messages.SystemEvt_alertMsg}
                }), SysEvtCtrl.SysEvtExport);
            }

            return CommonMethods.GetDataSource(sourceList, Constant.Twenty);
        }

        /// <summary>
        /// Shows one panel and hides the other, then resets the shown control's search text, search
        /// helper, sort and search/close buttons before rebinding its pager. Rebinding calls the
        /// matching retrieve method. IsUnread is copied from whether LbtnUnread carries ComSel1,
        /// the class TabChange_Click assigns. The hidden control's selection or hidden value is
        /// cleared.
        /// </summary>
        public void EventChange(bool isDevEvt)
        {
            PDevEvt.Visible = isDevEvt;
            PSysEvt.Visible = !isDevEvt;
            LbtnDevEvt.CssClass = isDevEvt ? Constant.SelectCss : Constant.UnselectCss;
            LbtnSysEvt.CssClass = !isDevEvt ? Constant.SelectCss : Constant.UnselectCss;

            if (isDevEvt)
            {
                SysEvtCtrl.SelectedIDs = null;
                DevEventCtrl.SearchCtrlDevEvt.SearchValue = string.Empty;
                DevEventCtrl.DevEvtSearch = null;
                DevEventCtrl.IsUnread = LbtnUnread.CssClass.Equals(Constant.ComSel1);
                DevEventCtrl.ClearGridSortInfo();
                DevEventCtrl.SearchCtrlDevEvt.SetSearchAndCloseVisibleStatus(false, false);
                DevEventCtrl.DevEvtPager.DataBind(false);
            }
            else
            {
                DevEventCtrl.DevComSel.HiddenValue = string.Empty;
                SysEvtCtrl.SearchCtrlSystemEvt.SearchValue = string.Empty;
                SysEvtCtrl.SystemEvtSearch = null;
                SysEvtCtrl.IsUnread = LbtnUnread.CssClass.Equals(Constant.ComSel1);
                SysEvtCtrl.ClearGridSortInfo();
                SysEvtCtrl.SearchCtrlSystemEvt.SetSearchAndCloseVisibleStatus(false, false);
                SysEvtCtrl.SystemEvtPager.DataBind(false);
            }

            ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.UserGroupID, "resetSearchFieldsValue();", true);
        }


        /// <summary>
        /// Handler for the unread/read buttons. It always returns to the device panel and updates
        /// both controls' IsUnread. It stores the new read state in ViewState, where both retrieve
        /// methods read it, and then rebinds the device pager.
        /// </summary>
        protected void TabChange_Click(object sender, EventArgs e)
        {
            string id = (sender as LinkButton).ClientID;
            bool isUnread = id.Equals(unreadId);

            PDevEvt.Visible = true;
            PSysEvt.Visible = false;
            LbtnRead.CssClass = isUnread ? Constant.ComUnsel1 : Constant.ComSel1;
            LbtnUnread.CssClass = isUnread ? Constant.ComSel1 : Constant.ComUnsel1;
            LbtnDevEvt.CssClass = Constant.SelectCss;
            LbtnSysEvt.CssClass = Constant.UnselectCss;

            DevEventCtrl.IsUnread = isUnread;
            SysEvtCtrl.IsUnread = isUnread;
            ViewState["readState"] = (int)(isUnread ? ReadEventStatusFilter.UnreadOnly : ReadEventStatusFilter.ReadedOnly);
            DevEventCtrl.DevEvtSearch = null;
            DevEventCtrl.ClearGridSortInfo();
            DevEventCtrl.SearchCtrlDevEvt.SetSearchAndCloseVisibleStatus(false, false);
            DevEventCtrl.DevEvtPager.DataBind(false);
        }

        /// <summary>
        /// Handler for the device/system buttons. Any sender other than the device button selects
        /// the system panel.
        /// </summary>
        protected void LbtnEvtChange_Click(object sender, EventArgs e)
        {
            string id = (sender as LinkButton).ClientID;
            bool isDevEvt = id.Equals(devLbtnId);
            EventChange(isDevEvt);
        }
    }

}
