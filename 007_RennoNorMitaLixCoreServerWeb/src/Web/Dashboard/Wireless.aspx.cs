/*
 * Code-behind for a wireless dashboard page that fills several panels from the DataPool device
 * client: an SSID client-count bar chart or grid, an AP status summary, an authentication-mode
 * breakdown, a client-by-protocol pie, area line or grid, and a paged wireless relation grid. On
 * first load each panel is bound once. On later postbacks, OnLoad reads the event target to route
 * top-ten dropdown changes, and link-button handlers switch each panel between a chart and a
 * table. Visibility flags on the panel divs and charts carry the current view from one request to
 * the next. Each refresh handler reads those flags to decide what to rebind, and every handler
 * registers a client script that restarts or clears its panel's refresh timer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using YYControls;
using RennoNor.MitaLix.CoreServerWeb.Web;
using RennoNor.MitaLix.CoreServerWeb.Master;
using RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor;
using System.Reflection;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Dashboard
{
    public partial class Wireless : BasePage
    {
        /// <summary>
        /// Taken from DataPool when the page object is built, and shared by every bind method and
        /// the pager callback for the life of the request.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;
        const string noData = "<span>-</span>";

        /// <summary>
        /// Hides the base Master with a typed cast. This throws InvalidCastException if the page
        /// runs under a master that is not a DviewCoreWeb.
        /// </summary>
        public new DviewCoreWeb Master
        {
            get { return (DviewCoreWeb)base.Master; }
        }
        
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The pager's target grid and retrieve callback are wired on every request, postbacks
            // included. The pager calls GetWlsRelations whenever it binds, so this must happen
            // before any DataBind on it.
            this.CommonPagerWlsRelation.Target = this.GridWlsRelations;
            this.CommonPagerWlsRelation.Retrieve = new CommonTools.CommonPager.RetrieveDelegate(this.GetWlsRelations);
            if (!this.IsPostBack)
            {
                // The default sort column and the empty search state are set only on first load.
                // After that, wlsSearch changes only through sorting or the refresh button.
                CommonMethods.SetGridSortDefaultValue(GridWlsRelations, "DevName");
                CommonMethods.SetNoSearchSortValue(this.GridWlsRelations, ref this.wlsSearch);
                this.Title = Resources.Messages.Site_Wireless_title;
                // The page's own panels are bound on the first load, as the overview's are; later
                // postbacks rebind each through its own handlers.
                BindSSIDBarData();
                this.APSmyRT.SubmitData();
                this.AuthClientPie.SubmitData();
                this.CommonPagerWlsRelation.DataBind(true);
                this.ProtocalPie.SubmitData();

                // CommonMethods.SetAuthorization picks one of the two startup scripts. The second
                // passes the dashDrapStart and dashDrapUpdate callbacks to SortableDB, while the
                // first passes nulls and true.
                CommonMethods.SetAuthorization(() =>
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "SortableDB(null,null,true);", true);
                },
                () =>
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "SortableDB(dashDrapStart, dashDrapUpdate);", true);
                });
            }
            else
            {
                // __EVENTTARGET holds the UniqueID of the control that posted back. Replacing "$"
                // with "_" turns it into ClientID form, so it can be compared with each user
                // control's DDListId and with the protocol dropdown's ClientID.
                string target = this.Request.Form[Constant.__EVENTTARGET];
                if (!string.IsNullOrEmpty(target))
                {
                    target = target.Replace("$", "_");
                    // Only the first matching branch runs, and each calls the matching handler
                    // directly with null arguments. A target that matches none of these ids is
                    // left to the normal event pipeline.
                    if (target.Equals(DashTopTenRam.DDListId))
                    {
                        DashTopTenRam.DDListCPUOrRamTimeSpan_SelectedIndexChanged(null, null);
                    }
                    else if (target.Equals(this.DashTopTenReps1.DDListId))
                    {
                        this.DashTopTenReps1.DDListRespTimeSpan_SelectedIndexChanged(null, null);
                    }
                    else if (target.Equals(this.DashTopTenAPClient.DDListId))
                    {
                        DashTopTenAPClient.DDListRespTimeSpan_SelectedIndexChanged(null, null);
                    }
                    else if (target.Equals(this.DashTopTenCPU.DDListId))
                    {
                        this.DashTopTenCPU.DDListCPUOrRamTimeSpan_SelectedIndexChanged(null, null);
                    }
                    else if (target.Equals(this.DashTopTenCritCount1.DDListId))
                    {
                        this.DashTopTenCritCount1.DDListCritEvtTimeSpan_SelectedIndexChanged(null, null);
                    }
                    else if (target.Equals(this.DashTopTenAPByteTfc.DDListId))
                    {
                        this.DashTopTenAPByteTfc.DDListTfcTimeSpan_SelectedIndexChanged(null, null);
                    }
                    else if (target.Equals(this.DashTopTenAPPkgTfc.DDListId))
                    {
                        this.DashTopTenAPPkgTfc.DDListTfcTimeSpan_SelectedIndexChanged(null, null);
                    }
                    else if (target.Equals(this.DashTopTenError.DDListId))
                    {
                        this.DashTopTenError.DDListTfcTimeSpan_SelectedIndexChanged(null, null);
                    }
                    else if (target.Equals(this.DashEvtSmy1.DDListId))
                    {
                        this.DashEvtSmy1.DDListEvtTimeSpan_SelectedIndexChanged(null, null);
                    }
                    else if (target.Equals(this.DDListProtocalTimeSpan.ClientID))
                    {
                        this.DDListProtocalTimeSpan_SelectedIndexChanged(null, null);
                    }
                }
            }
        }

        #region temp protocal
        /// <summary>
        /// Holds one row per sample time for the protocol history grid and area chart. Each int
        /// property stands for one protocol, and a property name with underscores turned into
        /// slashes matches the suffix of a statistics key, so A_N matches "IEEE802.11A/N".
        /// </summary>
        class TempProtocalInfo
        {
            public DateTime Time
            {
                get;
                set;
            }

            public int A
            { get; set; }

            public int N
            { get; set; }

            public int G
            { get; set; }

            public int A_N
            { get; set; }

            public int B_G
            { get; set; }

            public int B_G_N
            { get; set; }

        }

        /// <summary>
        /// Builds one entry per distinct time, in the order the times first appear. Each record sets
        /// the property whose name matches its key, and the others stay 0. Returns null when the
        /// list is null or empty.
        /// </summary>
        List<TempProtocalInfo> GetTempPtclData(List<DashStaticsValue> protocalStatics)
        {
            if (protocalStatics != null && protocalStatics.Any())
            {
                // Reflection supplies the property list so keys are matched by name instead of by
                // hand-written cases. The loop below starts at index 1, so the first property
                // returned is never compared with a key.
                var pros = typeof(TempProtocalInfo).GetProperties();
                int l = pros.Length;
                var ss = new List<TempProtocalInfo>();
                foreach (var ps in protocalStatics)
                {
                    // Each record is placed by a linear search over the rows built so far, so n
                    // records over t times cost about n×t comparisons. For example, records at
                    // 10:00, 10:05 and 10:00 produce two rows, and the third record updates the
                    // first row.
                    var v = ss.FirstOrDefault(s => s.Time == ps.ExecTime);
                    if (v == null)
                    {
                        v = new TempProtocalInfo();
                        v.Time = ps.ExecTime;
                        ss.Add(v);
                    }

                    for (int k = 1; k < l; k++)
                    {
                        // Records with a null or empty key set nothing. If two records share a
                        // time and key, the later one overwrites the earlier value.
                        if (!string.IsNullOrEmpty(ps.StaticsKey) &&
                            ps.StaticsKey.Equals(string.Format("IEEE802.11{0}", pros[k].Name.Replace("_", "/"))))
                        {
                            pros[k].SetValue(v, ps.StaticsValue, null);
                        }
                    }
                }
                return ss;
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Returns the value of the first record whose time equals the given time exactly and whose
        /// key equals "IEEE802.11" plus the given suffix, or 0 when none matches. For example, key
        /// "B/G" at 10:00 looks for "IEEE802.11B/G" at 10:00. BindProtocalGridData calls it once
        /// per protocol per time, scanning the whole list each call.
        /// </summary>
        int GetProtocalVal(List<DashStaticsValue> protocalStatics, DateTime time, string key)
        {
            key = string.Format("IEEE802.11{0}", key);
            List<int> vals = (from p in protocalStatics
                              where p.ExecTime == time && !string.IsNullOrEmpty(p.StaticsKey) && p.StaticsKey.Equals(key)
                              select p.StaticsValue).ToList();
            if (vals != null && vals.Any())
            { return vals.First(); }
            return 0;
        }

        #region BindSSIDGridData
        /// <summary>
        /// Passes the same per-SSID statistics used by the bar chart through
        /// CommonMethods.GetDataSource with Constant.Ten. When that returns null the grid is not
        /// rebound.
        /// </summary>
        void BindSSIDGridData()
        {
            var clientCount = this.client.GetWirelessSSIDClientStatistics(CommonMethods.UserGroupID);
            var appVals = CommonMethods.GetDataSource<DashBoardSSID>(clientCount, Constant.Ten);
            if (appVals != null)
            {
                this.GridTopTenSSIDCount.DataSource = appVals;
                this.GridTopTenSSIDCount.DataBind();
            }
        }
        #endregion

        #region BindSSIDBarData
        void BindSSIDBarData()
        {
            var charts = new List<ChartData>();
            var clientCount = this.client.GetWirelessSSIDClientStatistics(CommonMethods.UserGroupID);
            // A null or empty result hides the bar control and shows the no-data label. This is
            // how the label reappears after LbtnSSIDCount_Click has hidden it.
            bool hasData = clientCount != null && clientCount.Any();
            this.DashBarCtrlSSID.Visible = hasData;
            this.LblSSIDNoData.Visible = !hasData;
            if (hasData)
            {
                // Only the first ten SSIDs, in the order the service returns them, are charted.
                var countN = clientCount.Count > 10 ? 10 : clientCount.Count;
                var chart = new ChartData();
                chart.data = new List<string[]>();
                chart.label = Resources.Messages.DashTopTen_clientCount;
                // Each tick pairs an x position with an SSID name, and each data point pairs the
                // same position with a client count. For example, SSIDs "a" (5 clients) and "b" (2
                // clients) give ticks [1,"a"],[2,"b"] and points ["1","5"],["2","2"], so the
                // positions must stay aligned.
                string[,] ticks = new string[countN, 2];

                for (int i = 0; i < countN; i++)
                {
                    string[] ds = new string[2];
                    var cc = clientCount[i];

                    ticks[i, 0] = (i + 1).ToString();
                    ticks[i, 1] = cc.SSID;

                    ds[0] = (i + 1).ToString();
                    ds[1] = cc.ClientCount.ToString();

                    chart.data.Add(ds);
                }
                charts.Add(chart);
                this.DashBarCtrlSSID.SubmitData(charts, ticks, "", "", "", 10.16, ChartType.Bar);
            }
        }
        #endregion
        
        #region BindAuthClientGridData
        void BindAuthClientGridData()
        {
            // A null result is replaced by an empty dictionary, so the grid binds to an empty data
            // source.
            var authStatics = this.client.GetWirelessAuthModeStatistics(CommonMethods.UserGroupID) ?? new Dictionary<string, int>();
            this.GridAuthClient.DataSource = authStatics;
            this.GridAuthClient.DataBind();
        }
        #endregion

        #region bindAPGridData
        void BindAPGridData(bool isRT)
        {
            // The span is always parsed from "RT", whatever isRT is. A null result becomes an
            // empty list, so the sums below come out as 0.
            var apStatics = this.client.GetWirelessAPStatusStatistics(CommonMethods.UserGroupID, (DataTimeSpan)Enum.Parse(typeof(DataTimeSpan), "RT")) ?? new List<APClientStatics>();
            if (isRT)
            {
                // The real-time table has three rows, each summing one column over all entries.
                // For example, entries with Standalone 2 and 3 give Standalone 5. The row keys
                // must match the cases in GridAPSmyReal_RowDataBound, which chooses each row's
                // link and text by them. The Unknown column is not summed.
                var rtStasti = new Dictionary<string, int>();
                rtStasti.Add("Standalone", apStatics.Sum(a => a.Standalone));
                rtStasti.Add("Managed", apStatics.Sum(a => a.Managed));
                rtStasti.Add("Rogue", apStatics.Sum(a => a.Rogue));
                this.GridAPSmyReal.DataSource = rtStasti;
                this.GridAPSmyReal.DataBind();
            }
            else
            {
                this.GridAPSmyHistory.DataSource = apStatics;
                this.GridAPSmyHistory.DataBind();
            }
        }
        #endregion

        #region BindAPSmyAreaLineData
        void BindAPSmyAreaLineData()
        {
            var apStatics = this.client.GetWirelessAPStatusStatistics(CommonMethods.UserGroupID, (DataTimeSpan)Enum.Parse(typeof(DataTimeSpan), "RT"));
            bool hasData = apStatics != null && apStatics.Any();
            this.APSmyStackAreaLine.Visible = hasData;
            this.LblAPSmyNoData.Visible = !hasData;
            if (hasData)
            {
                var charts = new List<ChartData>();
                var dictTf = new Dictionary<string, List<int>>();
                // Builds four series keyed by localized AP class names. Each list has one value
                // per entry, in entry order, so index j of each list lines up with index j of
                // execTimes.
                dictTf.Add(Resources.Messages.Global_DevL1Class_StandaloneAP, apStatics.Select(a => a.Standalone).ToList());
                dictTf.Add(Resources.Messages.Global_DevL1Class_ManagedAP, apStatics.Select(a => a.Managed).ToList());
                dictTf.Add(Resources.Messages.Global_DevL1Class_RogueAP, apStatics.Select(a => a.Rogue).ToList());
                dictTf.Add(Resources.Messages.Global_DevL1Class_UnKnownAP, apStatics.Select(a => a.Unknown).ToList());

                var proNames = dictTf.Keys.ToList();
                // X values are milliseconds since 1970-01-01 00:00 as strings. For example,
                // 1970-01-02 00:00 becomes "86400000".
                var execTimes = apStatics.Select(p => (p.ExecTime - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds.ToString()).ToList();

                int nlen = dictTf.Count;
                int tlen = execTimes.Count;

                for (int i = 0; i < nlen; i++)
                {
                    var chart = new ChartData();
                    chart.data = new List<string[]>();
                    chart.label = proNames[i];

                    // Each series gets one [time, value] point per entry.
                    for (int j = 0; j < tlen; j++)
                    {
                        string[] ds = new string[2];
                        ds[0] = execTimes[j];
                        ds[1] = dictTf[proNames[i]][j].ToString();
                        chart.data.Add(ds);
                    }
                    charts.Add(chart);
                }
                this.APSmyStackAreaLine.InitView();
            }
        }
        #endregion

        #region bindProtocalGridData
        void BindProtocalGridData(bool isRT)
        {
            // The span comes from the protocol dropdown's selected value, which Enum.Parse must
            // find among the DataTimeSpan names or it throws. A null result becomes an empty list.
            var protocalStatics = this.client.GetWirelessProtocolStatistics(CommonMethods.UserGroupID, (DataTimeSpan)Enum.Parse(typeof(DataTimeSpan), this.DDListProtocalTimeSpan.SelectedValue)) ?? new List<DashStaticsValue>();
            if (isRT)
            {
                if (protocalStatics != null && protocalStatics.Any())
                {
                    // In real-time mode, keys are expected to start with the 10-character
                    // "IEEE802.11" prefix. The rest is lower-cased and prefixed with "11", so
                    // "IEEE802.11B/G" becomes "11b/g". This rewrites the fetched records in place
                    // before binding.
                    int len = protocalStatics.Count;
                    string standardName = string.Empty;
                    for (int i = 0; i < len; i++)
                    {
                        standardName = protocalStatics[i].StaticsKey.Substring(10).ToLower();
                        protocalStatics[i].StaticsKey = string.Format("11{0}", standardName);
                    }
                }
                this.GridClientByProtocal.DataSource = protocalStatics;
                this.GridClientByProtocal.DataBind();
            }
            else
            {
                // Distinct keeps the order in which times first appear, and each time becomes one
                // grid row whose six protocol columns come from GetProtocalVal, with 0 for any
                // missing protocol.
                var execTimes = protocalStatics.Select(p => p.ExecTime).Distinct().ToList();
                var vals = new List<TempProtocalInfo>();

                foreach (var time in execTimes)
                {
                    var val = new TempProtocalInfo();
                    val.Time = time;
                    val.A = GetProtocalVal(protocalStatics, time, "A");
                    val.N = GetProtocalVal(protocalStatics, time, "N");
                    val.G = GetProtocalVal(protocalStatics, time, "G");
                    val.A_N = GetProtocalVal(protocalStatics, time, "A/N");
                    val.B_G = GetProtocalVal(protocalStatics, time, "B/G");
                    val.B_G_N = GetProtocalVal(protocalStatics, time, "B/G/N");

                    vals.Add(val);
                }

                this.GridProtocalHistory.DataSource = vals;
                this.GridProtocalHistory.DataBind();
            }
        }
        #endregion

        #region BindProtocalAreaLineData
        void BindProtocalAreaLineData()
        {
            var protocalStatics = this.client.GetWirelessProtocolStatistics(CommonMethods.UserGroupID, (DataTimeSpan)Enum.Parse(typeof(DataTimeSpan), this.DDListProtocalTimeSpan.SelectedValue));
            bool hasData = protocalStatics != null && protocalStatics.Any();
            this.ProtocalAreaLine.Visible = hasData;
            this.LblProtocalNoData.Visible = !hasData;
            if (hasData)
            {
                var charts = new List<ChartData>();
                var dictTf = new Dictionary<string, List<int>>();
                // hasData guarantees a non-empty list here, so GetTempPtclData returns one row per
                // distinct time, in first-appearance order. Each of the six series below reads one
                // protocol column from those rows.
                var protocolSeries = GetTempPtclData(protocalStatics);
                dictTf.Add(Resources.Messages.Global_protocol_80211a, protocolSeries.Select(p => p.A).ToList());
                dictTf.Add(Resources.Messages.Global_protocol_80211an, protocolSeries.Select(p => p.A_N).ToList());
                dictTf.Add(Resources.Messages.Global_protocol_80211bg, protocolSeries.Select(p => p.B_G).ToList());
                dictTf.Add(Resources.Messages.Global_protocol_80211bgn, protocolSeries.Select(p => p.B_G_N).ToList());
                dictTf.Add(Resources.Messages.Global_protocol_80211g, protocolSeries.Select(p => p.G).ToList());
                dictTf.Add(Resources.Messages.Global_protocol_80211n, protocolSeries.Select(p => p.N).ToList());

                var proNames = dictTf.Keys.ToList();
                // Distinct on the millisecond strings also keeps first-appearance order. Index j
                // therefore refers to the same time here as in protocolSeries, so the two lists
                // stay aligned.
                var execTimes = protocalStatics.Select(p => (p.ExecTime - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds.ToString()).Distinct().ToList();

                int nlen = dictTf.Count;
                int tlen = execTimes.Count;

                for (int i = 0; i < nlen; i++)
                {
                    var chart = new ChartData();
                    chart.data = new List<string[]>();
                    chart.label = proNames[i];

                    for (int j = 0; j < tlen; j++)
                    {
                        string[] ds = new string[2];
                        ds[0] = execTimes[j];
                        ds[1] = dictTf[proNames[i]][j].ToString();
                        chart.data.Add(ds);
                    }
                    charts.Add(chart);
                }

                // hasData ensures FirstOrDefault returns a record, so reading ExecTime does not
                // hit a null. The first record's time is handed to SetDashboardAreaLineData along
                // with the dropdown, the series and the chart control.
                var firstEx = protocalStatics.FirstOrDefault();
                CommonMethods.SetDashboardAreaLineData(this.DDListProtocalTimeSpan, charts, this.ProtocalAreaLine,
                                                       firstEx.ExecTime);
                this.ProtocalAreaLine.InitView();
            }
        }
        #endregion

        #region Fix Grid Header

        /// <summary>
        /// Registering the script on the UpdatePanel lets it run after a partial postback that
        /// renders that panel, and the unique name keeps repeated registrations from replacing one
        /// another.
        /// </summary>
        private void FixGridHeader(string divGridId, UpdatePanel upanel)
        {
            ScriptManager.RegisterStartupScript(upanel, upanel.GetType(), CommonMethods.GetUniqueScriptName(),
                                                 string.Format("fixGridHeader('{0}');", divGridId), true);
        }

        #endregion

        #region Common Wireless Relations
        SearchHelper wlsSearch;

        /// <summary>
        /// Serves as the pager's retrieve callback. It passes the page size and index plus the
        /// current wlsSearch sort state to the service, which also reports the page count. A null
        /// result becomes an empty list.
        /// </summary>
        private object GetWlsRelations(int pageSize, int pageIndex, out int pageCount)
        {
            return client.GetWirelessRelation(out pageCount, pageIndex, pageSize, CommonMethods.UserGroupID, this.wlsSearch)
                               ?? new List<WirelessRelation>();
        }
        #endregion

        #region bind back data

        /// <summary>
        /// 无线关系RowDataBound
        /// </summary>
        protected void GridWlsRelations_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Header and footer rows have no WirelessRelation, so wls is null there. The RowType
            // check comes first and short-circuits before wls is read.
            var wls = e.Row.DataItem as WirelessRelation;
            var gvr = e.Row;

            // Rows with an empty DevId keep the template's defaults and get no links.
            if (gvr.RowType == DataControlRowType.DataRow && !string.IsNullOrEmpty(wls.DevId))
            {
                var nameLink = gvr.FindControl("HlinkDev") as HyperLink;
                var lnlbip = gvr.FindControl("HlinkIP") as HyperLink;
                var ln_ApCount = gvr.FindControl("HlinkMgrAPCount") as HyperLink;

                var stState = gvr.FindControl("LabCulsterID") as Label;
                var stType = gvr.FindControl("LabMaster") as Label;
                var stSeg = gvr.FindControl("LabClientCount") as Label;

                CommonMethods.SetIPAndNameLinkStatus(lnlbip, nameLink, wls.DevName, wls.DevIP, wls.DevId, true, false);

                stType.Text = wls.ClusterMaster ? Resources.Messages.Global_Y : Resources.Messages.Global_N;
                // Shows the core count over the total, for example CoreAPCount 3 and APCount 5
                // display "3/5".
                ln_ApCount.Text = string.Format("{0}/{1}", wls.CoreAPCount, wls.APCount);
                ln_ApCount.ToolTip = Resources.Messages.DeviceView_managedTip;
                stSeg.Text = wls.ClientCount.ToString();

                stState.Text = CommonMethods.ShowNullText(wls.ClusterId);

                // The link to the device view, carrying the device id as "did", is set only when
                // there is at least one core AP. Otherwise the link is disabled.
                if (wls.CoreAPCount > 0)
                {
                    ln_ApCount.NavigateUrl = CommonMethods.GetNavigateUrl(Constant.Monitor,
                                            Constant.Monitor_DevView, "did", wls.DevId, true);
                }
                else
                {
                    CommonMethods.DisabledLink(ln_ApCount);
                }
            }
        }

        protected void GridAPSmyReal_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            var gvr = e.Row;
            if (gvr.RowType == DataControlRowType.DataRow )
            {
                var nameLink = gvr.FindControl("HlinkAPName") as HyperLink;
                // Data items are the KeyValuePair entries of the dictionary built in
                // BindAPGridData, so this cast holds only for that data source.
                var statics = (KeyValuePair<string, int>)gvr.DataItem;
                string tabType = string.Empty;
                string showText = string.Empty;
                // A key outside the three cases leaves both the text and the tab type empty.
                switch (statics.Key)
                {
                    case "Standalone":
                        tabType = "standaloneAP";
                        showText = Resources.Messages.Global_DevL1Class_StandaloneAP;
                        break;
                    case "Managed":
                        tabType = "mgrAP";
                        showText = Resources.Messages.Global_DevL1Class_ManagedAP;
                        break;
                    case "Rogue":
                        tabType = "rogueAP";
                        showText = Resources.Messages.Global_DevL1Class_RogueAP;
                        break;
                }

                nameLink.Text = showText;
                // A zero count disables the link. A positive count links to the device view tab
                // for that AP class, and the onclick handler stopPP receives the click event.
                if (statics.Value > 0)
                {
                    nameLink.NavigateUrl = CommonMethods.GetNavigateUrl(Constant.Monitor,
                                        Constant.Monitor_DevView, "tabType", tabType, true);
                    nameLink.ToolTip = Resources.Messages.Global_Link_DeviceView;
                    nameLink.Attributes["onclick"] = "stopPP(arguments[0]);";
                }
                else
                {
                    CommonMethods.DisabledLink(nameLink);
                }
            }
        }
        #endregion

        #region sort
        protected void GridWlsRelations_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Updates the sort field and direction in wlsSearch from the event, then rebinds
            // through the pager, which calls GetWlsRelations with the new state. This passes
            // false, where first load and refresh pass true.
            CommonMethods.SetGridSortingValue(this.GridWlsRelations, ref this.wlsSearch, e);
            this.CommonPagerWlsRelation.DataBind(false);
        }

        /// <summary>
        /// Makes a GridView render its header row inside a thead with accessible header cells.
        /// Grids bound to no rows have no HeaderRow and are left alone.
        /// </summary>
        protected void Grid_PreRender(object sender, EventArgs e)
        {
            var gdView = sender as GridView;
            if (gdView != null)
            {
                if (gdView.HeaderRow != null)
                {
                    gdView.HeaderRow.TableSection = TableRowSection.TableHeader;
                    gdView.UseAccessibleHeader = true;
                }
            }
        }
        #endregion

        #region SSID Area
        protected void LbtnSSIDCount_Click(object sender, EventArgs e)
        {
            // The bar and table link buttons share this handler and are told apart by the sender's
            // ClientID. A sender that is not a LinkButton throws here.
            string controlId = (sender as LinkButton).ClientID;
            bool isShowTable = controlId.Equals(this.LbtnSSIDCountable.ClientID);
            this.ImgSSIDIcon.ImageUrl = isShowTable ? Constant.Table_Img : Constant.Bar_Img;
            this.ImgSSIDIcon.ToolTip = isShowTable ? Resources.Messages.Global_Table : Resources.Messages.Global_BarChart;
            this.DashBarCtrlSSID.Visible = !isShowTable;
            // The no-data label is hidden first. BindSSIDBarData sets it again from the fetched
            // data, while the table view leaves it hidden.
            this.LblSSIDNoData.Visible = false;
            this.divSsidGrid.Visible = isShowTable;

            if (isShowTable)
            {
                BindSSIDGridData();
            }
            else
            {
                BindSSIDBarData();
            }
            ScriptManager.RegisterStartupScript(this.UpanelSSID, this.UpanelSSID.GetType(), CommonMethods.GetUniqueScriptName(),
                                                 "setSSIDTimeout();", true);
        }

        protected void LbtnFreshSSIDRTData_Click(object sender, EventArgs e)
        {
            // Refreshes whichever view is showing, as recorded by the grid div's visibility
            // carried over from the previous request.
            if (this.divSsidGrid.Visible)
            {
                BindSSIDGridData();
            }
            else
            {
                BindSSIDBarData();
            }
            ScriptManager.RegisterStartupScript(this.UpanelSSID, this.UpanelSSID.GetType(), CommonMethods.GetUniqueScriptName(),
                                                 "setSSIDTimeout();", true);
        }
        #endregion

        #region protocal
        protected void LbtnProtocal_Click(object sender, EventArgs e)
        {
            string controlId = (sender as LinkButton).ClientID;
            // The view follows two choices, the button pressed and the dropdown's RT setting.
            // Table with RT shows divPtlReal, and table otherwise shows divPtlHistory with a fixed
            // header. Chart with RT shows the pie, and chart otherwise shows the area line.
            bool isShowTable = controlId.Equals(this.LbtnProtocalTable.ClientID);
            bool isRT = this.DDListProtocalTimeSpan.SelectedValue.Equals("RT");
            this.ImgPIcon.ImageUrl = isShowTable ? Constant.Table_Img : (isRT ? Constant.Pie_Img : Constant.AreaLine_Img);
            this.ImgPIcon.ToolTip = isShowTable ? Resources.Messages.Global_Table : (isRT ? Resources.Messages.Global_PieChart : Resources.Messages.Global_AreaLineChart);

            this.ProtocalPie.Visible = isShowTable ? false : isRT;
            this.LblProtocalNoData.Visible = false;
            this.ProtocalAreaLine.Visible = (!isShowTable && !isRT);
            this.divPtlReal.Visible = !isShowTable ? false : isRT;
            this.divPtlHistory.Visible = isShowTable && !isRT;

            if (isShowTable)
            {
                BindProtocalGridData(isRT);
                if (!isRT)
                {
                    FixGridHeader(this.divPtlHistory.ClientID, UpanelProtocal);
                }
            }
            else
            {
                if (isRT)
                {
                    ProtocalPie.SubmitData();
                }
                else
                {
                    BindProtocalAreaLineData();
                }
            }
            // The client refresh timer is started only for real-time data and cleared for
            // historical spans.
            ScriptManager.RegisterStartupScript(this.UpanelProtocal, this.UpanelProtocal.GetType(), CommonMethods.GetUniqueScriptName(),
                                                isRT ? "setProtocalTimeout();" : "clearProtocalTimeout();", true);
        }

        protected void LbtnFreshProtocalRTData_Click(object sender, EventArgs e)
        {
            // Rebinds the real-time grid if it is visible, and otherwise resubmits the pie.
            if (this.divPtlReal.Visible)
            {
                BindProtocalGridData(true);
            }
            else
            {
                this.ProtocalPie.SubmitData();
            }
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "setProtocalTimeout();", true);
        }
        #endregion

        #region AP_Smy
        protected void LbtnAPSmy_Click(object sender, EventArgs e)
        {
            string controlId = (sender as LinkButton).ClientID;
            bool isShowTable = controlId.Equals(this.LbtnAPSmyTable.ClientID);
            // isRT is fixed at true, so the table view shows divAPSmyReal and the chart view shows
            // APSmyRT, both with real-time data.
            bool isRT = true;
            this.divAPSmyReal.Visible = !isShowTable ? false : isRT;
            this.divAPSmyHistory.Visible = isShowTable && !isRT;
            this.ImgAPSmy.ImageUrl = isShowTable ? Constant.Table_Img : (isRT ? Constant.Pie_Img : Constant.AreaLine_Img);
            this.ImgAPSmy.ToolTip = isShowTable ? Resources.Messages.Global_Table : (isRT ? Resources.Messages.Global_PieChart : Resources.Messages.Global_AreaLineChart);
            this.APSmyRT.Visible = isShowTable ? false : isRT;
            this.APSmyStackAreaLine.Visible = (!isShowTable && !isRT);

            this.LblAPSmyNoData.Visible = false;
            if (isShowTable)
            {
                BindAPGridData(isRT);
                if (!isRT)
                {
                    FixGridHeader(this.divAPSmyHistory.ClientID, UpanelAPSmy);
                }
            }
            else
            {
                if (isRT)
                {
                    APSmyRT.SubmitData();
                }
                else
                {
                    BindAPSmyAreaLineData();
                }
            }
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "setAPSmyTimeout();", true);
        }

        protected void LbtnFreshAPRTData_Click(object sender, EventArgs e)
        {
            // Rebinds the real-time table if it is visible, and otherwise resubmits the real-time
            // chart.
            if (this.divAPSmyReal.Visible)
            {
                BindAPGridData(true);
            }
            else
            {
                this.APSmyRT.SubmitData();
            }
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "setAPSmyTimeout();", true);
        }
        #endregion

        #region common wireless relation
        protected void LbtnFreshWlRelationData_Click(object sender, EventArgs e)
        {
            // Resets the search and sort state before rebinding, so a refresh returns the grid to
            // its unsorted first page state.
            CommonMethods.SetNoSearchSortValue(this.GridWlsRelations, ref this.wlsSearch);
            this.CommonPagerWlsRelation.DataBind(true);
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "setWlRelationTimeout();", true);
        }
        #endregion

        #region authentication client
        protected void LbtnAuthClient_Click(object sender, EventArgs e)
        {
            string controlId = (sender as LinkButton).ClientID;
            // Like the other toggles, the pie and table buttons share this handler and are told
            // apart by the sender's ClientID.
            bool isShowTable = controlId.Equals(this.LbtnAuthClientTable.ClientID);
            this.ImgAuthClient.ImageUrl = isShowTable ? Constant.Table_Img : Constant.Pie_Img;
            this.ImgAuthClient.ToolTip = isShowTable ? Resources.Messages.Global_Table : Resources.Messages.Global_PieChart;
            this.AuthClientPie.Visible = !isShowTable;
            this.divAuthClientGrid.Visible = isShowTable;
            if (isShowTable)
            {
                BindAuthClientGridData();
            }
            else
            {
                AuthClientPie.SubmitData();
            }
            ScriptManager.RegisterStartupScript(this.UpanelAuth, this.UpanelAuth.GetType(), CommonMethods.GetUniqueScriptName(),
                                                 "setAuthTimeout();", true);
        }

        protected void LbtnFreshAuthRTData_Click(object sender, EventArgs e)
        {
            // Chooses between the grid and the pie from the grid div's visibility carried over
            // from the previous request.
            if (this.divAuthClientGrid.Visible)
            {
                BindAuthClientGridData();
            }
            else
            {
                AuthClientPie.SubmitData();
            }
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "setAuthTimeout();", true);
        }
        #endregion

        #region select event
        protected void DDlistAPSmy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // isRT is fixed at true here as in LbtnAPSmy_Click. The current mode is kept, with
            // table mode when either grid div is visible and chart mode otherwise, and it is
            // rebound with real-time data.
            bool isRT = true;

            if (this.divAPSmyReal.Visible || this.divAPSmyHistory.Visible)
            {
                this.divAPSmyReal.Visible = isRT;
                this.divAPSmyHistory.Visible = !isRT;
                this.ImgAPSmy.ImageUrl = Constant.Table_Img;
                this.ImgAPSmy.ToolTip = Resources.Messages.Global_Table;
                BindAPGridData(isRT);
                if (this.divAPSmyHistory.Visible)
                {
                    FixGridHeader(this.divAPSmyHistory.ClientID, UpanelAPSmy);
                }
            }
            else
            {
                this.APSmyRT.Visible = isRT;
                this.APSmyStackAreaLine.Visible = !isRT;
                this.ImgAPSmy.ImageUrl = isRT ? Constant.Pie_Img : Constant.AreaLine_Img;
                this.ImgAPSmy.ToolTip = isRT ? Resources.Messages.Global_PieChart : Resources.Messages.Global_AreaLineChart;

                if (isRT)
                {
                    APSmyRT.SubmitData();
                }
                else
                {
                    BindAPSmyAreaLineData();
                }
            }

            // The chart icon is updated in both modes, so it shows the right chart type when the
            // user switches back from the table.
            this.ImgAPSmyChart.ImageUrl = isRT ? Constant.Pie_Img : Constant.AreaLine_Img;
            this.ImgAPSmyChart.ToolTip = isRT ? Resources.Messages.Global_PieChart : Resources.Messages.Global_AreaLineChart;

            ScriptManager.RegisterStartupScript(this.UpanelAPSmy, this.UpanelAPSmy.GetType(), CommonMethods.GetUniqueScriptName(),
                                                 "setAPSmyTimeout();", true);
        }

        /// <summary>
        /// Runs from the dropdown's own event or directly from OnLoad when the posted event target
        /// is this dropdown. It keeps the current table or chart mode and switches between the
        /// real-time and historical variants of it.
        /// </summary>
        protected void DDListProtocalTimeSpan_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LblProtocalNoData.Visible = false;
            bool isRT = this.DDListProtocalTimeSpan.SelectedValue.Equals("RT");

            // Either protocol grid div being visible means table mode. The RT flag then chooses
            // which grid shows and how BindProtocalGridData shapes its data.
            if (this.divPtlReal.Visible || this.divPtlHistory.Visible)
            {
                this.divPtlReal.Visible = isRT;
                this.divPtlHistory.Visible = !isRT;
                this.ImgPIcon.ImageUrl = Constant.Table_Img;
                this.ImgPIcon.ToolTip = Resources.Messages.Global_Table;
                BindProtocalGridData(isRT);
                if (this.divPtlHistory.Visible)
                {
                    FixGridHeader(this.divPtlHistory.ClientID, UpanelProtocal);
                }
            }
            else
            {
                this.ProtocalPie.Visible = isRT;
                this.ProtocalAreaLine.Visible = !isRT;
                this.ImgPIcon.ImageUrl = isRT ? Constant.Pie_Img : Constant.AreaLine_Img;
                this.ImgPIcon.ToolTip = isRT ? Resources.Messages.Global_PieChart : Resources.Messages.Global_AreaLineChart;
                // ProtocalPie.Visible was just set from isRT, so this branch follows the same
                // choice: the pie for real time and the area line otherwise.
                if (this.ProtocalPie.Visible)
                {
                    ProtocalPie.SubmitData();
                }
                else
                {
                    BindProtocalAreaLineData();
                }
            }

            this.ImgProtocal.ImageUrl = isRT ? Constant.Pie_Img : Constant.AreaLine_Img;
            this.ImgProtocal.ToolTip = isRT ? Resources.Messages.Global_PieChart : Resources.Messages.Global_AreaLineChart;

            // Reads the dropdown again to choose the script, which gives the same choice as isRT:
            // start the refresh timer for real time and clear it for historical spans.
            ScriptManager.RegisterStartupScript(this.UpanelProtocal, this.UpanelProtocal.GetType(), CommonMethods.GetUniqueScriptName(),
                                                this.DDListProtocalTimeSpan.SelectedValue.Equals("RT") ? "setProtocalTimeout();" : "clearProtocalTimeout();", true);
        }
        #endregion
    }
}
