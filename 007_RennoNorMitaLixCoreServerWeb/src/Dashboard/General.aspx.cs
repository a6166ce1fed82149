/*
 * Code-behind for a dashboard page that shows probe status, device work status and per-cluster
 * host CPU, memory, traffic and storage, each as a chart or as a table. On the first load it fills
 * the four cluster dropdowns, shows a popup when no discovery rules exist, binds the initial
 * probe, device and storage views, and registers the drag-sort script. On postbacks it reads
 * __EVENTTARGET and calls the matching dropdown handler by hand, for both the child dashboard
 * controls and the host-resource dropdowns. Click handlers switch a panel between chart and table,
 * rebind its data from DeviceManagerClient and register client scripts that start or clear refresh
 * timers. Storage keeps its table-or-chart choice in ViewState["gridVisible"], which the storage
 * dropdown handlers read later.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using System.Text;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor;
using System.Web.UI.HtmlControls;
using YYControls;
using RennoNor.MitaLix.CoreServerWeb.Master;

namespace RennoNor.MitaLix.CoreServerWeb.Dashboard
{
    /// <summary>
    /// 首页
    /// </summary>
    public partial class General : BasePage
    {
        #region 属性

        /// <summary>
        /// Hides the base Master property with a typed cast, so page code can set DviewCoreWeb
        /// members such as PageTitle; the cast throws InvalidCastException if the page runs under a
        /// different master page.
        /// </summary>
        public new DviewCoreWeb Master { get { return (DviewCoreWeb)base.Master; } }

        /// <summary>
        /// DeviceManager服务端代理
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;

        #endregion

        #region 页面事件

        /// <summary>
        /// 页面初始化
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The base call runs first, so the Load event and the base page's own load logic
            // finish before this page binds data or dispatches postback events.
            base.OnLoad(e);

            // 页面初始化
            if (!IsPostBack)
            {
                // Both the browser title and the master page's heading get the same localized
                // overview title.
                Title = Resources.Messages.Site_Overview_title;
                Master.PageTitle = Resources.Messages.Site_Overview_title;

                // 绑定Cluster
                var clusterList = client.GetClusterCoreInfo();

                // The same cluster list is bound to all four cluster dropdowns; when the service
                // returns null or an empty list, none of them is made visible or bound.
                foreach (KeyValuePair<string, DropDownList> pair in GetClusterDDlist())
                {
                    if (clusterList != null && clusterList.Any())
                    {
                        DropDownList ddlist = pair.Value;
                        ddlist.Visible = true;
                        // With exactly one cluster, the dropdown is still bound and visible to the
                        // server but gets the extra Constant.Hidden CSS class, so there is nothing
                        // to choose on screen; for example key "cpuCluster" becomes the class
                        // "cpuCluster" plus the hidden class.
                        if (clusterList.Count == 1)
                        {
                            ddlist.CssClass = string.Format("{0} {1}", pair.Key, Constant.Hidden);
                        }
                        else
                        {
                            // With two or more clusters, the CSS class is only the dictionary key
                            // from GetClusterDDlist, such as "ramCluster".
                            ddlist.CssClass = pair.Key;
                        }
                        // The items are read through their Key and Value properties: Value is
                        // shown as the text and Key is posted back as the selected value that
                        // later goes to GetClusterCoreData and ComDashStorage.
                        ddlist.DataSource = clusterList;
                        ddlist.DataTextField = "Value";
                        ddlist.DataValueField = "Key";
                        ddlist.DataBind();
                    }
                }

                // These four bindings run only on the first request. Later refreshes come from the
                // click and dropdown handlers below.
                ShowEmptyRuleMsg();
                BindProbePieData();
                BindDevStatusGridData();
                BindCoreSvrStorePieData();

                // CommonMethods.SetAuthorization decides which delegate runs. The first registers
                // SortableDB(null,null,true); the second registers SortableDB with the
                // dashDrapStart and dashDrapUpdate handlers. Each gets a unique script key so
                // neither is dropped as a duplicate.
                CommonMethods.SetAuthorization(() =>
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), "SortableDB(null,null,true);", true);
                    return;
                }, () =>
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), "SortableDB(dashDrapStart, dashDrapUpdate);", true);
                    return;
                });
            }
            else
            {
                // On a postback, the control that raised it is read from the posted __EVENTTARGET
                // field; when the field is empty, as for a plain button submit, no handler below
                // is called.
                var eventTarget = Request.Form[Constant.__EVENTTARGET] as string;
                if (!string.IsNullOrEmpty(eventTarget))
                {
                    // The posted target is a UniqueID with "$" separators, while the IDs compared
                    // below are ClientIDs with "_" separators. For example
                    // "ctl00$Main$DDlistCoreSvrCPU" becomes "ctl00_Main_DDlistCoreSvrCPU" before
                    // the comparisons.
                    eventTarget = eventTarget.Replace("$", "_");
                    if (eventTarget.Equals(DashTopTenRam.DDListId))
                    {
                        // The child controls' handlers are called directly with null sender and
                        // args, so they must not rely on either argument.
                        DashTopTenRam.DDListCPUOrRamTimeSpan_SelectedIndexChanged(null, null);
                    }
                    else if (eventTarget.Equals(DashTopTenReps1.DDListId))
                    {
                        DashTopTenReps1.DDListRespTimeSpan_SelectedIndexChanged(null, null);
                    }
                    else if (eventTarget.Equals(DashTopTenCPU.DDListId))
                    {
                        DashTopTenCPU.DDListCPUOrRamTimeSpan_SelectedIndexChanged(null, null);
                    }
                    else if (eventTarget.Equals(DashTopTenCritCount1.DDListId))
                    {
                        DashTopTenCritCount1.DDListCritEvtTimeSpan_SelectedIndexChanged(null, null);
                    }
                    else if (eventTarget.Equals(DashTopTenRX.DDListId))
                    {
                        DashTopTenRX.DDListTfcTimeSpan_SelectedIndexChanged(null, null);
                    }
                    else if (eventTarget.Equals(DashTopTenTX.DDListId))
                    {
                        DashTopTenTX.DDListTfcTimeSpan_SelectedIndexChanged(null, null);
                    }
                    else if (eventTarget.Equals(DashTopTenError.DDListId))
                    {
                        DashTopTenError.DDListTfcTimeSpan_SelectedIndexChanged(null, null);
                    }
                    else if (eventTarget.Equals(DashEvtSmy1.DDListId))
                    {
                        DashEvtSmy1.DDListEvtTimeSpan_SelectedIndexChanged(null, null);
                    }
                    else if (eventTarget.Equals(DDlistCoreSvrCPU.ClientID) ||
                             eventTarget.Equals(DDListCoreSvrRam.ClientID) ||
                             eventTarget.Equals(DDlistCoreSvrStore.ClientID) ||
                             eventTarget.Equals(DDlistCoreSvrTfc.ClientID))
                    {
                        // The host-resource handler reads the sender's ClientID and SelectedValue,
                        // so the real dropdown is found by its ClientID instead of passing null.
                        DDlistCoreSvr_SelectedIndexChanged(FindControlRecursive(this.Page, eventTarget), null);
                    }
                    else if (eventTarget.Equals(DlistCoreCPUCluster.ClientID) ||
                             eventTarget.Equals(DlistCoreRamCluster.ClientID) ||
                             eventTarget.Equals(DlistCoreStorageCluster.ClientID) ||
                             eventTarget.Equals(DlistCoreTfcCluster.ClientID))
                    {
                        // Same as above for the four cluster dropdowns;
                        // DDlistCoreSvrCluster_SelectedIndexChanged chooses the panel from the
                        // sender's ClientID.
                        DDlistCoreSvrCluster_SelectedIndexChanged(FindControlRecursive(this.Page, eventTarget), null);
                    }
                }
            }
        }

        #region Check rule setting

        /// <summary>
        /// 显示当前没有规则的信息
        /// </summary>
        private void ShowEmptyRuleMsg()
        {
            //Get license from the localhost probe server.
            var infos_license = client.GetProbeLicenseInfos();
            // The rule check counts the probe that GetProbeIdBySN resolves for "local", plus every
            // active probe from GetProbeLicenseInfos; a probe that is in both lists is counted
            // twice.
            var licenseInfos = new List<ProbeInfo>();
            // If the lookup returns null, the local probe is left out and only the active licensed
            // probes count.
            ProbeInfo localHostLicenseInfo = client.GetProbeInfoById(client.GetProbeIdBySN("local"));
            if (localHostLicenseInfo != null)
                licenseInfos.Add(localHostLicenseInfo);

            if (infos_license != null && infos_license.Any())
            {
                // Inactive probes are filtered out before they are added, so their DiscRuleNum
                // values never reach the total.
                infos_license = infos_license.Where(p => p.Active).ToList();
                if (infos_license != null && infos_license.Any())
                    licenseInfos.AddRange(infos_license);
            }


            //validate the rules
            if (licenseInfos != null)
            {
                // DiscRuleNum is summed over the collected probes. An empty list also sums to 0,
                // so with no local probe and no active probes the popup is shown. For example, a
                // local probe with 0 rules and one active probe with 3 gives 3, and nothing is
                // shown.
                var total = licenseInfos.Sum(p => p.DiscRuleNum);
                if (total == 0)
                {
                    // Opens the client-side 'emptyRuleMsg' sub-window with the localized tips
                    // title as its second argument.
                    ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), string.Format("subWindowShow('emptyRuleMsg','{0}');", Resources.Messages.General_Tips), true);
                }
            }
        }
        #endregion

        #region  Probe/Probe智能分发器

        /// <summary>
        /// 绑定Probe/Probe智能分发器在线/离线数
        /// </summary>
        private void BindProbePieData()
        {
            // The pie chart is drawn by the ProbeDashboard control's own SubmitData; this page
            // passes it no data.
            ProbeDashboard.SubmitData();
        }

        /// <summary>
        /// 绑定Probe/Probe智能分发器在线/离线表格数据
        /// </summary>
        private void BindProbeGridData()
        {
            // Data is scoped to the current user's group; when the service returns null, the grid
            // keeps whatever it was last bound to.
            var data = client.GetDashboardInfo(CommonMethods.UserGroupID);
            if (data != null)
            {
                var dic = new Dictionary<string, int>();
                // The dictionary keys are the localized Online and Offline labels;
                // GridProbe_RowDataBound compares the key with the Online label to build the
                // status filter in the link.
                dic.Add(Resources.Messages.Global_Status_Online, data.RunningProbe);
                dic.Add(Resources.Messages.Global_Status_Offline, data.StoppingProbe);
                GridProbe.DataSource = dic;
                GridProbe.DataBind();
            }
        }


        /// <summary>
        /// 在线离线显示进度条
        /// </summary>
        protected void GridProbe_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // 数据行
            var row = e.Row;
            // Header, footer and pager rows are skipped; only data rows carry a KeyValuePair
            // DataItem.
            if (row.RowType == DataControlRowType.DataRow)
            {
                // 在线离线信息
                var item = (KeyValuePair<string, int>)row.DataItem;

                // 数量
                var lbCount = row.FindControl("HlinkCount") as HyperLink;
                lbCount.Text = string.Format("{0}", item.Value);

                // A count of zero, or a user outside the admin group, gets a disabled link;
                // otherwise the count links to the probe settings page.
                if (item.Value == 0 || !CommonMethods.IsAdminUserGroup)
                {
                    CommonMethods.DisabledLink(lbCount);
                }
                else
                {
                    // stopPP is given the click event, so the link is handled by that script as
                    // well as by navigation.
                    lbCount.Attributes["onclick"] = "stopPP(arguments[0])";
                    // Adds a "status" query value of Constant.Online or Constant.Offline in lower
                    // case, chosen by whether the row key equals the localized Online label.
                    lbCount.NavigateUrl = CommonMethods.GetNavigateUrl(Constant.Systems, Constant.Systems_ProbeSettings, "status"
                        , item.Key.Equals(Resources.Messages.Global_Status_Online) ? Constant.Online.ToLower() : Constant.Offline.ToLower(), true);
                    lbCount.ToolTip = Resources.Messages.Global_Link_Discover;
                }
            }
        }

        /// <summary>
        /// Probe饼图/表格切换
        /// </summary>
        protected void LbtnProbeStatus_Click(object sender, EventArgs e)
        {
            // One handler serves both toggle buttons; it is table mode only when the sender is
            // LbtnProbeStatusTable, and any other LinkButton means pie mode.
            var isTable = (sender as LinkButton).ClientID.Equals(LbtnProbeStatusTable.ClientID);

            ImgProbe.ImageUrl = isTable ? Constant.Table_Img : Constant.Pie_Img;
            ImgProbe.ToolTip = isTable ? Resources.Messages.Global_Table : Resources.Messages.Global_PieChart;
            // The chart and the grid are shown one at a time, and only the visible one is rebound
            // below.
            ProbeDashboard.Visible = !isTable;
            divProbeGrid.Visible = isTable;

            if (isTable)
            {
                BindProbeGridData();
            }
            else
            {
                BindProbePieData();
            }

            // The probe refresh timer is cleared and started again, so switching views restarts
            // the refresh countdown.
            ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), "clearProbeTimeout();setProbeTimeout();", true);
        }

        /// <summary>
        /// 刷新Probe数据
        /// </summary>
        protected void LbtnFreshProbeRTData_Click(object sender, EventArgs e)
        {
            // Whichever view is visible now decides which data is refreshed, so a refresh keeps
            // the user's chart or table choice.
            if (divProbeGrid.Visible)
            {
                BindProbeGridData();
            }
            else
            {
                BindProbePieData();
            }
            // The script is registered against the UProbe control, so it is sent with that
            // control's partial update and the probe refresh timer starts again.
            RegisterScript(UProbe, "setProbeTimeout();");
        }

        #endregion

        #region 设备状态

        /// <summary>
        /// 绑定设备状态表格数据
        /// </summary>
        private void BindDevStatusGridData()
        {
            // The same service call feeds both the table and the stacked bar chart; on null the
            // grid is not rebound.
            var data = client.GetDeviceWorkStatus(CommonMethods.UserGroupID);
            if (data != null)
            {
                GridDevStatus.DataSource = data;
                GridDevStatus.DataBind();
            }
        }

        /// <summary>
        /// 绑定网络设备运行状态条型图
        /// </summary>
        private void BindDevStatusBarData()
        {
            // Rows are grouped by DashDevKind below. Rows of kind All are not in any group, so
            // they never reach the chart.
            var data = client.GetDeviceWorkStatus(CommonMethods.UserGroupID);
            var li = new List<ChartData>();
            // A null or empty result skips the chart and only shows the no-data label.
            if (data != null && data.Any())
            {
                // Each kind may have several rows; each group's counts are summed, so five groups
                // give five categories.
                var switchS = data.Where(d => d.Key == DashDevKind.Switch).ToList();
                var wirelessControllers = data.Where(d => d.Key == DashDevKind.WirelessControler).ToList();
                var sAp = data.Where(d => d.Key == DashDevKind.StandaloneAP).ToList();
                var mAp = data.Where(d => d.Key == DashDevKind.ManagedAP).ToList();
                var others = data.Where(d => d.Key == DashDevKind.Other).ToList();

                var statusCounts = new Dictionary<string, List<int>>();
                // Each list holds five values in the same order as cList below: switch, wireless
                // controller, standalone AP, managed AP, others. Index j in the loop relies on
                // that order.
                statusCounts.Add(Resources.Messages.Global_Status_Online, new List<int>() { switchS.Sum(t => t.Online), wirelessControllers.Sum(t => t.Online), sAp.Sum(t => t.Online), mAp.Sum(t => t.Online), others.Sum(t => t.Online) });
                statusCounts.Add(Resources.Messages.Global_Status_Offline, new List<int>() { switchS.Sum(t => t.Offline), wirelessControllers.Sum(t => t.Offline), sAp.Sum(t => t.Offline), mAp.Sum(t => t.Offline), others.Sum(t => t.Offline) });
                statusCounts.Add(Resources.Messages.Global_Status_Unknown, new List<int>() { switchS.Sum(t => t.Unknown), wirelessControllers.Sum(t => t.Unknown), sAp.Sum(t => t.Unknown), mAp.Sum(t => t.Unknown), others.Sum(t => t.Unknown) });

                var lgList = statusCounts.Keys.ToList();
                var cList = new List<string>() { Resources.Messages.Global_DevL1Class_Switch, Resources.Messages.Global_DevL1Class_WilCtl, Resources.Messages.Global_DevL1Class_StandaloneAP, Resources.Messages.Global_DevL1Class_ManagedAP, Resources.Messages.Global_DevClass_Others };

                // The series count is 3 (online, offline, unknown) and the category count is 5;
                // the loops below build 3 series of 5 points each.
                var lCount = statusCounts.Count;
                var cCount = cList.Count;
                // Holds the category axis as pairs of index and label. Its 5 rows match the five
                // cList entries, and it is filled only while i is 0 so the labels are written
                // once.
                var d = new string[5, 2];

                // The colors are indexed by series in statusCounts order: online, offline, then unknown.
                // There must be at least as many colors as series.
                var color = new List<string>() { "#709e2f", "#f12b2b", "#92acb8" };

                for (int i = 0; i < lCount; i++)
                {
                    var chart = new ChartData();
                    chart.data = new List<string[]>();
                    chart.label = lgList[i];
                    // The colors are read by series index, so a fourth status added to
                    // statusCounts would need a fourth color.
                    chart.color = color[i];
                    var index = 0;
                    for (int j = 0; j < cCount; j++)
                    {
                        var point = new string[2];
                        var item = cList[j];
                        if (i == 0)
                        {
                            // Category j gets the x value j; for example the managed AP category
                            // becomes ["3", its label].
                            d[j, 0] = index.ToString();
                            d[j, 1] = item;
                        }
                        point[0] = index.ToString();
                        // Each point's y value is that status's count for category j; for example
                        // the online series at j = 0 holds the summed online count of switches.
                        point[1] = statusCounts[lgList[i]][j].ToString();
                        chart.data.Add(point);
                        index++;

                    }
                    li.Add(chart);
                }
                var url = new StringBuilder();
                var dStatus = new StringBuilder();
                // Builds "label,url;" entries only for device kinds with at least one device, so
                // an empty kind shows no link. The last entry, for others, has no trailing ";",
                // for example "Switch,u1;Others,u5".
                if (switchS.Sum(o => o.Offline + o.Online + o.Unknown) > 0)
                {
                    dStatus.Append(cList[0]).Append(",").Append(CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_DevView)).Append(";");
                }
                if (wirelessControllers.Sum(o => o.Offline + o.Online + o.Unknown) > 0)
                {
                    dStatus.Append(cList[1]).Append(",")
                        .Append(CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_DevView, "tabType", "wirelessCtrl", true)).Append(";");
                }
                if (sAp.Sum(o => o.Offline + o.Online + o.Unknown) > 0)
                {
                    dStatus.Append(cList[2]).Append(",")
                        .Append(CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_DevView, "tabType", "standaloneAP", true)).Append(";");
                }
                if (mAp.Sum(o => o.Offline + o.Online + o.Unknown) > 0)
                {
                    dStatus.Append(cList[3]).Append(",")
                        .Append(CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_DevView, "tabType", "mgrAP", true)).Append(";");
                }
                if (others.Sum(o => o.Offline + o.Online + o.Unknown) > 0)
                {
                    dStatus.Append(cList[4]).Append(",")
                        .Append(CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_DevView, "tabType", "other", true));
                }
                // The chart is given the series list, the category axis, an empty string, the link
                // list, the url builder's text, null and ChartType.StackedBar.
                DevStatusBarChart.SubmitData(li, d, "", dStatus.ToString(), url.ToString(), null, ChartType.StackedBar);
            }
            else
            {
                LblDevNoData.Visible = true;
            }
        }

        /// <summary>
        /// 设备状态表格行绑定
        /// </summary>
        protected void GridDevStatus_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // 数据行
            var row = e.Row;
            // Only data rows carry a DashDevWorkStatus item; header and footer rows are left as
            // they are.
            if (row.RowType == DataControlRowType.DataRow)
            {
                // 当前行数据
                var item = row.DataItem as DashDevWorkStatus;

                // 总数
                var labTotal = row.FindControl("LabTotal") as Label;
                var hlinkDevType = row.FindControl("HlinkDevType") as HyperLink;

                var url = string.Empty;
                // The total column is online plus offline plus unknown, for example 4 + 1 + 0
                // gives "5".
                labTotal.Text = (item.Online + item.Offline + item.Unknown).ToString();
                // FormatDevTypeString returns the localized type name and also sets url to that
                // type's device-view link.
                hlinkDevType.Text = FormatDevTypeString(item.Key, out url);

                // The link stays active only for types that have devices, and never for the All
                // total row, whose URL has no tab filter.
                if ((item.Online + item.Offline + item.Unknown) > 0 && item.Key != DashDevKind.All)
                {
                    hlinkDevType.NavigateUrl = url;
                    hlinkDevType.ToolTip = Resources.Messages.Global_Link_DeviceView;
                    hlinkDevType.Attributes["onclick"] = "stopPP(arguments[0]);";
                }
                else
                {
                    CommonMethods.DisabledLink(hlinkDevType);
                }
            }
        }

        /// <summary>
        /// 设备状态条形图/表格切换
        /// </summary>
        protected void LbtnDevStatus_Click(object sender, EventArgs e)
        {
            // Shared by the bar and table buttons in the same way as the probe toggle; any sender
            // other than LbtnDevStatusTable selects the bar chart.
            var isTable = (sender as LinkButton).ClientID.Equals(LbtnDevStatusTable.ClientID);

            ImgDevStatusIcon.ImageUrl = isTable ? Constant.Table_Img : Constant.Bar_Img;
            ImgDevStatusIcon.ToolTip = isTable ? Resources.Messages.Global_Table : Resources.Messages.Global_BarChart;
            DevStatusBarChart.Visible = !isTable;
            divDevStatusGrid.Visible = isTable;

            if (isTable)
            {
                BindDevStatusGridData();
            }
            else
            {
                BindDevStatusBarData();
            }
        }

        /// <summary>
        /// 刷新设备状态数据
        /// </summary>
        protected void LbtnFreshDevRTData_Click(object sender, EventArgs e)
        {
            // The refresh rebinds whichever view is visible and then restarts the device status
            // timer inside the UPDevStatus update.
            if (divDevStatusGrid.Visible)
            {
                BindDevStatusGridData();
            }
            else
            {
                BindDevStatusBarData();
            }
            RegisterScript(UPDevStatus, "setDevStatusTimeout();");
        }

        /// <summary>
        /// Maps a device kind to its display name and a device-view URL with a tabType query value.
        /// Switch and any kind not listed go to the default branch and get the plain URL, as does
        /// All.
        /// </summary>
        private string FormatDevTypeString(DashDevKind d, out string devLinkUrl)
        {
            string devTypeStr = string.Empty;
            string url = CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_DevView);
            switch (d)
            {
                case DashDevKind.WirelessControler:
                    devTypeStr = Resources.Messages.Global_DevL1Class_WilCtl;
                    // The query string is appended with "?", so the base URL is assumed to have no
                    // query of its own.
                    url = string.Format("{0}?tabType={1}", url, "wirelessCtrl");
                    break;
                case DashDevKind.StandaloneAP:
                    devTypeStr = Resources.Messages.Global_DevL1Class_StandaloneAP;
                    url = string.Format("{0}?tabType={1}", url, "standaloneAP");
                    break;
                case DashDevKind.ManagedAP:
                    devTypeStr = Resources.Messages.Global_DevL1Class_ManagedAP;
                    url = string.Format("{0}?tabType={1}", url, "mgrAP");
                    break;
                case DashDevKind.All:
                    devTypeStr = Resources.Messages.DashEvtSmy_Total;
                    break;
                case DashDevKind.Other:
                    devTypeStr = Resources.Messages.Global_DevClass_Others;
                    url = string.Format("{0}?tabType={1}", url, "other");
                    break;
                default:
                    devTypeStr = Resources.Messages.Global_DevL1Class_Switch;
                    break;
            }
            devLinkUrl = url;
            return devTypeStr;
        }

        #endregion

        #region 主机资源及流量

        #region Grid PreRender

        /// <summary>
        /// Grid加载之前，让Grid有效支持table样式
        /// </summary>
        protected void Grid_PreRender(object sender, EventArgs e)
        {
            var grid = sender as GridView;
            // HeaderRow is null when the grid was bound to no rows, so empty grids are left alone.
            if (grid != null && grid.HeaderRow != null)
            {
                // Renders the header row inside a thead element with th cells instead of a plain
                // first tr.
                grid.HeaderRow.TableSection = TableRowSection.TableHeader;
                grid.UseAccessibleHeader = true;
            }
        }

        #endregion

        #region 主机性能信息

        /// <summary>
        /// 主机性能信息
        /// </summary>
        protected void GridCoreInfo_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // One row handler serves the four host-resource grids; the grid is identified by
            // comparing the sender's ClientID with each grid's ClientID.
            var grid = sender as GridView;
            var cId = grid.ClientID;
            var row = e.Row;

            var isGridCPU = cId.Equals(GridCoreSvrCPU.ClientID);
            var isGridRam = cId.Equals(GridCoreSvrRam.ClientID);
            var isGridTfc = cId.Equals(GridCoreSvrTfc.ClientID);
            var isGridStore = cId.Equals(GridCoreSvrStore.ClientID);

            if (row.RowType == DataControlRowType.DataRow)
            {
                var item = row.DataItem as CorePerformance;
                // The sender is known to be one of the four grids, but only data rows are read.
                // Each DataItem must be a CorePerformance.
                var tStamp = item.ExecTime;

                if (isGridCPU || isGridRam)
                {
                    // In real-time ("RT") mode the first cell is replaced with the full timestamp
                    // as yyyy-MM-dd HH:mm:ss; other time spans keep whatever the column template
                    // renders.
                    if ((isGridCPU && DDlistCoreSvrCPU.SelectedValue.Equals("RT")) ||
                        (isGridRam && DDListCoreSvrRam.SelectedValue.Equals("RT")))
                    {
                        row.Cells[0].Text = string.Format("{0:yyyy-MM-dd HH:mm:ss}", item.ExecTime);
                    }

                    var pBar = row.FindControl("PBar") as Panel;
                    var pBorder = row.FindControl("PBorder") as Panel;
                    var valueLab = row.FindControl("LabVal") as Label;
                    // CPU and Memory are percentages from 0 to 100, so dividing by 100 gives a
                    // fraction for the color thresholds; for example CPU 45 gives 0.45.
                    var percent = (isGridCPU ? item.CPU : item.Memory) / 100;

                    var bColorBgCss = string.Empty;
                    // Below 0.3 gets the first background, [0.3, 0.5) the second, [0.5, 0.7) the
                    // third, and 0.7 and above the last. For example, 45% lands in the second
                    // range.
                    if (percent < .3)
                    {
                        bColorBgCss = "background :#dddddd;";
                    }
                    else if (percent >= .3 && percent < .5)
                    {
                        bColorBgCss = "background :#709e2f;";
                    }
                    else if (percent >= .5 && percent < .7)
                    {
                        bColorBgCss = "background :#ffc000;";
                    }
                    else
                    {
                        bColorBgCss = "background :#f12b2b;";
                    }
                    pBorder.Attributes["style"] = "height:10px;width:100px;border:1px solid #dddddd";
                    // The bar's width is the raw percentage inside a 100px border, for example CPU
                    // 45.678 gives width:45.678%, while the label shows it rounded to two places
                    // as "45.68%".
                    pBar.Attributes["style"] = string.Format("float:left;width:{0}%;height:100%;{1}", isGridCPU ? item.CPU : item.Memory, bColorBgCss);
                    valueLab.Text = string.Format("{0}%", isGridCPU ? Math.Round(item.CPU, 2) : Math.Round(item.Memory, 2));
                }
                else if (isGridTfc)
                {
                    var labRx = row.FindControl("LabRx") as Label;
                    var labTx = row.FindControl("LabTx") as Label;
                    var labTotal = row.FindControl("LabTotal") as Label;

                    // The second argument of GetDynamicTfcValueString is true for both the RX and
                    // TX texts.
                    labRx.Text = CommonMethods.GetDynamicTfcValueString(item.TrafficRX, true);
                    labTx.Text = CommonMethods.GetDynamicTfcValueString(item.TrafficTX, true);

                    if (DDlistCoreSvrTfc.SelectedValue.Equals("RT"))
                    {
                        row.Cells[0].Text = string.Format("{0:yyyy-MM-dd HH:mm:ss}", item.ExecTime);
                    }
                }
                else if (isGridStore)
                {
                    if (DDlistCoreSvrStore.SelectedValue.Equals("RT"))
                    {
                        row.Cells[0].Text = string.Format("{0:yyyy-MM-dd HH:mm:ss}", item.ExecTime);
                    }
                    var labStorage = row.FindControl("LabStorage") as Label;
                    //FreePercent=Free/Total
                    //FreePercent*Total=Free
                    //Total-Free=UsedIsk
                    var usedMegabytes = 0d;
                    // Used space is derived from free space and free percent: used = free × (100 −
                    // FreePercent) / FreePercent. For example 200 free at 20% free gives 200 × 80
                    // / 20 = 800; the same value is stored in both variables.
                    var freeVal = usedMegabytes = item.FreeMegabytes * (100 - item.FreePercent) / item.FreePercent;
                    var stVal = string.Empty;
                    // GetRoundVal is tried with the arguments 3, 6 and 9, and the first result
                    // below 1000 is labelled GB, TB or PB. If none is below 1000, stVal stays
                    // empty.
                    if (CommonMethods.GetRoundVal(usedMegabytes, 3, true) < 1000)
                    {
                        stVal = string.Format("{0}GB", CommonMethods.GetRoundVal(usedMegabytes, 3, true));
                    }
                    else if (CommonMethods.GetRoundVal(usedMegabytes, 6, true) < 1000)
                    {
                        stVal = string.Format("{0}TB", CommonMethods.GetRoundVal(usedMegabytes, 6, true));
                    }
                    else if (CommonMethods.GetRoundVal(usedMegabytes, 9, true) < 1000)
                    {
                        stVal = string.Format("{0}PB", CommonMethods.GetRoundVal(usedMegabytes, 9, true));
                    }
                    labStorage.Text = stVal;
                }
            }
        }

        #endregion

        #region CPU/内存/DashTopTenTfc/DashTopTenError

        /// <summary>
        /// 内存/CPU等history/realTime表格显示按钮
        /// </summary>
        protected void LbtnCoreSvrTable_Click(object sender, EventArgs e)
        {
            // The sender must be a LinkButton; its ClientID chooses which of the four host panels
            // switches to table mode.
            var lbtn = sender as LinkButton;
            var lbtnId = lbtn.ClientID;

            //indicate the js init function
            var jsControl = string.Empty;

            if (lbtnId.Equals(LbtnCoreSvrCPUTable.ClientID))
            {
                jsControl = divCoreSvrCPUGrid.ClientID;

                // Hides the real-time panel, the history panel and the no-data label, then shows
                // the grid div and a table icon, before the grid is bound.
                SetCoreSvrTableShowStatus(ImgCoreSvrCPUIcon, PCPU, PCPUHistory, LabCoreCPUNoData, divCoreSvrCPUGrid);
                this.BindCoreInfoGrid(GridCoreSvrCPU, DDlistCoreSvrCPU, DlistCoreCPUCluster);
                // Timer scripts are registered only for cpu, ram and tfc; in RT mode the panel's
                // refresh timer is started, otherwise it is cleared.
                RegisterScript("cpu", true, DDlistCoreSvrCPU.SelectedValue.Equals("RT"));
            }
            else if (lbtnId.Equals(LbtnCoreSvrRamTable.ClientID))
            {
                jsControl = divCoreSvrRamGrid.ClientID;

                SetCoreSvrTableShowStatus(ImgCoreSvrRamIcon, PRAM, PRamHistory, LabCoreRamNoData, divCoreSvrRamGrid);
                this.BindCoreInfoGrid(GridCoreSvrRam, DDListCoreSvrRam, DlistCoreRamCluster);
                RegisterScript("ram", true, DDListCoreSvrRam.SelectedValue.Equals("RT"));
            }
            else if (lbtnId.Equals(LbtnCoreSvrTfcTable.ClientID))
            {
                jsControl = divCoreSvrTfcGrid.ClientID;

                SetCoreSvrTableShowStatus(ImgCoreSvrTfcIcon, PTfc, PTfcHistory, LabCoreTfcNoData, divCoreSvrTfcGrid);
                this.BindCoreInfoGrid(GridCoreSvrTfc, DDlistCoreSvrTfc, DlistCoreTfcCluster);
                RegisterScript("tfc", true, DDlistCoreSvrTfc.SelectedValue.Equals("RT"));
            }
            else if (lbtnId.Equals(LbtnCoreSvrStoreTable.ClientID))
            {
                // Remembers in ViewState that storage is in table mode, so a later storage
                // time-range or cluster change brings the grid back instead of the line chart.
                ViewState["gridVisible"] = true;
                jsControl = divCoreSvrStoreGrid.ClientID;
                SetCoreSvrTableShowStatus(ImgCoreSvrStoreHisIcon, PStorage, PStorageHistory, LabCoreStorageNoData, divCoreSvrStoreGrid);
                this.BindCoreInfoGrid(GridCoreSvrStore, DDlistCoreSvrStore, DlistCoreStorageCluster);
            }
            // Runs fixGridHeader on the grid div that was shown; if no button matched, jsControl
            // stays empty and the call gets ''.
            ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), string.Format("fixGridHeader('{0}');", jsControl), true);
        }

        /// <summary>
        /// 刷新图形信息
        /// </summary>
        protected void LbtnFreshCoreData_Click(object sender, EventArgs e)
        {
            var lbtn = sender as LinkButton;
            var lbtnId = lbtn.ClientID;

            var jsControl = string.Empty;
            var jsScript = string.Empty;

            // Each refresh button rebinds only its own grid and sets the script that restarts that
            // panel's timer.
            if (lbtnId.Equals(LbtnFreshCoreCPUData.ClientID))
            {
                jsControl = divCoreSvrCPUGrid.ClientID;
                jsScript = "setCoreTimeout('cpu');";

                this.BindCoreInfoGrid(GridCoreSvrCPU, DDlistCoreSvrCPU, DlistCoreCPUCluster);
            }
            else if (lbtnId.Equals(LbtnFreshCoreRamData.ClientID))
            {
                jsControl = divCoreSvrRamGrid.ClientID;
                jsScript = "setCoreTimeout('ram');";

                this.BindCoreInfoGrid(GridCoreSvrRam, DDListCoreSvrRam, DlistCoreRamCluster);
            }
            else if (lbtnId.Equals(LbtnFreshCoreTfcData.ClientID))
            {
                jsControl = divCoreSvrTfcGrid.ClientID;
                jsScript = "setCoreTimeout('tfc');";

                this.BindCoreInfoGrid(GridCoreSvrTfc, DDlistCoreSvrTfc, DlistCoreTfcCluster);
            }
            else if (lbtnId.Equals(LbtnFreshCoreStorageData.ClientID))
            {
                // The storage refresh rebinds the storage pie instead of a grid, and leaves
                // jsControl empty.
                this.BindCoreSvrStorePieData();
                jsScript = "setCoreTimeout('storage');";
            }

            ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), string.Format("fixGridHeader('{0}');{1}", jsControl, jsScript), true);
        }

        /// <summary>
        /// 主机CPU/内存/存储等History图形切换
        /// </summary>
        protected void LbtnCoreSvrChart_Click(object sender, EventArgs e)
        {
            var lbtn = sender as LinkButton;
            var lbtnId = lbtn.ClientID;

            // Each chart button hands its own time-range dropdown and type key to
            // ShowCoreSvrChart, which picks real-time or history from the dropdown value.
            if (lbtnId.Equals(LbtnCoreSvrCPULine.ClientID))
            {
                ShowCoreSvrChart(DDlistCoreSvrCPU, "cpu");
                return;
            }
            if (lbtnId.Equals(LbtnCoreSvrRamLine.ClientID))
            {
                ShowCoreSvrChart(DDListCoreSvrRam, "ram");
                return;
            }
            if (lbtnId.Equals(LbtnCoreSvrTfcLine.ClientID))
            {
                ShowCoreSvrChart(DDlistCoreSvrTfc, "tfc");
                return;
            }
            if (lbtnId.Equals(LbtnCoreSvrStoreLine.ClientID))
            {
                // Clears the storage table flag, so later storage dropdown changes show the chart
                // view.
                ViewState["gridVisible"] = false;

                ShowCoreSvrChart(DDlistCoreSvrStore, "storage");
            }
        }

        /// <summary>
        /// 动态下拉框且带回调的事件处理
        /// </summary>
        protected void DDlistCoreSvr_SelectedIndexChanged(object sender, EventArgs e)
        {
            var ddlist = sender as DropDownList;
            var clientId = ddlist.ClientID;
            // "RT" means real time; any other value is a history time span.
            var isRelTime = ddlist.SelectedValue.Equals("RT");

            if (clientId.Equals(DDlistCoreSvrCPU.ClientID))
            {
                // In real time the cluster dropdown does not post back; its onchange calls
                // coreCustomAjaxChart for that panel instead. In history mode it posts back and
                // reaches DDlistCoreSvrCluster_SelectedIndexChanged.
                DlistCoreCPUCluster.AutoPostBack = !isRelTime;
                DlistCoreCPUCluster.Attributes["onchange"] = isRelTime ? "coreCustomAjaxChart('cpu')" : string.Empty;

                SetCoreCtrlTimeRangeChangeStatus(divCoreSvrCPUGrid, GridCoreSvrCPU, ddlist, DlistCoreCPUCluster, "cpu");
            }
            else if (clientId.Equals(DDListCoreSvrRam.ClientID))
            {
                DlistCoreRamCluster.AutoPostBack = !isRelTime;
                DlistCoreRamCluster.Attributes["onchange"] = isRelTime ? "coreCustomAjaxChart('ram')" : string.Empty;

                SetCoreCtrlTimeRangeChangeStatus(divCoreSvrRamGrid, GridCoreSvrRam, ddlist, DlistCoreRamCluster, "ram");
            }
            else if (clientId.Equals(DDlistCoreSvrTfc.ClientID))
            {
                DlistCoreTfcCluster.AutoPostBack = !isRelTime;
                DlistCoreTfcCluster.Attributes["onchange"] = isRelTime ? "coreCustomAjaxChart('tfc')" : string.Empty;

                SetCoreCtrlTimeRangeChangeStatus(divCoreSvrTfcGrid, GridCoreSvrTfc, ddlist, DlistCoreTfcCluster, "tfc");
            }
            else if (clientId.Equals(DDlistCoreSvrStore.ClientID))
            {
                // A missing ViewState entry counts as false, so before any table toggle the
                // storage panel uses the chart.
                var gridVisible = ViewState["gridVisible"] != null && (bool)ViewState["gridVisible"];

                // In real time only the pie button is offered; in history the line button is
                // offered and the history panel shows only when the grid is not in use.
                LbtnCoreSvrStoreShowLine.Visible = !isRelTime;
                LbtnCoreSvrStoreShowPie.Visible = isRelTime;
                PStorageHistory.Visible = !isRelTime && !gridVisible;
                PStorage.Visible = isRelTime;

                // Registered against UpdatePanelStorage so the storage timer is started in real
                // time and cleared otherwise.
                ScriptManager.RegisterStartupScript(UpdatePanelStorage, UpdatePanelStorage.GetType(),
                        CommonMethods.GetUniqueScriptName(), isRelTime ? "setCoreTimeout('storage');" : "clearCoreTimeout('storage');", true);

                if (isRelTime)
                {
                    this.BindCoreSvrStorePieData();

                    // Real-time storage always shows the pie, so the no-data label and the grid
                    // are hidden whether or not table mode is set.
                    LabCoreStorageNoData.Visible = false;
                    divCoreSvrStoreGrid.Visible = false;
                    ImgCoreSvrStoreRTIcon.ImageUrl = Constant.PieG_Img;
                    ImgCoreSvrStoreRTIcon.ToolTip = Resources.Messages.Global_PieChart;
                }
                else
                {
                    if (gridVisible)
                    {
                        divCoreSvrStoreGrid.Visible = true;
                    }
                    ImgCoreSvrStoreHisIcon.ImageUrl = gridVisible ? Constant.Table_Img : Constant.Line_Img;
                    ImgCoreSvrStoreHisIcon.ToolTip = gridVisible ? Resources.Messages.Global_Table : Resources.Messages.Global_LineChart;
                    // With the grid visible the grid is rebound; otherwise ShowCoreSvrChart draws
                    // the history chart for the new time span.
                    SetCoreCtrlTimeRangeChangeStatus(divCoreSvrStoreGrid, GridCoreSvrStore, ddlist, DlistCoreStorageCluster, "storage");
                }
            }
        }

        /// <summary>
        /// Cluster的回调事件处理
        /// </summary>
        protected void DDlistCoreSvrCluster_SelectedIndexChanged(object sender, EventArgs e)
        {
            var ddlist = sender as DropDownList;
            var clientId = ddlist.ClientID;

            if (clientId.Equals(DlistCoreCPUCluster.ClientID))
            {
                SetCoreCtrlTimeRangeChangeStatus(divCoreSvrCPUGrid, GridCoreSvrCPU, DDlistCoreSvrCPU, ddlist, "cpu");
            }
            else if (clientId.Equals(DlistCoreRamCluster.ClientID))
            {
                SetCoreCtrlTimeRangeChangeStatus(divCoreSvrRamGrid, GridCoreSvrRam, DDListCoreSvrRam, ddlist, "ram");
            }
            else if (clientId.Equals(DlistCoreTfcCluster.ClientID))
            {
                SetCoreCtrlTimeRangeChangeStatus(divCoreSvrTfcGrid, GridCoreSvrTfc, DDlistCoreSvrTfc, ddlist, "tfc");
            }
            else if (clientId.Equals(DlistCoreStorageCluster.ClientID))
            {
                // The time range is read from the storage time-span dropdown, because the sender
                // here is the cluster dropdown.
                var isRelTime = DDlistCoreSvrStore.SelectedValue == "RT";
                var gridVisible = ViewState["gridVisible"] != null && (bool)ViewState["gridVisible"];

                LbtnCoreSvrStoreShowLine.Visible = !isRelTime;
                LbtnCoreSvrStoreShowPie.Visible = isRelTime;
                PStorageHistory.Visible = !isRelTime && !gridVisible;
                PStorage.Visible = isRelTime;

                ScriptManager.RegisterStartupScript(UpdatePanelStorage, UpdatePanelStorage.GetType(),
                    CommonMethods.GetUniqueScriptName(), isRelTime ? "setCoreTimeout('storage');" : "clearCoreTimeout('storage');", true);

                if (isRelTime)
                {
                    // The pie reads DlistCoreStorageCluster.SelectedValue, so a cluster change
                    // shows the new cluster's storage at once.
                    this.BindCoreSvrStorePieData();

                    divCoreSvrStoreGrid.Visible = false;
                    ImgCoreSvrStoreRTIcon.ImageUrl = Constant.PieG_Img;
                    ImgCoreSvrStoreRTIcon.ToolTip = Resources.Messages.Global_PieChart;
                }
                else
                {
                    if (gridVisible)
                    {
                        divCoreSvrStoreGrid.Visible = true;
                    }
                    ImgCoreSvrStoreHisIcon.ImageUrl = gridVisible ? Constant.Table_Img : Constant.Line_Img;
                    ImgCoreSvrStoreHisIcon.ToolTip = gridVisible ? Resources.Messages.Global_Table : Resources.Messages.Global_LineChart;
                    SetCoreCtrlTimeRangeChangeStatus(divCoreSvrStoreGrid, GridCoreSvrStore, DDlistCoreSvrStore, ddlist, "storage");
                }
            }
        }

        #endregion

        #region Helper

        /// <summary>
        /// 绑定主机性能4个图形（506）的底层数据
        /// </summary>
        /// <param name="coreInfoGrid">数据对应的GridView</param>
        /// <param name="ddlistTimeSpan">时间范围下拉框</param>
        /// <param name="dlistCoreCluster">Cluster下拉框</param>
        private void BindCoreInfoGrid(GridView coreInfoGrid, DropDownList ddlistTimeSpan, DropDownList dlistCoreCluster)
        {
            // The time-span value, including "RT", is parsed as a DataTimeSpan member name; a
            // value that is not a member name makes Enum.Parse throw ArgumentException. The
            // cluster dropdown's selected Key picks the cluster.
            var data = client.GetClusterCoreData((DataTimeSpan)Enum.Parse(typeof(DataTimeSpan), ddlistTimeSpan.SelectedValue), dlistCoreCluster.SelectedValue);
            if (data != null)
            {
                // Rows are shown newest first; a null result leaves the grid as it was.
                data = data.OrderByDescending(c => c.ExecTime).ToList();
                coreInfoGrid.DataSource = data;
                coreInfoGrid.DataBind();
            }
        }

        /// <summary>
        /// 显示History图形状态
        /// </summary>
        /// <param name="ddlistTimeRange">时间范围下拉列表框</param>
        /// <param name="coreSvrChartType">主机性能信息类型</param>
        private void ShowCoreSvrChart(DropDownList ddlistTimeRange, string coreSvrChartType)
        {
            bool hasData = false;
            var isRelTime = ddlistTimeRange.SelectedValue.Equals("RT");
            Image showTypeIcon = null;
            Panel realTimePanel = null, historyPanel = null;
            Label noData = null;
            HtmlGenericControl divGird = null;

            // Only the history branch fetches data here. The real-time branch only registers the
            // client script that draws the chart through coreCustomAjaxChart.
            if (!isRelTime)
            {
                var unit = "%";
                var datas = new Dictionary<string, List<double>>();
                var historyChart = default(BaseChartControl);

                //set the chart data
                List<CorePerformance> chartData = null;
                switch (coreSvrChartType)
                {
                    case "cpu": //cpu
                        chartData = client.GetClusterCoreData((DataTimeSpan)Enum.Parse(typeof(DataTimeSpan), ddlistTimeRange.SelectedValue), DlistCoreCPUCluster.SelectedValue);
                        if (chartData != null && chartData.Any())
                        {
                            //unit of CPU Usage is %
                            datas[Resources.Messages.DashTopTenCPU_CPUUtilization] = chartData.Select(c => Math.Round(c.CPU, 2)).ToList();
                        }
                        historyChart = CPUHistory;
                        // CPU and memory charts have a fixed 0 to 100 Y axis because the values
                        // are percentages.
                        historyChart.ChartOptions.YaxisMin = 0;
                        historyChart.ChartOptions.YaxisMax = 100;
                        break;
                    case "ram":
                        chartData = client.GetClusterCoreData((DataTimeSpan)Enum.Parse(typeof(DataTimeSpan), ddlistTimeRange.SelectedValue), DlistCoreRamCluster.SelectedValue);
                        if (chartData != null && chartData.Any())
                        {
                            //unit of memory usage is %
                            datas[Resources.Messages.DashTopTenRam_MemoryUtilization] = chartData.Select(c => Math.Round(c.Memory, 2)).ToList();
                        }
                        historyChart = RamHistory;
                        historyChart.ChartOptions.YaxisMin = 0;
                        historyChart.ChartOptions.YaxisMax = 100;
                        break;
                    case "tfc": //流量
                        chartData = client.GetClusterCoreData((DataTimeSpan)Enum.Parse(typeof(DataTimeSpan), ddlistTimeRange.SelectedValue), DlistCoreTfcCluster.SelectedValue);
                        if (chartData != null && chartData.Any())
                        {
                            // The unit comes from the mean of the average TX and average RX; for
                            // example averages of 3 and 5 give 4, and GetDynamicTfcUnit also
                            // returns the rounding used below.
                            var avgTX = chartData.Select(c => c.TrafficTX).Average();
                            var avgRX = chartData.Select(c => c.TrafficRX).Average();
                            var avgSpeed = (avgTX + avgRX) / 2;
                            var round = 0;
                            unit = CommonMethods.GetDynamicTfcUnit(avgSpeed, out round, true) + "bps";
                            // Each value is multiplied by 8 before rounding, and the unit text
                            // ends in "bps".
                            datas["TX"] = chartData.Select(c => CommonMethods.GetRoundVal(c.TrafficTX * 8, round, false)).ToList();
                            datas["RX"] = chartData.Select(c => CommonMethods.GetRoundVal(c.TrafficRX * 8, round, false)).ToList();
                        }
                        historyChart = TfcHistory;
                        break;
                    case "storage": //存储
                        chartData = client.GetClusterCoreData((DataTimeSpan)Enum.Parse(typeof(DataTimeSpan), ddlistTimeRange.SelectedValue), DlistCoreStorageCluster.SelectedValue);
                        if (chartData != null && chartData.Any())
                        {
                            // Used is (Free / 1000) × (100 / FreePercent − 1) and Available is
                            // Free / 1000, both to two places; for example 2000 free at 25% gives
                            // used 2 × 3 = 6 and available 2, in the "GB" unit set below.
                            datas[Resources.Messages.Global_Used] = chartData.Select(c => Math.Round((c.FreeMegabytes / 1000) * ((100d / c.FreePercent) - 1), 2)).ToList();
                            datas[Resources.Messages.Global_Avaliable] = chartData.Select(c => Math.Round((c.FreeMegabytes / 1000), 2)).ToList();
                        }
                        unit = "GB";
                        historyChart = StorageHisory;
                        break;
                }

                // With no rows, hasData stays false and the no-data label is shown instead of the
                // history panel.
                if (chartData != null && chartData.Any())
                {
                    hasData = true;

                    // The timestamps are sorted ascending for the X axis, while the series values
                    // in datas keep the order the service returned.
                    var timeSpans = chartData.Select(t => t.ExecTime).OrderBy(t => t).ToList();
                    SetCoreHistoryChartData(ddlistTimeRange, historyChart, timeSpans, datas, unit, coreSvrChartType.Equals("storage"));
                }

                // clearReal stops the real-time drawing for this type whenever history is shown,
                // even when there is no data.
                RegisterScript(this, string.Format("clearReal('{0}');", coreSvrChartType));
            }
            else
            {
                // Real-time storage registers nothing here; the storage dropdown handlers bind its
                // pie separately.
                if (!coreSvrChartType.Equals("storage"))
                {
                    //register real time chart js
                    RegisterScript(coreSvrChartType, false, true);
                }
            }

            //set images and lablels
            switch (coreSvrChartType)
            {
                case "cpu":
                    showTypeIcon = ImgCoreSvrCPUIcon;
                    realTimePanel = PCPU;
                    historyPanel = PCPUHistory;
                    noData = LabCoreCPUNoData;
                    divGird = divCoreSvrCPUGrid;
                    break;
                case "ram":
                    showTypeIcon = ImgCoreSvrRamIcon;
                    realTimePanel = PRAM;
                    historyPanel = PRamHistory;
                    noData = LabCoreRamNoData;
                    divGird = divCoreSvrRamGrid;
                    break;
                case "tfc":
                    showTypeIcon = ImgCoreSvrTfcIcon;
                    realTimePanel = PTfc;
                    historyPanel = PTfcHistory;
                    noData = LabCoreTfcNoData;
                    divGird = divCoreSvrTfcGrid;
                    break;
                case "storage":
                    showTypeIcon = ImgCoreSvrStoreHisIcon;
                    realTimePanel = PStorage;
                    historyPanel = PStorageHistory;
                    noData = LabCoreStorageNoData;
                    divGird = divCoreSvrStoreGrid;
                    break;
            }

            // Only the four keys "cpu", "ram", "tfc" and "storage" set the controls; any other key
            // leaves them null and this call would throw NullReferenceException.
            SetCoreSvrChartShowStaus(showTypeIcon, realTimePanel, historyPanel, noData, divGird, isRelTime, hasData);
        }

        /// <summary>
        /// 设置资源/流量图形显示类型改变时的主机资源/流量的状态
        /// </summary>
        private void SetCoreCtrlTimeRangeChangeStatus(HtmlGenericControl gridDiv, GridView grid, DropDownList ddlistTimeRange, DropDownList dlistCoreCluster, string coreType)
        {
            // The grid div's visibility is the only test of table versus chart mode; a table
            // rebinds the data, otherwise the chart is redrawn.
            if (gridDiv.Visible)
            {
                this.BindCoreInfoGrid(grid, ddlistTimeRange, dlistCoreCluster);
                ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), string.Format("fixGridHeader('{0}');", gridDiv.ClientID), true);
                if (!coreType.Equals("storage"))
                {
                    // Storage gets no timer script here; its timer is managed by the storage
                    // dropdown handlers.
                    RegisterScript(coreType, true, ddlistTimeRange.SelectedValue.Equals("RT"));
                }
            }
            else
            {
                ShowCoreSvrChart(ddlistTimeRange, coreType);
            }
        }

        /// <summary>
        /// Turns each named series into [x, y] string points, with x taken from timeSpans at the
        /// same index, so each series list needs at least as many values as there are timestamps.
        /// It then hands the lines, the last timestamp, the unit and the chart control to
        /// SetDashboardAreaLineData and InitView.
        /// </summary>
        private void SetCoreHistoryChartData(DropDownList ddlistTimeSpan, BaseChartControl chartCtrl, List<DateTime> timeSpans, Dictionary<string, List<double>> datas, string unit, bool isStore = false)
        {
            var lines = new List<ChartData>();
            var itemCount = datas.Count;
            var pointCount = timeSpans.Count;

            var lables = datas.Keys.ToList();

            //X-axis should be milliseconds, side from js this param is "0"
            var xAxis = timeSpans.Select(e => ((e - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds).ToString()).ToList();

            for (int i = 0; i < itemCount; i++)
            {
                var chart = new ChartData
                {
                    data = new List<string[]>(),
                    label = lables[i]
                };
                for (int j = 0; j < pointCount; j++)
                {
                    var d = datas[lables[i]][j];
                    var point = new string[2];
                    point[0] = xAxis[j];
                    // Each y value is formatted with the current culture's default double format.
                    point[1] = String.Format("{0}", d);
                    chart.data.Add(point);
                }
                lines.Add(chart);
            }

            // timeSpans is not empty when ShowCoreSvrChart calls this, so LastOrDefault returns
            // the newest timestamp rather than DateTime's default.
            CommonMethods.SetDashboardAreaLineData(ddlistTimeSpan, lines, chartCtrl, timeSpans.LastOrDefault());
            // The unit is set after the area-line data and before InitView, so the chart starts
            // with the unit in place.
            chartCtrl.ChartOptions.Unit = unit;
            chartCtrl.InitView();
        }

        /// <summary>
        /// 设置History状态
        /// </summary>
        private void SetCoreSvrChartShowStaus(Image showTypeIcon, Panel realPanel, Panel historyPanel, Label nodata, HtmlGenericControl divCoreInfoGrid, bool isRT, bool hasData)
        {
            showTypeIcon.ImageUrl = Constant.Line_Img;
            showTypeIcon.ToolTip = Resources.Messages.Global_LineChart;
            // Real time shows only the real-time panel; history shows the history panel when there
            // is data and the no-data label when there is none; the grid is always hidden.
            realPanel.Visible = isRT;
            historyPanel.Visible = isRT ? false : hasData;
            nodata.Visible = !isRT && !hasData;
            divCoreInfoGrid.Visible = false;
        }

        /// <summary>
        /// 设置Grid状态
        /// </summary>
        private void SetCoreSvrTableShowStatus(Image showTypeIcon, Panel realPanel, Panel historyPanel, Label nodata, HtmlGenericControl divCoreInfoGrid)
        {
            // Switches a host panel to table mode: table icon, grid shown, and both chart panels
            // and the no-data label hidden.
            showTypeIcon.ImageUrl = Constant.Table_Img;
            showTypeIcon.ToolTip = Resources.Messages.Global_Table;
            divCoreInfoGrid.Visible = true;
            realPanel.Visible = false;
            historyPanel.Visible = false;
            nodata.Visible = false;
        }

        /// <summary>
        /// 递归找控件
        /// </summary>
        /// <param name="Root">容器</param>
        /// <param name="Id">根据客户端Id找控件</param>
        public Control FindControlRecursive(Control Root, string Id)
        {
            // Depth-first search comparing ClientID, not ID; it returns the first match in tree
            // order, or null when nothing under Root matches.
            if (Root.ClientID == Id)
                return Root;

            foreach (Control Ctl in Root.Controls)
            {
                var FoundCtl = this.FindControlRecursive(Ctl, Id);
                if (FoundCtl != null)
                {
                    return FoundCtl;
                }
            }

            return null;
        }

        /// <summary>
        /// 获取Cluster下拉框的集合
        /// </summary>
        /// <returns>Cluster下拉框集合</returns>
        private Dictionary<string, DropDownList> GetClusterDDlist()
        {
            // The keys double as CSS class names for the dropdowns in OnLoad, so changing one
            // changes the rendered class.
            Dictionary<string, DropDownList> ddlistCoreCluster = new Dictionary<string, DropDownList>();
            ddlistCoreCluster.Add("cpuCluster", DlistCoreCPUCluster);
            ddlistCoreCluster.Add("ramCluster", DlistCoreRamCluster);
            ddlistCoreCluster.Add("tfcCluster", DlistCoreTfcCluster);
            ddlistCoreCluster.Add("storeCluster", DlistCoreStorageCluster);
            return ddlistCoreCluster;
        }

        #endregion

        #endregion

        #region 主机存储

        /// <summary>
        /// 绑定主机存储（本地磁盘）饼状图数据
        /// </summary>
        private void BindCoreSvrStorePieData()
        {
            // The storage pie is drawn for the cluster selected in the storage cluster dropdown,
            // whatever the time range.
            ComDashStorage.SubmitData(DlistCoreStorageCluster.SelectedValue);
        }

        #endregion

        #region 回调/Helper

        /// <summary>
        /// 刷新主机性能四个图形（506）
        /// </summary>
        /// <param name="coreInfoType">主机性能信息类型</param>
        /// <param name="isTable">是否是表格</param>
        /// <param name="isRT">是否是实时</param>
        private void RegisterScript(string coreInfoType, bool isTable, bool isRT)
        {
            string cusScript = string.Empty;
            if (isTable)
            {
                // For a table, clearReal is always sent and the timer is started in RT or cleared
                // otherwise; for example ("cpu", true, true) gives
                // "clearReal('cpu');setCoreTimeout('cpu');".
                cusScript = string.Format("clearReal('{1}');{0}('{1}');", isRT ? "setCoreTimeout" : "clearCoreTimeout", coreInfoType);
            }
            else
            {
                // For a chart, the timer is cleared and the chart is redrawn by ajax, for example
                // "clearCoreTimeout('ram');coreCustomAjaxChart('ram');".
                cusScript = string.Format("clearCoreTimeout('{0}');coreCustomAjaxChart('{0}');", coreInfoType);
            }
            ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), cusScript, true);
        }

        private void RegisterScript(Control ctrl, string scriptContent)
        {
            // The script is registered under the given control, such as an update panel or the
            // page, with a unique key so repeated registrations in one request are all kept.
            ScriptManager.RegisterStartupScript(ctrl, ctrl.GetType(), CommonMethods.GetUniqueScriptName(), scriptContent, true);
        }

        #endregion

        #endregion
    }
}
