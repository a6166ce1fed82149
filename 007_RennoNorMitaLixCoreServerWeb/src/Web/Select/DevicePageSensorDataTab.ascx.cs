/*
 * Shows a device's sensor history inside its detail page: a list of sensor types for the device, a
 * tree of the device's HTTP and SNMP profiles, and a panel that switches between a chart with data
 * grid, a trap log, a syslog, or a paged grid of string values. The chosen sensor type and profile
 * live in ViewState, so a postback can rebuild the same view. InitGridList runs on every load to
 * attach the pager callbacks and find the DeviceDetail parent before any handler or InitView uses
 * them. Choosing a type or profile checks that records exist, then switches panels by CSS display.
 * Numeric data goes to the chart as JSON, and that JSON is parsed back into a table for the grid.
 * One time window from the two text boxes filters both the chart and the paged lists.
 */
#region Using Directives

using RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Monitor;
using RennoNor.MitaLix.Common.Tools;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using YYControls;

#endregion

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    /// <summary>
    /// DevicePageSensorDataTab
    /// </summary>
    public partial class DevicePageSensorDataTab : System.Web.UI.UserControl
    {
        /// <summary>
        /// Read from DataPool once, when the control is created. Almost every server query in this
        /// control goes through it.
        /// </summary>
        private DeviceManagerClient client
           = Common.DataPool.DevClient;

        /// <summary>
        /// Holds the sensor type now shown, kept in ViewState across postbacks. It is read back
        /// through ToString and Enum.Parse, so it is rebuilt from the enum name. A missing entry
        /// gives SensorType.Null, which InitSensorViewBySensorType treats as "nothing chosen yet"
        /// and replaces with the first listed type.
        /// </summary>
        private DeviceManager.SensorType sensorBaseInfo
        {
            get
            {
                if (ViewState["sensorBaseInfo"] == null)
                    return DeviceManager.SensorType.Null;
                return (DeviceManager.SensorType)Enum.Parse(typeof(DeviceManager.SensorType), ViewState["sensorBaseInfo"].ToString());
            }
            set
            {
                ViewState["sensorBaseInfo"] = value;
            }
        }

        /// <summary>
        /// Keeps the same ordered list that InitSensorList binds to dlSensorType, so an item's
        /// position in the DataList is its index here. lbtnSensorHisData_Click depends on that. It
        /// is null until InitSensorList has run.
        /// </summary>
        private List<DeviceManager.SensorType> SensorBaseInfoList
        {
            get { return ViewState["SensorBaseInfoList"] as List<DeviceManager.SensorType>; }
            set { ViewState["SensorBaseInfoList"] = value; }
        }

        /// <summary>
        /// Not kept in ViewState; InitGridList sets it again on every load. Its Device supplies the
        /// _id, OID, Identified, Dependency and DevL1Class values used by every query here.
        /// </summary>
        private DeviceDetail parentPage { get; set; }

        /// <summary>
        /// The profile of the selected HTTP or SNMP tree node. ShowSensorTabBySensorType sets it to
        /// null, so the chart then uses the sensor type's default unit and no sensor field.
        /// </summary>
        private DeviceManager.EventProfileInfo profileInfo
        {
            get { return ViewState["profileInfo"] as DeviceManager.EventProfileInfo; }
            set { ViewState["profileInfo"] = value; }
        }

        /// <summary>
        /// Sort and filter state for the string-value grid gvString. InitGridList passes it by ref
        /// on each load, and the sorting handler and GetCustomInfosOfDevice read and change it.
        /// </summary>
        private DeviceManager.SearchHelper search;

        /// <summary>
        /// Load comes before postback events in the page lifecycle. Setting up the grid here means
        /// the pager delegates and parentPage are ready when a click handler runs. Before any
        /// selection, the sensor type passed to SetSensorType is the name "Null".
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            InitGridList();
            // Registered on every load, including partial postbacks, so the left bar, the
            // time-window picker and the fixed grid header are wired up again after each
            // UpdatePanel refresh; the profile dialog's name check knows its sensor type (SetSensorType, as
            // on Sensor settings).
            string script = string.Format("leftBarControl('sensorLeft','sensorRight',$('#leftBarConBtn a')[0],'1');" +
                "controlTimeByTimeWindow('{0}', '{1}', '{2}');" +
                "fixGridHeader('{3}');SetSensorType('{4}');", ddlTimeRange.ClientID, txtStartDate.ClientID, txtEndDate.ClientID, divSensorData.ClientID,
                sensorBaseInfo);
            // A unique key each time, so this registration is never merged with an earlier one
            // under the same type and key.
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), CommonMethods.GetUniqueScriptName(), script, true);
        }

        /// <summary>
        /// InitView
        /// </summary>
        public void InitView(Boolean bIsInit)
        {
            // Called by the host page. bIsInit true resets the time window, interval and port
            // list. The reload button passes false, which keeps what the user chose. Nothing is
            // drawn if the sensor list could not be built.
            if (!InitSensorList())
                return;
            // Redraws the view for the remembered type or profile, or for the first type when none
            // is stored.
            InitSensorViewBySensorType(bIsInit);
            ScriptManager.RegisterClientScriptInclude(Page, Page.GetType(), "SensorSetting", "../../Scripts/WebPage/sensorSetting.js");
            ScriptManager.RegisterClientScriptInclude(Page, Page.GetType(), "SensorSettingEdit", "../../Scripts/WebPage/sensorSettingEdit.js");
            // Runs after the dialog scripts included above. cusSensorChg is called with no
            // argument here, while a profile selection passes the profile id.
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), CommonMethods.GetUniqueScriptName(), "cusSensorChg();", true);
        }
        protected void lbtnSensorHisData_Click(object sender, EventArgs e)
        {
            // The client posts the clicked item's position through __EVENTARGUMENT. For example,
            // "2" picks the third entry of SensorBaseInfoList, which matches the third DataList
            // item.
            int index = CommonUtils.ObjectToInt32(Request.Form[Constant.__EVENTARGUMENT]);
            sensorBaseInfo = SensorBaseInfoList[index];
            // true resets the time window and port list for the new type, and it clears any
            // profile.
            ShowSensorTabBySensorType(sensorBaseInfo, true);
            // Marks the clicked type as the selected item among the lbtnSensorType links.
            CommonMethods.SelectState(dlSensorType, sensorBaseInfo.ToString(), "lbtnSensorType");

        }
        protected void lbtnGotoSensorSetting_Click(object sender, EventArgs e)
        {
            // endResponse is false, so the current request finishes instead of being aborted. With
            // no type chosen yet, the settings page opens on Sensor_Ping.
            Response.Redirect(string.Format("../Systems/SensorSettings.aspx?SensorType={0}",
                sensorBaseInfo == DeviceManager.SensorType.Null ? DeviceManager.SensorType.Sensor_Ping.ToString() : sensorBaseInfo.ToString()), false);
        }

        protected void btnShow_Click(object sender, EventArgs e)
        {
            // Redraws with the current time window, interval and port, without resetting them.
            DrawChart();
        }

        protected void lbtnProfile_Click(object sender, EventArgs e)
        {
            // The profile id comes from the clicked link's CommandArgument; see ViewSensorProfile.
            ViewSensorProfile(sender);
        }

        protected void lbtnView_Click(object sender, EventArgs e)
        {
            // lbtnView's CommandArgument holds the id that ShowSensorTabBySensorProfile stored.
            ViewSensorProfile(sender);
        }

        protected void lbtnReloadRes_Click(object sender, EventArgs e)
        {
            // false keeps the current time window and port while the lists and tree are reloaded.
            InitView(false);
        }

        private void ViewSensorProfile(object sender)
        {
            // The type is set before the profile and before InitView, so the edit control opens in
            // View mode with both values in place.
            SensorSettingEdit1.SensorType = sensorBaseInfo;
            // The sender must be a LinkButton whose CommandArgument is a profile _id.
            string profileId = (sender as LinkButton).CommandArgument;
            SensorSettingEdit1.SensorProfileInfo = client.GetEventProfileInfoById(profileId);
            SensorSettingEdit1.InitView(ModeType.View);
            // stopTimer and startTimer are passed to the dialog so the page's refresh timer pauses
            // while the profile is open. A startup script: every postback draws the whole page, and a
            // script block would run before the dialog's markup.
            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), Resources.Messages.InventoryList_Apply, "<script>subWindowShow('divSensorSettingEdit','" + client.GetSensorTypeName(sensorBaseInfo, Preferences.LoadLanguageFromCookie()) + " " + Resources.Messages.DevicePageManagedAPTab_Profile + "',stopTimer, startTimer);</script>", false);
        }
        protected void SearchSensorProfile_Search(object sender, EventArgs e)
        {
            // An empty search value rebuilds the whole tree from the server, which undoes earlier
            // filtering.
            string strName = SearchSensorProfile.CurrSearchValue;
            if (string.IsNullOrEmpty(strName))
            {
                InitCustSensorTree();
                return;
            }
            else 
            {
                // Filters the tree as it stands, so a second search narrows what the first one
                // left. Only the profile children are filtered; the two roots always stay.
                foreach (TreeNode parentNode in tvSensorType.Nodes)
	            {
                    int count = parentNode.ChildNodes.Count;
                    // Walks backward so that removing a child does not move the children not yet
                    // visited.
                    for (int i = count - 1; i >= 0; i--) 
                    {
                        var node = parentNode.ChildNodes[i];
                        // string.Contains is ordinal and case-sensitive: searching "cpu" removes a
                        // profile named "CPU Load".
                        if (!node.Text.Contains(strName))
                        {
                            parentNode.ChildNodes.Remove(node);    
                        }
                    }
	            }
            }
        }

        protected void dlSensorType_ItemDataBound(Object sender, DataListItemEventArgs e)
        {
            // Each item is bound to a SensorType, and its link text arrives as the enum name.
            LinkButton lbtnSensorType = e.Item.FindControl("lbtnSensorType") as LinkButton;
            // Keeps the enum name in CommandArgument before the text is replaced by the localized
            // name for the language in the cookie.
            lbtnSensorType.CommandArgument = lbtnSensorType.Text;
            lbtnSensorType.Text = client.GetSensorTypeName((DeviceManager.SensorType)Enum.Parse(typeof(DeviceManager.SensorType),
                lbtnSensorType.Text), Common.Preferences.LoadLanguageFromCookie());
        }

        protected void gvSensorData_PreRender(object sender, EventArgs e)
        {
            if (gvSensorData.HeaderRow != null)
            {
                // Makes the header row render inside a thead element instead of as an ordinary
                // table row.
                gvSensorData.HeaderRow.TableSection = TableRowSection.TableHeader;
            }
        }
        protected void gvString_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Header, footer and pager rows are left unchanged.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                var _value = e.Row.Cells[1].Text;
                // The second cell holds the value. Longer text keeps its first 1024 characters
                // plus "...": a 1500-character value shows as 1027 characters.
                if (_value.Length > 1024)
                {
                    e.Row.Cells[1].Text = _value.Substring(0, 1024) + "...";
                }
            }
        }
        protected void gvString_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Updates the sort in the shared search object, then rebinds through the pager, which
            // calls GetCustomInfosOfDevice again.
            CommonMethods.SetGridSortingValue(gvString, ref search, e);
            CommonPagerString.DataBind(true);
        }
        protected void tvSensorType_SelectedNodeChanged(object sender, EventArgs e)
        {
            // Unselecting the node below raises this event again (Mono), with no node selected.
            if (tvSensorType.SelectedNode == null)
            {
                return;
            }
            // Profile nodes have a root whose Value is the enum name Sensor_HTTP or Sensor_SNMP,
            // set in InitCustSensorTree. For a node with no parent, the stored type stays.
            sensorBaseInfo = tvSensorType.SelectedNode.Parent == null ? sensorBaseInfo : (DeviceManager.SensorType)Enum.Parse(typeof(DeviceManager.SensorType), tvSensorType.SelectedNode.Parent.Value);

            // InitSensorViewBySensorType calls this method with a null sender, so a replayed
            // selection does not reset the time window. A real click does reset it.
            ShowSensorTabBySensorProfile(sensorBaseInfo, tvSensorType.SelectedNode.Value, sender != null);
            // Tells the client-side script which profile is now in view.
            ScriptManager.RegisterStartupScript(tvSensorType, tvSensorType.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("cusSensorChg('{0}');", tvSensorType.SelectedNode.Value), true);
            // Keeps the profile id after the selection is cleared below. ShowSensorData,
            // ShowSensorHistoricalData and GetCustomInfosOfDevice fall back to this hidden field
            // when no node is selected.
            hfSelectNodeValue.Value = tvSensorType.SelectedNode.Value;
            // Clearing the selection lets a later click on the same node raise this event again.
            tvSensorType.SelectedNode.Selected = false;

            // Removes the highlight from every sensor type link, since a profile and not a type is
            // now in view.
            foreach (DataListItem item in dlSensorType.Items)
            {
                LinkButton lbtnSensorType = item.FindControl("lbtnSensorType") as LinkButton;
                lbtnSensorType.Attributes.Remove("class");
            }
            
        }

        #region private
        /// <summary>
        /// Runs on every load because the pager delegates and parentPage are not kept between
        /// requests.
        /// </summary>
        private void InitGridList()
        {
            // Only ExecTime and Message are used as search fields for the string grid.
            CommonMethods.SetNoExactSearchAndClearConditional(ref search, null, gvString, new List<string>() { "ExecTime", "Message" });
            TrapLogListControl1.TrapLogRetrieve = GetTrapInfosOfDevice;
            SysLogListControl1.SyslogRetrieve = GetSyslogInfosOfDevice;
            CommonPagerString.Retrieve = GetCustomInfosOfDevice;
            CommonPagerString.Target = gvString;
            // Expects the hosting page to be a DeviceDetail; every later parentPage.Device access
            // depends on this.
            parentPage = Parent.Page as DeviceDetail;
        }

        private void ShowSensorHistoricalData()
        {
            // Reads the time window from the text boxes and the merge type from the interval list.
            // The merge type is the enum name stored as the list value.
            TimeSpan intervalTime;
            string timeIntervalUnit = string.Empty;
            int timeIntervalForValue = 0;
            string timeformat = string.Empty;
            DateTime startTime = CommonUtils.ObjectToDateTime(string.Format("{0}", txtStartDate.Text.Trim()));
            DateTime endTime = CommonUtils.ObjectToDateTime(string.Format("{0}", txtEndDate.Text.Trim()));
            MergeType mergType = (MergeType)Enum.Parse(typeof(MergeType), ddlTimeInterval.SelectedValue);
            Dictionary<string, int> portDictionary = new Dictionary<string, int>();
            // With a port chosen, the dictionary maps its ifName to its ifIndex. Otherwise it
            // stays empty.
            if (ddlPort.SelectedItem != null)
                portDictionary.Add(ddlPort.SelectedItem.Text, Convert.ToInt32(ddlPort.SelectedItem.Value));
            List<DeviceManager.Sensor> list = null;
            if (sensorBaseInfo == DeviceManager.SensorType.Sensor_ErrorPackets || sensorBaseInfo == DeviceManager.SensorType.Sensor_PortTraffic)
            {
                // Traffic and error packets are queried per port using the selected ifIndex. All
                // other types are queried per profile.
                list = client.SearchMergeDataByPort(sensorBaseInfo, parentPage.Device._id, portDictionary.Values.ToList(), mergType, CommonUtils.ObjectToDateTime(startTime), CommonUtils.ObjectToDateTime(endTime), CommonMethods.UserGroupID);
            }
            else
            {
                // Uses the selected tree node if one is selected, otherwise the profile id
                // remembered in the hidden field.
                string profileId = tvSensorType.SelectedNode == null ? hfSelectNodeValue.Value : tvSensorType.SelectedNode.Value;

                list = DataPool.DevClient.SearchMergeData(sensorBaseInfo, parentPage.Device._id, mergType, CommonUtils.ObjectToDateTime(startTime), CommonUtils.ObjectToDateTime(endTime), CommonMethods.UserGroupID, profileId);
            }
            // A null or empty result hides the chart and the grid and shows the no-data label
            // instead.
            BaseChartControl1.Visible = list != null && list.Count != 0;
            divSensorData.Visible = BaseChartControl1.Visible;
            lblNoData.Visible = !BaseChartControl1.Visible;
            // Cleared first. With no data, ShowSensorHistoricalDataList receives an empty string
            // and binds an empty two-column table.
            BaseChartControl1.DataSource = string.Empty;
            if (BaseChartControl1.Visible)
            {
                intervalTime = endTime - startTime;
                // The length of the window, together with the merge type, decides the unit, step
                // and format of the x-axis labels.
                CommonMethods.SetChartXaxisTimeInDevicePage(intervalTime, mergType, out timeIntervalUnit, out timeIntervalForValue, out timeformat);

                // These four traffic-style types use the TrafficLine chart; every other type uses
                // a plain line.
                if (sensorBaseInfo == DeviceManager.SensorType.Sensor_PortTraffic
                    || sensorBaseInfo == DeviceManager.SensorType.Sensor_WLANUtilizationBytes
                    || sensorBaseInfo == DeviceManager.SensorType.Sensor_WLANUtilizationPackets
                    || sensorBaseInfo == DeviceManager.SensorType.Sensor_ErrorPackets)
                {
                    BaseChartControl1.ChartOptions.ChartType = ChartType.TrafficLine.ToString();
                }
                else
                {
                    BaseChartControl1.ChartOptions.ChartType = ChartType.Line.ToString();
                }

                BaseChartControl1.ChartOptions.TimeIntervalUnit = timeIntervalUnit;
                BaseChartControl1.ChartOptions.TimeIntervalValue = timeIntervalForValue;
                BaseChartControl1.ChartOptions.Timeformat = timeformat;
                // The axis bounds are milliseconds since 1970-01-01, taken from the text as
                // written, with no time-zone change. For example, "1970-01-02 00:00" becomes
                // 86,400,000.
                BaseChartControl1.ChartOptions.XaxisMin = (Convert.ToDateTime(string.Format("{0}", txtStartDate.Text.Trim())) - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds;
                BaseChartControl1.ChartOptions.XaxisMax = (Convert.ToDateTime(string.Format("{0}", txtEndDate.Text.Trim())) - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds;
                DataTable dt = CommonUtils.DataTableToList<DeviceManager.Sensor>(list);
                //Unit
                string unit = profileInfo == null ? string.Empty : (profileInfo.Unit == "-" ? string.Empty : profileInfo.Unit);
                // The sensor field comes from the profile's first event setting. unit is passed by
                // ref, so the chart builder may replace it.
                BaseChartControl1.DataSource = ChartDataSourceManager.GetBaseChartData(sensorBaseInfo, ChartControlType.HistoricalDataControl, dt, mergType, portDictionary, ref unit, profileInfo == null ? null : (profileInfo.EventSettingInfo[0] as DeviceManager.EventSetting).SensorField);
                // Falls back to the sensor type's own unit when neither the profile nor the chart
                // builder gave one.
                BaseChartControl1.ChartOptions.Unit = string.IsNullOrEmpty(unit) ? client.GetSensorTypeUnit(sensorBaseInfo) : unit;
                if (profileInfo != null && !string.IsNullOrEmpty(profileInfo.Para))
                {
                    // SNMP profiles show Para unchanged as the OID. Other profiles show it as a
                    // URL with every "ω" character removed.
                    string para = profileInfo.Para.Replace("ω", "");
                    BaseChartControl1.ChartOptions.LegendToolTip = sensorBaseInfo == DeviceManager.SensorType.Sensor_SNMP ? string.Format("{0} {1}", Resources.Messages.Global_OID, profileInfo.Para) : string.Format("{0} :{1}", Resources.Messages.UserProfile_Tbl_URL, para);
                }
                BaseChartControl1.InitView();
            }

            // Always called, even with no data. The grid is built from the chart JSON, and the CSV
            // from the raw list.
            ShowSensorHistoricalDataList(list, BaseChartControl1.DataSource);
        }

        private void InitSensorViewBySensorType(bool bIsInit)
        {
            // With nothing chosen yet, the first listed type is used, provided the DataList has
            // items.
            if (sensorBaseInfo == DeviceManager.SensorType.Null && dlSensorType.Items.Count > 0)
            {
                sensorBaseInfo = SensorBaseInfoList[0];
            }
            switch (sensorBaseInfo)
            {
                case DeviceManager.SensorType.Sensor_HTTP:
                case DeviceManager.SensorType.Sensor_SNMP:
                    // For a profile type, the node whose Value matches the remembered profile id
                    // is selected again, and the selection handler is run again. break only leaves
                    // the inner loop; the other root is still scanned. If no node matches, nothing
                    // is drawn.
                    foreach (TreeNode parentNode in tvSensorType.Nodes)
                    {
                        foreach (TreeNode childNode in parentNode.ChildNodes.Cast<TreeNode>())
                        {
                            childNode.Selected = childNode.Value == hfSelectNodeValue.Value;
                            if (childNode.Selected)
                            {
                                tvSensorType_SelectedNodeChanged(null, null);
                                break;
                            }
                        }
                    }
                    break;
                default:
                    // Every other type shows its applied profiles and its data, and its link is
                    // highlighted.
                    ShowSensorTabBySensorType(sensorBaseInfo, bIsInit);
                    CommonMethods.SelectState(dlSensorType, sensorBaseInfo.ToString(), "lbtnSensorType");
                    break;
            }

        }

        private void ShowSensorTabBySensorType(DeviceManager.SensorType sensor, bool bIsInit)
        {
            // Showing a type rather than one profile clears the profile, which changes the chart's
            // unit and field lookup.
            profileInfo = null;
            List<DeviceManager.EventProfileInfo> list = client.GetEventProfileInfo(parentPage.Device._id,
                sensor, CommonMethods.UserGroupID);
            // Shows the "applied sensor" caption and hides the view link used for a single
            // profile.
            Label4.Text = Resources.Messages.DevicePageSensorDataTab_AppliedSensor;
            Label4.CssClass = "senInfoLbl";
            lbtnView.Visible = false;
            dlProfile.Visible = true;
            HandleSensorName(list);

            // A sensor type without a profile is always treated as numeric, so it goes to the
            // chart unless it is Trap or Syslog.
            ShowSensorData(sensor, bIsInit, DeviceManager.EventValueType.Number, null);
        }

        private void ShowSensorTabBySensorProfile(DeviceManager.SensorType sensor, string strProfileId, bool bIsInit)
        { 
            // Returns without changing the view if the profile is missing or has no event
            // settings.
            profileInfo = client.GetEventProfileInfoById(strProfileId);
            //If we don't have profileInfo, exit method.
            if (profileInfo == null || profileInfo.EventSettingInfo == null || profileInfo.EventSettingInfo.Any() == false)
                return;

            // The heading shows the profile name, and the view link carries its id for
            // lbtnView_Click.
            Label4.Text = profileInfo.Name;
            Label4.CssClass = "senInfoLbl1";
            lbtnView.Visible = true;
            lbtnView.CommandArgument = profileInfo._id;
            dlProfile.Visible = false;
            lblProfile.Visible = false;
            imgHelp.Visible = false;
            dlProfile.Visible = false;
            // The first event setting's value type decides between the chart and the string grid.
            ShowSensorData(sensor, bIsInit, profileInfo.EventSettingInfo[0].ValueType, profileInfo);
        }

        private void ShowSensorData(DeviceManager.SensorType sensor, bool bIsInit, DeviceManager.EventValueType type, DeviceManager.EventProfileInfo info)
        {
            bool bHasRecords = true;
            // The profile id is only used in the history check for types other than Trap and
            // Syslog.
            string profileId = tvSensorType.SelectedNode == null ? hfSelectNodeValue.Value : tvSensorType.SelectedNode.Value;
            if (sensor != DeviceManager.SensorType.Sensor_Trap && sensor != DeviceManager.SensorType.Sensor_Syslog)
                bHasRecords = client.HasHistoryRecordsOfSensor(sensor, parentPage.Device._id, CommonMethods.UserGroupID, profileId);
            else if (sensor == DeviceManager.SensorType.Sensor_Trap)
                bHasRecords = client.HasHistoryRecordsOfTrap(parentPage.Device._id, CommonMethods.UserGroupID);
            else if (sensor == DeviceManager.SensorType.Sensor_Syslog)
                bHasRecords = client.HasHistoryRecordsOfSyslog(parentPage.Device._id, CommonMethods.UserGroupID);
            // Without history, only the no-data panel is shown and no view is drawn.
            if (bHasRecords)
            {
                pnlNoHisData.Visible = false;
                pnlHisData.Visible = true;
                // On first show: the window is reset to the last day, the first interval is
                // selected, and the port list is shown and filled only for port traffic or error
                // packets.
                if (bIsInit)
                {
                    InitTimerControl();
                    ddlTimeInterval.SelectedIndex = 0;
                    // The check uses the stored sensorBaseInfo, not the sensor parameter.
                    bool flag = sensorBaseInfo == DeviceManager.SensorType.Sensor_PortTraffic
                        || sensorBaseInfo == DeviceManager.SensorType.Sensor_ErrorPackets;
                    pnlPortList.Visible = flag;
                    if (flag)
                        InitPortList();
                }
                // Panels are switched by CSS display and not by Visible, so all of them stay
                // rendered. The paging callbacks read this display value back to decide which CSV
                // to prepare.
                switch (sensor)
                {
                    case DeviceManager.SensorType.Sensor_Trap:
                        // Starts newest first by ExcTime. ExportToCsv2 serves the paged lists, and
                        // ExportToCsv1 serves the chart data.
                        TrapLogListControl1.ClearGridSortInfo();
                        if (TrapLogListControl1.TrapLogSearch == null)
                            TrapLogListControl1.TrapLogSearch = new SearchHelper();
                        TrapLogListControl1.TrapLogSearch.Ascending = false;
                        TrapLogListControl1.TrapLogSearch.SortFiled = "ExcTime";
                        pnlTimeInterval.Visible = false;
                        pnlChartView.Attributes.CssStyle.Add("display", "none");
                        pnlTrapLog.Attributes.CssStyle.Add("display", "block");
                        pnlSysLog.Attributes.CssStyle.Add("display", "none");
                        pnlString.Attributes.CssStyle.Add("display", "none");
                        divSensorData.Attributes.CssStyle.Add("display", "none");
                        ExportToCsv1.Visible = false;
                        ExportToCsv2.Visible = true;
                        // Rebinding the pager calls GetTrapInfosOfDevice, which loads the page and
                        // builds the CSV.
                        TrapLogListControl1.TrapPager.DataBind(false);
                        break;
                    case DeviceManager.SensorType.Sensor_Syslog:
                        SysLogListControl1.ClearGridSortInfo();
                        if (SysLogListControl1.SyslogSearch == null)
                            SysLogListControl1.SyslogSearch = new SearchHelper();
                        SysLogListControl1.SyslogSearch.Ascending = false;
                        SysLogListControl1.SyslogSearch.SortFiled = "ExcTime";
                        pnlTimeInterval.Visible = false;
                        pnlChartView.Attributes.CssStyle.Add("display", "none");
                        pnlSysLog.Attributes.CssStyle.Add("display", "block");
                        pnlTrapLog.Attributes.CssStyle.Add("display", "none");
                        pnlString.Attributes.CssStyle.Add("display", "none");
                        divSensorData.Attributes.CssStyle.Add("display", "none");
                        ExportToCsv1.Visible = false;
                        ExportToCsv2.Visible = true;

                        // Calls GetSyslogInfosOfDevice through the pager.
                        SysLogListControl1.SyslogPager.DataBind(false);
                        break;
                    case DeviceManager.SensorType.Sensor_HTTP:
                    case DeviceManager.SensorType.Sensor_SNMP:
                        // Numeric profiles are charted like built-in types. Any other value type
                        // is listed as text in the paged string grid, newest first.
                        if (type == DeviceManager.EventValueType.Number)
                        {
                            pnlTimeInterval.Visible = true;
                            pnlChartView.Attributes.CssStyle.Add("display", "block");
                            pnlTrapLog.Attributes.CssStyle.Add("display", "none");
                            pnlSysLog.Attributes.CssStyle.Add("display", "none");
                            pnlString.Attributes.CssStyle.Add("display", "none");
                            divSensorData.Attributes.CssStyle.Add("display", "block");
                            ExportToCsv1.Visible = true;
                            ExportToCsv2.Visible = false;
                            ShowSensorHistoricalData();
                        }
                        else
                        {
                            CommonMethods.SetGridSortDefaultValue(gvString, "ExcTime", false);
                            if (search == null)
                                search = new SearchHelper();
                            search.Ascending = false;
                            search.SortFiled = "ExcTime";
                            pnlTimeInterval.Visible = false;
                            pnlChartView.Attributes.CssStyle.Add("display", "none");
                            pnlString.Attributes.CssStyle.Add("display", "block");
                            pnlTrapLog.Attributes.CssStyle.Add("display", "none");
                            pnlSysLog.Attributes.CssStyle.Add("display", "none");
                            divSensorData.Attributes.CssStyle.Add("display", "none");
                            ExportToCsv1.Visible = false;
                            ExportToCsv2.Visible = true;
                            // Calls GetCustomInfosOfDevice through the pager.
                            CommonPagerString.DataBind(false);
                        }
                        break;
                    default:
                        pnlTimeInterval.Visible = true;
                        pnlChartView.Attributes.CssStyle.Add("display", "block");
                        pnlTrapLog.Attributes.CssStyle.Add("display", "none");
                        pnlSysLog.Attributes.CssStyle.Add("display", "none");
                        pnlString.Attributes.CssStyle.Add("display", "none");
                        divSensorData.Attributes.CssStyle.Add("display", "block");
                        ExportToCsv1.Visible = true;
                        ExportToCsv2.Visible = false;
                        ShowSensorHistoricalData();
                        break;
                }
            }
            else
            {
                pnlNoHisData.Visible = true;
                pnlHisData.Visible = false;
            }
        }

        /// <summary>
        /// Paging callback for the trap list. The time conditions are rebuilt on each call, so a
        /// changed window is used on the next page request. A null result from the server becomes
        /// an empty list.
        /// </summary>
        private object GetTrapInfosOfDevice(int pagesize, int pageIndex, out int pageCount)
        {
            TrapLogListControl1.TrapLogSearch.ExactSearch = new List<SearchCondition>();
            // Both bounds are inclusive: ExecTime at least the start and at most the end.
            TrapLogListControl1.TrapLogSearch.ExactSearch.Add(GetMinConditionTime());
            TrapLogListControl1.TrapLogSearch.ExactSearch.Add(GetMaxConditionTime());
            List<DeviceManager.TrapLog> logs = client.GetTrapSensorsOfDevice(out pageCount, pageIndex, pagesize, parentPage.Device._id, CommonMethods.UserGroupID,
                TrapLogListControl1.TrapLogSearch) ?? new List<DeviceManager.TrapLog>();
            // The CSV is prepared only while the trap panel is displayed, so a hidden list does
            // not replace the export.
            if (pnlTrapLog.Style["display"] == "block")
            {
                CommonMethods.ExportToCsvFile(UpdatePanel4, Resources.Messages.Global_Export_TrapLog, CommonMethods.GetCSVString<DeviceManager.TrapLog>(logs,
                    new Dictionary<string, string>(){
                            {"ExcTime", Resources.Messages.SystemLogs_Search_Time},
                            {"Version",Resources.Messages.TrapLog_Search_SNMPVer},
                            {"GenericType",Resources.Messages.TrapLog_Header_TrapTyp},
                            {"Message",Resources.Messages.TrapLog_Header_Message}
                    }), ExportToCsv2);
            }
            return logs;
        }

        /// <summary>
        /// Paging callback for syslog, with the same inclusive time bounds and empty-list fallback
        /// as the trap callback.
        /// </summary>
        private object GetSyslogInfosOfDevice(int pagesize, int pageIndex, out int pageCount)
        {
            SysLogListControl1.SyslogSearch.ExactSearch = new List<SearchCondition>();
            SysLogListControl1.SyslogSearch.ExactSearch.Add(GetMinConditionTime());
            SysLogListControl1.SyslogSearch.ExactSearch.Add(GetMaxConditionTime());
            List<DeviceManager.SysLog> logs = client.GetSyslogSensorsOfDevice(out pageCount, pageIndex, pagesize, parentPage.Device._id, CommonMethods.UserGroupID,
                SysLogListControl1.SyslogSearch) ?? new List<DeviceManager.SysLog>();
            // The export is prepared only while the syslog panel is displayed.
            if (pnlSysLog.Style["display"] == "block")
            {
                CommonMethods.ExportToCsvFile(UpdatePanel4, Resources.Messages.Global_Export__SyslogInfo, CommonMethods.GetCSVString<DeviceManager.SysLog>(logs, 
                    new Dictionary<string, string>(){
                            {"ExcTime", Resources.Messages.SystemLogs_Search_Time},
                            {"Severity", Resources.Messages.SysLog_Search_Severity},
                            {"Message",Resources.Messages.TrapLog_Header_Message}
                    }), ExportToCsv2);
            }
            return logs;
        }

        /// <summary>
        /// Paging callback for a string-valued profile, selected by tree node or by the hidden
        /// field. search must already exist; ShowSensorData creates it before binding.
        /// </summary>
        private object GetCustomInfosOfDevice(int pagesize, int pageIndex, out int pageCount)
        {
            search.ExactSearch = new List<SearchCondition>();
            search.ExactSearch.Add(GetMinConditionTime());
            search.ExactSearch.Add(GetMaxConditionTime());
            List<DeviceManager.HisCstSensor> logs = client.GetCustomSensorsOfDevice(out pageCount, pageIndex, pagesize, parentPage.Device._id, CommonMethods.UserGroupID,
                tvSensorType.SelectedNode == null ? hfSelectNodeValue.Value : tvSensorType.SelectedNode.Value, search) ?? new List<DeviceManager.HisCstSensor>();
            // Exports only while the string panel is displayed, with the time and message columns.
            if (pnlString.Style["display"] == "block")
            {
                CommonMethods.ExportToCsvFile(UpdatePanel4, Resources.Messages.Global_Export_TrapLog, CommonMethods.GetCSVString<DeviceManager.HisCstSensor>(logs,
                    new Dictionary<string, string>(){
                                    {"ExcTime", Resources.Messages.SystemLogs_Search_Time},
                                    {"Message",Resources.Messages.TrapLog_Header_Message}
                    }), ExportToCsv2);
            }
            return logs;
        }

        private bool InitSensorList()
        {
            // The profile tree is rebuilt whenever the type list is.
            InitCustSensorTree();

            List<DeviceManager.SensorType> sensorInfoList = new List<DeviceManager.SensorType>();
            // An unidentified device offers only Ping. An identified one offers the types the
            // server returns for its OID, with Null removed.
            if (!parentPage.Device.Identified)
            {
                sensorInfoList.Add(DeviceManager.SensorType.Sensor_Ping);
            }
            else
            {
                sensorInfoList = client.GetSensorsByOID(parentPage.Device.OID);
                sensorInfoList.Remove(DeviceManager.SensorType.Null);
            }
            // Syslog and Trap are added when missing, so a device that is not a dependency always
            // lists both.
            if (!sensorInfoList.Contains(DeviceManager.SensorType.Sensor_Syslog))
            {
                sensorInfoList.Add(DeviceManager.SensorType.Sensor_Syslog);
            }
            if (!sensorInfoList.Contains(DeviceManager.SensorType.Sensor_Trap))
            {
                sensorInfoList.Add(DeviceManager.SensorType.Sensor_Trap);
            }
            // Sorted by the enum's numeric order, which fixes the order of the links and of
            // SensorBaseInfoList.
            sensorInfoList = sensorInfoList.OrderBy(o => o).ToList();

            pnlNoSensor.Visible = true;
            pnlHaveSensor.Visible = false;
            if (sensorInfoList != null)
            {
                // The have-sensor panel is chosen before the removals below, so it stays visible
                // even if they empty the list.
                if (sensorInfoList.Count > 0)
                {
                    pnlNoSensor.Visible = false;
                    pnlHaveSensor.Visible = true;
                    // For a dependency device, these six types are removed, Syslog and Trap
                    // included.
                    if (parentPage.Device.Dependency)
                    {
                        sensorInfoList.Remove(DeviceManager.SensorType.Sensor_CPULoadPercent);
                        sensorInfoList.Remove(DeviceManager.SensorType.Sensor_MemoryFreeReal);
                        sensorInfoList.Remove(DeviceManager.SensorType.Sensor_PortTraffic);
                        sensorInfoList.Remove(DeviceManager.SensorType.Sensor_Syslog);
                        sensorInfoList.Remove(DeviceManager.SensorType.Sensor_Trap);
                        sensorInfoList.Remove(DeviceManager.SensorType.Sensor_WirelessAccessPointsInfo);
                    }

                }
                dlSensorType.DataSource = sensorInfoList;
                dlSensorType.DataBind();
                // Stored after the binding, so the list order matches the DataList item indices.
                SensorBaseInfoList = sensorInfoList;
            }
            else
            {
                return false;
            }
            return true;
        }

        private void InitCustSensorTree()
        {
            // Two fixed roots whose Values are the enum names that
            // tvSensorType_SelectedNodeChanged parses. Each child has the profile name as its Text
            // and ToolTip and the profile _id as its Value.
            tvSensorType.Nodes.Clear();
            TreeNode tnHttp = new TreeNode(client.GetSensorTypeName(DeviceManager.SensorType.Sensor_HTTP, Common.Preferences.LoadLanguageFromCookie()), DeviceManager.SensorType.Sensor_HTTP.ToString());
            TreeNode tnOID = new TreeNode(client.GetSensorTypeName(DeviceManager.SensorType.Sensor_SNMP, Common.Preferences.LoadLanguageFromCookie()), DeviceManager.SensorType.Sensor_SNMP.ToString());
            tvSensorType.Nodes.Add(tnHttp);
            tvSensorType.Nodes.Add(tnOID);
            List<DeviceManager.EventProfileInfo> list = client.GetEventProfileInfo(parentPage.Device._id,
                DeviceManager.SensorType.Sensor_HTTP, Common.CommonMethods.UserGroupID);
            // Roots cannot be selected, so selection events come only from profile nodes. Roots
            // are expanded so every profile is visible.
            tnHttp.SelectAction = TreeNodeSelectAction.None;
            tnHttp.Selected = false;
            tnHttp.ExpandAll();
            if (list != null)
            {
                foreach (DeviceManager.EventProfileInfo item in list)
                {
                    TreeNode nodeHttp = new TreeNode(item.Name, item._id);
                    nodeHttp.ToolTip = item.Name;
                    tnHttp.ChildNodes.Add(nodeHttp);
                }
            }


            list = client.GetEventProfileInfo(parentPage.Device._id,
                DeviceManager.SensorType.Sensor_SNMP, Common.CommonMethods.UserGroupID);
            tnOID.SelectAction = TreeNodeSelectAction.None;
            tnOID.Selected = false;
            tnOID.ExpandAll();
            // A null list from the server leaves the root with no children.
            if (list != null)
            {
                foreach (DeviceManager.EventProfileInfo item in list)
                {
                    TreeNode nodeOID = new TreeNode(item.Name, item._id);
                    nodeOID.ToolTip = item.Name;
                    tnOID.ChildNodes.Add(nodeOID);
                    tnOID.ExpandAll();
                }
            }

        }

        private void HandleSensorName(List<DeviceManager.EventProfileInfo> list)
        {
            // Lists the profiles applied to the current type, or shows the "none" text when there
            // are none.
            dlProfile.DataSource = list;
            dlProfile.DataBind();
            // Hidden first, so only Trap and Syslog can show the help icon.
            imgHelp.Visible = false;
            if (list != null && list.Any())
            {
                dlProfile.Visible = true;
                lblProfile.Visible = false;
            }
            else
            {
                lblProfile.Text = Resources.Messages.Global_NoneText;
                dlProfile.Visible = false;
                lblProfile.Visible = true;
            }
            // For Trap and Syslog, the help icon and its tooltip appear unless the device's status
            // for that feed is OnProbe.
            if (sensorBaseInfo == DeviceManager.SensorType.Sensor_Trap || sensorBaseInfo == DeviceManager.SensorType.Sensor_Syslog)
            {
                bool complex = false;
                DeviceManager.DevSystemInfo sysInfo = client.GetDeviceSystemInfo(parentPage.Device._id, parentPage.Device.DevL1Class);
                if (sensorBaseInfo == DeviceManager.SensorType.Sensor_Trap)
                {
                    complex = sysInfo.TrapStatus == DeviceManager.ComplexStatus.OnProbe;
                    imgHelp.ToolTip = Resources.Messages.SensorSettings_Trap_SupportedDev_tooltip;
                }
                if (sensorBaseInfo == DeviceManager.SensorType.Sensor_Syslog)
                {
                    complex = sysInfo.SyslogStatus == DeviceManager.ComplexStatus.OnProbe;
                    imgHelp.ToolTip = Resources.Messages.SensorSettings_Syslog_SupportedDev_tooltip;
                }
                imgHelp.Visible = !complex;
            }
        }

        private void ShowSensorHistoricalDataList(List<DeviceManager.Sensor> list, string strDataSource)
        {
            // Nothing is bound while no type is chosen.
            if (sensorBaseInfo != DeviceManager.SensorType.Null)
            {
                DataTable dt = JsonToDateTable(strDataSource, sensorBaseInfo);
                // Gives an empty result default columns so the grid still has a header.
                if (dt.Columns.Count == 0)
                {
                    dt.Columns.Add("ExecTime");
                    dt.Columns.Add("Data");
                }
                // CSV headers map property names to localized titles, starting with the execution
                // time.
                Dictionary<string, string> dic = new Dictionary<string, string>(){
                    {"ExecTime", Resources.Messages.Global_ExecTime}
                    };
                // Each parameter key is turned into the averaged property name of Sensor.
                // Transmitted becomes TransmittedSpeedAvg, ifInOctets becomes ReceivedSpeedAvg,
                // and CPU becomes CPUAvg.
                Dictionary<object, object> sensorParaDic = client.GetSensorParaHash(sensorBaseInfo, Common.Preferences.LoadLanguageFromCookie());
                foreach (var kv in sensorParaDic)
                {
                    string strKey = string.Format("{0}", kv.Key);
                    if (strKey == "Transmitted" || strKey == "Received")
                    {
                        strKey += "SpeedAvg";
                    }
                    else if (strKey == "ifInOctets")
                    {
                        strKey = "ReceivedSpeedAvg";
                    }
                    else if (strKey == "ifOutOctets")
                    {
                        strKey = "TransmittedSpeedAvg";
                    }
                    else
                    {
                        strKey += "Avg";
                    }
                    // Two keys that map to the same name make Add throw an ArgumentException. One
                    // example is Received together with ifInOctets.
                    dic.Add(strKey, kv.Value.ToString());
                }
                // The CSV uses the raw Sensor rows; the grid below uses the table parsed from the
                // chart JSON.
                CommonMethods.ExportToCsvFile(Page, Resources.Messages.Global_Export_SensorData, CommonMethods.GetCSVString<DeviceManager.Sensor>(list, dic), ExportToCsv1);
                gvSensorData.DataSource = dt;
                gvSensorData.DataBind();
            }
        }

        private void InitTimerControl()
        {
            // Changing the time range runs the client script that fills both date boxes.
            string script = string.Format("controlTimeByTimeWindow('{0}', '{1}', '{2}');", ddlTimeRange.ClientID, txtStartDate.ClientID, txtEndDate.ClientID);
            ddlTimeRange.SelectedIndex = 0;
            ddlTimeRange.Attributes.Add("onchange", script);
            // The default window is the last 24 hours, in minutes precision. At 10:30 it spans
            // from 10:30 the day before to 10:30 now.
            txtStartDate.Text = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm");
            txtEndDate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
        }

        private void InitPortList()
        {
            // Port names are shown and ifIndex values are stored; ShowSensorHistoricalData parses
            // the value as an int. The first port is preselected when any exist.
            List<DeviceManager.PortInfo> list = DataPool.DevClient.GetDeviceLatestPortState(parentPage.Device._id);
            ddlPort.DataSource = list;
            ddlPort.DataTextField = "ifName";
            ddlPort.DataValueField = "ifIndex";
            ddlPort.DataBind();
            if (ddlPort.Items.Count > 0)
            {
                ddlPort.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Turns the chart JSON into a table with one time column plus one column per series.
        /// Points that share a timestamp are merged into one row, found by a linear scan of the
        /// rows already added. A null or empty string gives an empty table with no columns.
        /// </summary>
        public DataTable JsonToDateTable(string strDataSource, DeviceManager.SensorType sensorType)
        {
            DataTable tmp = new DataTable();
            if (string.IsNullOrEmpty(strDataSource))
            {
                return tmp;
            }
            JavaScriptSerializer jsonserializer = new JavaScriptSerializer();
            ArrayList colArray = jsonserializer.Deserialize<ArrayList>(strDataSource);
            string label = string.Empty;//labal by port
            // The type's default unit applies until a series supplies its own. A series without a
            // unit keeps the previous series' unit.
            string unit = client.GetSensorTypeUnit(sensorType);
            //eg: ifInOctets,ifOutOctets,Response Time,CPU
            DateTime date = DateTime.MinValue;
            DataRow row = null;
            if (colArray != null && colArray.Count > 0)
            {
                // The time column is named by the localized resource, and rows are matched on that
                // same name.
                tmp.Columns.Add(Resources.Messages.Global_ExecTime);
                
                foreach (var item in colArray)
                {
                    Dictionary<string, object> dicoKey = (Dictionary<string, object>)item;
                    if (dicoKey.ContainsKey("label"))
                        label = CommonUtils.ObjectToString(dicoKey["label"]).Split('|')[0];
                    if (dicoKey.ContainsKey("unit") && !string.IsNullOrEmpty(CommonUtils.ObjectToString(dicoKey["unit"])))
                        unit = CommonUtils.ObjectToString(dicoKey["unit"]);
                    // The column is named by label and unit: a label "CPU" with unit "%" becomes
                    // "CPU (%)".
                    label = string.Format("{0}{1}", label, string.IsNullOrEmpty(unit) ? "" : string.Format(" ({0})", unit));
                    if (!tmp.Columns.Contains(label))
                        tmp.Columns.Add(label);

                    if (dicoKey.ContainsKey("data"))
                    {
                        
                        foreach (var data in dicoKey["data"] as ArrayList)
                        {
                            row = null;
                            if (data != null)
                            {
                                if (tmp.Columns.Contains(Resources.Messages.Global_ExecTime))
                                {
                                    // Each point is [milliseconds since 1970, value]. For example,
                                    // 86,400,000 becomes 1970-01-02 00:00:00.
                                    date = new DateTime(1970, 1, 1, 0, 0, 0).AddMilliseconds(CommonUtils.ObjectToDouble((data as ArrayList)[0]));
                                    foreach (DataRow dr in tmp.Rows)
                                    {
                                        if (DateTime.Compare(CommonUtils.ObjectToDateTime(dr[Resources.Messages.Global_ExecTime]), date) == 0)
                                        {
                                            row = dr;
                                            break;
                                        }
                                    }
                                }
                                if (row == null)
                                {
                                    row = tmp.NewRow();
                                    if (tmp.Columns.Contains(Resources.Messages.Global_ExecTime))
                                    {
                                        // Stored as text to the second, so points that differ only
                                        // by milliseconds fall into the same row.
                                        row[Resources.Messages.Global_ExecTime] = date.ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    tmp.Rows.Add(row);
                                }

                                // A missing Ping value shows the unreachable text instead of zero.
                                if (sensorType == DeviceManager.SensorType.Sensor_Ping && (data as ArrayList)[1] == null)
                                {
                                    row[label] = Resources.Messages.Overview_Unreachable;
                                }
                                else
                                {
                                    // Other values are rounded to two decimals: 12.3456 becomes
                                    // 12.35.
                                    row[label] = Math.Round(CommonUtils.ObjectToDouble((data as ArrayList)[1]), 2);
                                }

                            }

                        }
                    }
                }
            }
            return tmp;
        }

        /// <summary>
        /// Lower bound, inclusive, on ExecTime, taken from the start box.
        /// </summary>
        DeviceManager.SearchCondition GetMinConditionTime()
        {
            return new DeviceManager.SearchCondition()
            {
                PropertyName = "ExecTime",
                PropertyValue = CommonUtils.ObjectToDateTime(txtStartDate.Text.Trim()),
                Operator = DeviceManager.OperatorType.GreaterThanOrEqual
            };
        }

        /// <summary>
        /// Upper bound, inclusive, on ExecTime, taken from the end box.
        /// </summary>
        DeviceManager.SearchCondition GetMaxConditionTime()
        {
            return new DeviceManager.SearchCondition()
            {
                PropertyName = "ExecTime",
                PropertyValue = CommonUtils.ObjectToDateTime(txtEndDate.Text.Trim()),
                Operator = DeviceManager.OperatorType.LessThanOrEqual
            };
        }

        /// <summary>
        /// Redraws for the Show button. String profiles rebind their pager; numeric ones draw the
        /// chart. Trap and Syslog rebind their own pagers, which also rebuild their CSV.
        /// </summary>
        public void DrawChart()
        {
            if (sensorBaseInfo == DeviceManager.SensorType.Sensor_HTTP || sensorBaseInfo == DeviceManager.SensorType.Sensor_SNMP)
            {
                if (pnlString.Style["display"] == "block")
                {
                    CommonPagerString.DataBind(false);
                }
                else
                {
                    ShowSensorHistoricalData();
                }
            }
            if (sensorBaseInfo != DeviceManager.SensorType.Sensor_Trap && sensorBaseInfo != DeviceManager.SensorType.Sensor_Syslog)
            {
                //Set to script, use all first time calling Js function.
                //This can avoid java script error at the first time.
                string script = string.Format("controlTimeByTimeWindow('{0}', '{1}', '{2}');", ddlTimeRange.ClientID, txtStartDate.ClientID, txtEndDate.ClientID);
                ShowSensorHistoricalData();
                // Registered after drawing, so the date boxes are linked to the time range again
                // after the partial update.
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), CommonMethods.GetUniqueScriptName(), script, true);
            }
            else if (sensorBaseInfo == DeviceManager.SensorType.Sensor_Trap)
                TrapLogListControl1.TrapPager.DataBind(false);
            else if (sensorBaseInfo == DeviceManager.SensorType.Sensor_Syslog)
                SysLogListControl1.SyslogPager.DataBind(false);
        }
        #endregion

    }
}
