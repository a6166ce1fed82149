/*
 * Code-behind for a dashboard overview page that shows probe status, device work status and the
 * core server's CPU, memory, traffic and storage figures. On first load it fills the widgets and
 * registers the client script that makes the panels sortable. On postback it reads the form's
 * event target and routes dropdown changes to the matching child control or to the core-server
 * handler. Each core-server widget switches between a real-time view, a history chart and a grid.
 * The selected time range comes from the widget's dropdown, and a storage grid-or-chart flag is
 * kept in ViewState across postbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Master;
using YYControls;
using DataModel = RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Dashboard
{
    public partial class General2 : BasePage
    {
        /// <summary>
        /// Shared device-manager client taken from DataPool. Every bind method on this page reads
        /// its data through this one instance.
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;

        /// <summary>
        /// Hides the base Master property so the page can set members of the DviewCoreWeb master,
        /// such as PageTitle, without casting each time.
        /// </summary>
        public new DviewCoreWeb Master { get { return (DviewCoreWeb)base.Master; } }

        /// <summary>
        /// First load sets titles, checks discovery rules, binds the probe, device and storage
        /// widgets, and registers the sortable-panel script. A postback only dispatches the
        /// dropdown that raised it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!IsPostBack)
            {
                // Sets both the browser title and the master page's heading from the same resource
                // string.
                Title = Resources.Messages.Site_Overview_title;
                Master.PageTitle = Resources.Messages.Site_Overview_title;
                ShowEmptyRuleMsg();
                BindProbePieData();
                BindDevStatusGridData();
                BindCoreSvrStorePieData();

                // Passes two alternatives to CommonMethods.SetAuthorization. One starts SortableDB
                // with no drag callbacks and a true flag; the other passes dashDrapStart and
                // dashDrapUpdate. Which one runs is decided inside SetAuthorization.
                CommonMethods.SetAuthorization(
                    () => ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(),
                                                              "SortableDB(null,null,true);", true),
                    () =>
                    ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(),
                                                        "SortableDB(dashDrapStart, dashDrapUpdate);", true));
            }
            else
            {
                // __EVENTTARGET holds the UniqueID of the control that posted back. It is empty
                // when the postback came from something that did not use __doPostBack.
                var eventTarget = Request.Form[Constant.__EVENTTARGET];
                if (!string.IsNullOrEmpty(eventTarget))
                {
                    // A UniqueID uses '$' between naming containers while a ClientID uses '_', so
                    // the separators are swapped before comparing. For example, "A$B" becomes
                    // "A_B", which then matches a ClientID.
                    eventTarget = eventTarget.Replace("$", "_");
                    if (eventTarget.Equals(DashTopTenRam.DDListId))
                    {
                        // Each child handler is called directly with null sender and args. The
                        // handlers must therefore work out their own state rather than read it
                        // from the parameters.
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
                    else if (eventTarget.Equals(DDlistCoreSvrCPU.ClientID)
                        || eventTarget.Equals(DDListCoreSvrRam.ClientID)
                        || eventTarget.Equals(DDlistCoreSvrStore.ClientID)
                        || eventTarget.Equals(DDlistCoreSvrTfc.ClientID))
                    {
                        // The core-server handler casts its sender to DropDownList, so the real
                        // dropdown is looked up by ClientID and passed in instead of null.
                        DDlistCoreSvr_SelectedIndexChanged(FindControlRecursive(this.Page, eventTarget), null);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the "empty rule" popup when the local probe and all active licensed probes
        /// together have no discovery rules.
        /// </summary>
        private void ShowEmptyRuleMsg()
        {
            // Licensed probe list from the service; it may be null or empty, and both cases are
            // handled below.
            List<ProbeInfo> licList = client.GetProbeLicenseInfos();
            List<ProbeInfo> probInfoList = new List<ProbeInfo>();
            // Looks up the probe whose serial is "local". It is added only when the lookup returns
            // a probe.
            ProbeInfo local = client.GetProbeInfoById(client.GetProbeIdBySN("local"));
            if (local != null)
            {
                probInfoList.Add(local);
            }
            if (licList != null && licList.Any())
            {
                // Inactive licensed probes are dropped, so their rules do not count toward the
                // total.
                licList = licList.Where(p => p.Active).ToList();
                if (licList != null && licList.Any())
                {
                    probInfoList.AddRange(licList);
                }
            }
            if (probInfoList != null)
            {
                // Sum over an empty list is 0, so having no probes at all also triggers the popup.
                int ruleCounts = probInfoList.Sum(p => p.DiscRuleNum);
                if (ruleCounts == 0)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), string.Format("subWindowShow('emptyRuleMsg','{0}');", Resources.Messages.General_Tips), true);
                }
            }
        }

        /// <summary>
        /// Refreshes the probe pie widget. The child control gathers its own data.
        /// </summary>
        private void BindProbePieData()
        {
            ProbeDashboard.SubmitData();
        }

        /// <summary>
        /// Builds a two-row source for the probe grid: an online count and an offline count, each
        /// keyed by its localized status text. GridProbe_RowDataBound reads each row back as a
        /// KeyValuePair&lt;string,int&gt;.
        /// </summary>
        private void BindProbeGridData()
        {
            var dashInfo = client.GetDashboardInfo(CommonMethods.UserGroupID);
            // When the service returns null, the grid keeps whatever it was bound to before.
            if (dashInfo != null)
            {
                var dict = new Dictionary<string, int> {
                { Resources.Messages.Global_Status_Online,dashInfo.RunningProbe},
                {Resources.Messages.Global_Status_Offline ,dashInfo.StoppingProbe}};
                GridProbe.DataSource = dict;
                GridProbe.DataBind();
            }
        }

        private void BindDevStatusGridData()
        {
        }


        /// <summary>
        /// Maps a device kind to its display text and returns, through devLinkUrl, the device-view
        /// URL with a tabType query.
        /// </summary>
        private string FormatDevTypeString(DashDevKind d, out string devLinkUrl)
        {
            string devType = string.Empty;
            // Base device-view URL. Switch (via default) and All keep it without a tabType
            // parameter.
            string devUrl = CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_DevView);
            switch (d)
            {
                case DashDevKind.WirelessControler:
                    devType = Resources.Messages.Global_DevL1Class_WilCtl;
                    // Example: with a base of "/x", a wireless controller gets
                    // "/x?tabType=wirelessCtrl".
                    devUrl = string.Format("{0}?tabType={1}", devUrl, "wirelessCtrl");
                    break;
                case DashDevKind.StandaloneAP:
                    devType = Resources.Messages.Global_DevL1Class_StandaloneAP;
                    devUrl = string.Format("{0}?tabType={1}", devUrl, "standaloneAP");
                    break;
                case DashDevKind.ManagedAP:
                    devType = Resources.Messages.Global_DevL1Class_ManagedAP;
                    devUrl = string.Format("{0}?tabType={1}", devUrl, "mgrAP");
                    break;
                case DashDevKind.All:
                    devType = Resources.Messages.DashEvtSmy_Total;
                    break;
                case DashDevKind.Other:
                    devType = Resources.Messages.Global_DevClass_Others;
                    devUrl = string.Format("{0}?tabType={1}", devUrl, "other");
                    break;
                // Any kind not listed above, including Switch, is shown as a switch.
                default://switch
                    devType = Resources.Messages.Global_DevL1Class_Switch;
                    break;
            }
            devLinkUrl = devUrl;
            return devType;
        }

        /// <summary>
        /// Builds the stacked bar chart of device states. There is one series per state (online,
        /// offline, unknown), and each series has five points, one per device category.
        /// </summary>
        private void BindDevStatusBarData()
        {
            var dInfos = client.GetDeviceWorkStatus(CommonMethods.UserGroupID);
            // With no status rows, no chart data is sent and only the "no data" label is shown.
            if (dInfos != null && dInfos.Any())
            {
                List<ChartData> dataList = new List<ChartData>();
                // Rows are grouped by kind. Several rows of the same kind are summed below, and a
                // kind with no rows sums to 0.
                List<RennoNor.MitaLix.CoreServerWeb.DeviceManager.DashDevWorkStatus> switchList = dInfos.Where(d => d.Key == DashDevKind.Switch).ToList();
                List<RennoNor.MitaLix.CoreServerWeb.DeviceManager.DashDevWorkStatus> wilctlList = dInfos.Where(d => d.Key == DashDevKind.WirelessControler).ToList();
                List<RennoNor.MitaLix.CoreServerWeb.DeviceManager.DashDevWorkStatus> siginList = dInfos.Where(d => d.Key == DashDevKind.StandaloneAP).ToList();
                List<RennoNor.MitaLix.CoreServerWeb.DeviceManager.DashDevWorkStatus> accessList = dInfos.Where(d => d.Key == DashDevKind.ManagedAP).ToList();
                List<RennoNor.MitaLix.CoreServerWeb.DeviceManager.DashDevWorkStatus> otherList = dInfos.Where(d => d.Key == DashDevKind.Other).ToList();
                // Each list holds five counts in the same category order as xAxisList: switch,
                // wireless controller, standalone AP, managed AP, other. Index j below relies on
                // that order.
                var data = new Dictionary<string, List<int>> {
                        {Resources.Messages.Global_Status_Online,new List<int>{switchList.Sum(t=>t.Online),wilctlList.Sum(t=>t.Online),
                                                                               siginList.Sum(t=>t.Online), accessList.Sum(t=>t.Online),otherList.Sum(t=>t.Online)}},
                        {Resources.Messages.Global_Status_Offline,new List<int>{switchList.Sum(t=>t.Offline),wilctlList.Sum(t=>t.Offline),
                                                                                 siginList.Sum(t=>t.Offline),accessList.Sum(t=>t.Offline),otherList.Sum(t=>t.Offline)}},
                         { Resources.Messages.Global_Status_Unknown,new List<int>{switchList.Sum(t=>t.Unknown),wilctlList.Sum(t=>t.Unknown),
                                                                         siginList.Sum(t=>t.Unknown),accessList.Sum(t=>t.Unknown),otherList.Sum(t=>t.Unknown)}}};
                List<string> labelList = data.Keys.ToList();
                List<string> xAxisList = new List<string>() { Resources.Messages.Global_DevL1Class_Switch, Resources.Messages.Global_DevL1Class_WilCtl, Resources.Messages.Global_DevL1Class_StandaloneAP, Resources.Messages.Global_DevL1Class_ManagedAP, Resources.Messages.Global_DevClass_Others };//5种设备类别
                int labelCount = data.Count;
                int xAxisCount = xAxisList.Count;
                // Maps each x index to its category label for the chart. The first dimension is
                // fixed at 5 to match the five categories.
                string[,] id_state = new string[5, 2];

                // Colors are matched to labelList by index, so the dictionary's key order decides
                // which state gets which color.
                List<string> colorList = new List<string>() { "#709e2f", "#f12b2b", "#92acb8" };
                int z = 0;
                StringBuilder arySeries = new StringBuilder();
                StringBuilder aryColorSeries = new StringBuilder();
                for (int i = 0; i < labelCount; i++)
                {
                    ChartData cdata = new ChartData();
                    cdata.data = new List<string[]>();
                    cdata.label = labelList[i];
                    cdata.color = colorList[i];
                    z = 0;
                    for (int j = 0; j < xAxisCount; j++)
                    {
                        var coordinate = new string[2];
                        string state = xAxisList[j];
                        // The index-to-label table is the same for every series, so it is filled
                        // only while building the first one.
                        if (i == 0)
                        {
                            id_state[j, 0] = z.ToString();
                            id_state[j, 1] = state;
                        }
                        coordinate[0] = z.ToString();
                        // Example: if switches have 3 online rows summed, the Online series' first
                        // point is ["0","3"], and its second point holds the wireless-controller
                        // online total at x "1".
                        coordinate[1] = data[labelList[i]][j].ToString();
                        cdata.data.Add(coordinate);
                        z++;
                    }
                    dataList.Add(cdata);
                }

                // A category gets a "label,url;" click-through entry only if it has at least one
                // device in any state, so categories with no devices are not clickable.
                if (switchList.Sum(o => o.Offline + o.Online + o.Unknown) > 0)
                {
                    aryColorSeries.Append(xAxisList[0]).Append(",").Append(CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_DevView)).Append(";");
                }
                if (wilctlList.Sum(o => o.Offline + o.Online + o.Unknown) > 0)
                {
                    aryColorSeries.Append(xAxisList[1]).Append(",").Append(CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_DevView, "tabType", "wirelessCtrl", true)).Append(";");
                }
                if (siginList.Sum(o => o.Offline + o.Online + o.Unknown) > 0)
                {
                    aryColorSeries.Append(xAxisList[2]).Append(",").Append(CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_DevView, "tabType", "standaloneAP", true)).Append(";");
                }
                if (accessList.Sum(o => o.Offline + o.Online + o.Unknown) > 0)
                {
                    aryColorSeries.Append(xAxisList[3]).Append(",").Append(CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_DevView, "tabType", "mgrAP", true)).Append(";");
                }
                if (otherList.Sum(o => o.Offline + o.Online + o.Unknown) > 0)
                {
                    // The last entry gets no trailing ';'. A string that ends with the "other"
                    // category therefore has no closing separator.
                    aryColorSeries.Append(xAxisList[4]).Append(",").Append(CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_DevView, "tabType", "other", true));
                }
                // arySeries is never appended to, so the chart receives it empty.
                DevStatusBarChart.SubmitData(dataList, id_state, string.Empty, aryColorSeries.ToString(), arySeries.ToString(), null,
                                             Common.ChartType.StackedBar);
            }
            else
            {
                LblDevNoData.Visible = true;
            }
        }

        /// <summary>
        /// Refreshes the storage pie widget. The child control gathers its own data.
        /// </summary>
        private void BindCoreSvrStorePieData()
        {
            ComDashStorage.SubmitData();
        }

        /// <summary>
        /// Builds the client timer script for a core widget. In table mode it clears the real-time
        /// chart and then starts or stops the refresh timer depending on isRT; in chart mode it
        /// stops the timer and starts the ajax chart.
        /// </summary>
        private void RegisterScript(string coreInfoType, bool isTable, bool isRT)
        {
            string innerScript = string.Empty;
            if (isTable)
            {
                // Example: ("cpu", true, true) gives "clearReal('cpu');setCoreTimeout('cpu');".
                // With isRT false it gives "clearReal('cpu');clearCoreTimeout('cpu');".
                innerScript = string.Format("clearReal('{1}');{0}('{1}');", isRT ? "setCoreTimeout" : "clearCoreTimeout", coreInfoType);
            }
            else
            {
                innerScript = string.Format("clearCoreTimeout('{0}');coreCustomAjaxChart('{0}');", coreInfoType);
            }
            ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), innerScript, true);
        }

        /// <summary>
        /// Registers against a given control rather than the page. The probe widget uses this with
        /// its UProbe panel.
        /// </summary>
        private void RegisterScript(Control ctrl, string scriptContent)
        {
            ScriptManager.RegisterStartupScript(ctrl, ctrl.GetType(), CommonMethods.GetUniqueScriptName(), scriptContent, true);
        }

        #region CorePerformance
        /// <summary>
        /// 拿到grid绑定
        /// </summary>
        private void BindCoreInfoGrid(GridView coreInfoGrid, DropDownList ddlistTimeSpan)
        {
            // The dropdown's SelectedValue must be the name of a DataTimeSpan member, or
            // Enum.Parse throws.
            var list = client.GetCoreMachineInfo((DataModel.DataTimeSpan)Enum.Parse(typeof(DataModel.DataTimeSpan), ddlistTimeSpan.SelectedValue));
            if (list != null)
            {
                // Newest samples first. With a null list the grid is left as it was.
                list = list.OrderByDescending(c => c.ExecTime).ToList();
                coreInfoGrid.DataSource = list;
                coreInfoGrid.DataBind();
            }
        }
        /// <summary>
        /// 设置core本机历史数据图表
        /// </summary>
        private void SetCoreHistoryChartData(DropDownList ddlistTimeSpan, BaseChartControl chartCtrl, List<DateTime> timeSpans,
            Dictionary<string, List<double>> datas, string unit, bool isStore = false)
        {
            List<ChartData> chartDatas = new List<ChartData>();
            // Each time becomes milliseconds since the Unix epoch, as a string for the chart's x
            // value. For example, 1970-01-01 00:00:01 becomes "1000".
            List<string> chartTimeLine = timeSpans.Select(e => (e - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds.ToString()).ToList();
            int labelCount = datas.Count;
            int seriesCount = timeSpans.Count;
            List<string> labelList = datas.Keys.ToList();
            // One series per dictionary key. Every value list must have at least as many items as
            // timeSpans, or indexing by j throws.
            for (int i = 0; i < labelCount; i++)
            {
                ChartData cdata = new ChartData();
                cdata.data = new List<string[]>();
                cdata.label = labelList[i];
                for (int j = 0; j < seriesCount; j++)
                {
                    double val = datas[labelList[i]][j];
                    string[] coordinate = new string[2];
                    coordinate[0] = chartTimeLine[j];
                    coordinate[1] = string.Format("{0}", val);
                    cdata.data.Add(coordinate);
                }
                chartDatas.Add(cdata);
            }
            // The last timestamp is passed on together with the dropdown and the series;
            // SetDashboardAreaLineData uses them to set up the area-line chart.
            CommonMethods.SetDashboardAreaLineData(ddlistTimeSpan, chartDatas, chartCtrl, timeSpans.LastOrDefault());
            chartCtrl.ChartOptions.Unit = unit;
            // The unit must be set before InitView so that the rendered chart shows it.
            chartCtrl.InitView();
        }

        /// <summary>
        /// Puts a core widget into chart mode. The real-time panel shows only in RT; the history
        /// panel shows only outside RT when there is data; the no-data label shows only outside RT
        /// without data. The grid is always hidden.
        /// </summary>
        private void SetCoreSvrChartShowStaus(Image showTypeIcon, Panel realPanel, Panel historyPanel, Label nodata, HtmlGenericControl divCoreInfoGrid, bool isRT, bool hasData)
        {
            showTypeIcon.ImageUrl = Constant.Line_Img;
            showTypeIcon.ToolTip = Resources.Messages.Global_LineChart;
            realPanel.Visible = isRT;
            historyPanel.Visible = isRT ? false : hasData;
            nodata.Visible = (!isRT && !hasData);
            divCoreInfoGrid.Visible = false;
        }

        /// <summary>
        /// Puts a core widget into table mode: the grid is visible and both chart panels and the
        /// no-data label are hidden.
        /// </summary>
        private void SetCoreSvrTableShowStatus(Image showTypeIcon, Panel realPanel, Panel historyPanel, Label nodata, HtmlGenericControl divCoreInfoGrid)
        {
            showTypeIcon.ImageUrl = Constant.Table_Img;
            showTypeIcon.ToolTip = Resources.Messages.Global_Table;
            divCoreInfoGrid.Visible = true;
            realPanel.Visible = false;
            historyPanel.Visible = false;
            nodata.Visible = false;
        }

        /// <summary>
        /// Shows a core widget's chart for the selected range. Outside RT it fetches history,
        /// builds the series and stops any real-time chart; in RT it starts the ajax chart, except
        /// for storage. Either way it ends by switching that widget's panels into chart mode.
        /// </summary>
        private void ShowCoreSvrChart(DropDownList ddlistTimeRange, string coreSvrChartType)
        {
            bool hasData = false;
            bool isRT = ddlistTimeRange.SelectedValue.Equals("RT");
            Image showTypeIcon = null;
            Panel realPanel = null;
            Panel histPanel = null;
            Label nodata = null;
            HtmlGenericControl divCoreInfoGrid = null;

            // History ranges are drawn on the server. RT is left to client script.
            if (!isRT)
            {
                string unit = "%";
                var chartDict = new Dictionary<string, List<double>>();
                var coreInfos = client.GetCoreMachineInfo((DataModel.DataTimeSpan)Enum.Parse(typeof(DataModel.DataTimeSpan), ddlistTimeRange.SelectedValue));
                hasData = coreInfos != null && coreInfos.Any();
                if (hasData)
                {
                    BaseChartControl ctrl = null;
                    // Times are taken in service order and are not re-sorted here, unlike the
                    // grid.
                    List<DateTime> timeSpan = coreInfos.Select(t => t.ExecTime).ToList();
                    switch (coreSvrChartType)
                    {
                        case "cpu":
                            // CPU and memory are percentages rounded to 2 places, so the Y axis is
                            // fixed to 0–100.
                            chartDict[Resources.Messages.DashTopTenCPU_CPUUtilization] = coreInfos.Select(c => Math.Round(c.CPU, 2)).ToList();
                            ctrl = CPUHistory;
                            ctrl.ChartOptions.YaxisMin = 0;
                            ctrl.ChartOptions.YaxisMax = 100;
                            break;
                        case "ram":
                            chartDict[Resources.Messages.DashTopTenRam_MemoryUtilization] = coreInfos.Select(c => Math.Round(c.Memory, 2)).ToList();
                            ctrl = RamHistory;
                            ctrl.ChartOptions.YaxisMin = 0;
                            ctrl.ChartOptions.YaxisMax = 100;
                            break;
                        case "tfc":
                            // The averages of the byte counts pick one unit and scale for the
                            // whole chart, so both series share an axis.
                            var memTX = coreInfos.Average(c => c.TrafficTX);//B计算
                            var memRX = coreInfos.Average(c => c.TrafficRX);
                            double memAll = (memTX + memRX) / 2;
                            int scale = 0;
                            unit = CommonMethods.GetDynamicTfcUnit(memAll, out scale, true) + "bps";
                            // Multiplying by 8 turns the byte counts into bits to match the "bps"
                            // unit, and then the shared scale is applied.
                            chartDict["TX"] = coreInfos.Select(c => CommonMethods.GetRoundVal(c.TrafficTX * 8, scale, false)).ToList();//b换算
                            chartDict["RX"] = coreInfos.Select(c => CommonMethods.GetRoundVal(c.TrafficRX * 8, scale, false)).ToList();
                            ctrl = TfcHistory;
                            break;

                        case "storage":
                            //总容量=已用+可用  可用与剩余同义;
                            chartDict[Resources.Messages.Global_Used] = coreInfos.Select(c => Math.Round(c.FreeMegabytes / 1000 * (100 / c.FreePercent - 1), 2)).ToList();
                            chartDict[Resources.Messages.Global_Avaliable] = coreInfos.Select(c => Math.Round((c.FreeMegabytes / 1000), 2)).ToList();
                            unit = "GB";
                            ctrl = StorageHisory;
                            break;
                    }
                    // ctrl is set only by the four cases above, so coreSvrChartType must be one of
                    // "cpu", "ram", "tfc" or "storage".
                    SetCoreHistoryChartData(ddlistTimeRange, ctrl, timeSpan, chartDict, unit, coreSvrChartType.Equals("storage"));
                }
                // Leaving RT must stop that widget's real-time client chart.
                RegisterScript(this, string.Format("clearReal('{0}');", coreSvrChartType));
            }
            else
            {
                // Storage has no ajax real-time chart; its RT view is the pie bound elsewhere.
                if (!coreSvrChartType.Equals("storage"))
                {
                    RegisterScript(coreSvrChartType, false, true);
                }
            }
            // Chooses the icon, panels, no-data label and grid container of the widget named by
            // coreSvrChartType.
            switch (coreSvrChartType)
            {
                case "cpu":
                    showTypeIcon = ImgCoreSvrCPUIcon;
                    realPanel = PCPU;
                    histPanel = PCPUHistory;
                    nodata = LabCoreCPUNoData;
                    divCoreInfoGrid = divCoreSvrCPUGrid;
                    break;
                case "ram":
                    showTypeIcon = ImgCoreSvrRamIcon;
                    realPanel = PRAM;
                    histPanel = PRamHistory;
                    nodata = LabCoreRamNoData;
                    divCoreInfoGrid = divCoreSvrRamGrid;
                    break;
                case "tfc":
                    showTypeIcon = ImgCoreSvrTfcIcon;
                    realPanel = PTfc;
                    histPanel = PTfcHistory;
                    nodata = LabCoreTfcNoData;
                    divCoreInfoGrid = divCoreSvrTfcGrid;
                    break;
                case "storage":
                    showTypeIcon = ImgCoreSvrStoreHisIcon;
                    realPanel = PStorage;
                    histPanel = PStorageHistory;
                    nodata = LabCoreStorageNoData;
                    divCoreInfoGrid = divCoreSvrStoreGrid;
                    break;
            }
            SetCoreSvrChartShowStaus(showTypeIcon, realPanel, histPanel, nodata, divCoreInfoGrid, isRT, hasData);
        }

        /// <summary>
        /// After a time-range change, refreshes the widget in whatever mode it is in: the grid when
        /// its container is visible, otherwise the chart.
        /// </summary>
        private void SetCoreCtrlTimeRangeChangeStatus(HtmlGenericControl gridDiv, GridView grid, DropDownList ddlistTimeRange, string coreType)
        {
            if (gridDiv.Visible)
            {
                BindCoreInfoGrid(grid, ddlistTimeRange);
                // The header fix script is registered again after rebinding, since the grid is
                // re-rendered.
                ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), string.Format("fixGridHeader('{0}');", gridDiv.ClientID), true);
                // Storage has no core refresh timer, so only the other widgets register one.
                if (!coreType.Equals("storage"))
                {
                    RegisterScript(coreType, true, ddlistTimeRange.SelectedValue.Equals("RT"));
                }
            }
            else
            {
                ShowCoreSvrChart(ddlistTimeRange, coreType);
            }
        }

        #endregion

        #region 事件绑定

        /// <summary>
        /// Depth-first search of the control tree for the first control whose ClientID equals Id.
        /// It returns null when none matches and may visit the whole page tree.
        /// </summary>
        public Control FindControlRecursive(Control Root, string Id)
        {
            // ClientID is compared, not ID, because OnLoad passes an id in ClientID form.
            if (Root.ClientID == Id)
            {
                return Root;
            }
            foreach (Control Ctl in Root.Controls)
            {
                Control FoundCtl = FindControlRecursive(Ctl, Id);
                if (FoundCtl != null)
                {
                    return FoundCtl;
                }
            }
            return null;
        }

        /// <summary>
        /// One handler shared by the four core grids. It tells them apart by the sender's ClientID
        /// and then formats each data row.
        /// </summary>
        protected void GridCoreInfo_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridView gridInfo = sender as GridView;
            string clientID = gridInfo.ClientID;
            GridViewRow row = e.Row;
            bool isCPUInfo = clientID.Equals(GridCoreSvrCPU.ClientID);
            bool isRamInfo = clientID.Equals(GridCoreSvrRam.ClientID);
            bool isTfcInfo = clientID.Equals(GridCoreSvrTfc.ClientID);
            bool isStoreInfo = clientID.Equals(GridCoreSvrStore.ClientID);

            if (row.RowType == DataControlRowType.DataRow)
            {
                // Rows are rebuilt on every bind, so their view state is not kept.
                row.EnableViewState = false;
                var coreInfo = (row.DataItem as CorePerformance);

                if (isCPUInfo || isRamInfo)
                {
                    // For real-time ranges the first cell is rewritten with the full date and
                    // time.
                    if ((isCPUInfo && DDlistCoreSvrCPU.SelectedValue.Equals("RT")) || (isRamInfo && DDListCoreSvrRam.SelectedValue.Equals("RT")))
                    {
                        row.Cells[0].Text = string.Format("{0:yyyy-MM-dd HH:mm:ss}", coreInfo.ExecTime);
                    }

                    var panelBar = row.FindControl("PBar") as Panel;
                    var panelBorder = row.FindControl("PBorder") as Panel;
                    var lablVal = row.FindControl("LabVal") as Label;
                    // Utilization as a fraction picks the bar color: below 0.3, 0.3 to below 0.5,
                    // 0.5 to below 0.7, and 0.7 or more. Example: CPU 55 gives 0.55 and the third
                    // color.
                    double waterWidth = isCPUInfo ? coreInfo.CPU / 100 : coreInfo.Memory / 100;
                    string style = string.Empty;
                    if (waterWidth < 0.3)
                    {
                        style = string.Format("background :{0};", "#dddddd");
                    }
                    else if (waterWidth >= 0.3 && waterWidth < 0.5)
                    {
                        style = string.Format("background :{0};", "#709e2f");
                    }
                    else if (waterWidth >= 0.5 && waterWidth < 0.7)
                    {
                        style = string.Format("background :{0};", "#ffc000");
                    }
                    else
                    {
                        style = string.Format("background :{0};", "#f12b2b");
                    }
                    panelBorder.Attributes["style"] = string.Format("height:10px;width:100px;border:1px solid #dddddd");
                    // The bar width is the raw percentage inside a 100px border. A value above 100
                    // draws past the border.
                    panelBar.Attributes["style"] = string.Format("float:left;width:{0}%;height:100%;{1}", isCPUInfo ? coreInfo.CPU : coreInfo.Memory, style);
                    lablVal.Text = string.Format("{0}%", isCPUInfo ? Math.Round(coreInfo.CPU, 2) : Math.Round(coreInfo.Memory, 2));
                }
                else if (isTfcInfo)
                {
                    var labelRx = row.FindControl("LabRx") as Label;
                    var labelTx = row.FindControl("LabTx") as Label;
                    var labelTotal = row.FindControl("LabTotal") as Label;
                    // The raw RX and TX values are formatted by GetDynamicTfcValueString; the
                    // LabTotal label is looked up but left unset here.
                    labelRx.Text = CommonMethods.GetDynamicTfcValueString(coreInfo.TrafficRX, true);
                    labelTx.Text = CommonMethods.GetDynamicTfcValueString(coreInfo.TrafficTX, true);

                    if (DDlistCoreSvrTfc.SelectedValue.Equals("RT"))
                    {
                        row.Cells[0].Text = string.Format("{0:yyyy-MM-dd HH:mm:ss}", coreInfo.ExecTime);
                    }
                }
                else if (isStoreInfo)
                {
                    if (DDlistCoreSvrStore.SelectedValue.Equals("RT"))
                    {
                        row.Cells[0].Text = string.Format("{0:yyyy-MM-dd HH:mm:ss}", coreInfo.ExecTime);
                    }
                    var labelStore = row.FindControl("LabStorage") as Label;
                    var available = string.Empty;
                    //已用=总容量*已用比例= 剩余*已用比例/可用比例
                    var total = coreInfo.FreeMegabytes * (100 - coreInfo.FreePercent) / coreInfo.FreePercent;
                    // Tries scales 3, 6 and 9 in turn and takes the first that rounds below 1000,
                    // labelled GB, TB or PB. If none does, the label is set to empty text.
                    if (CommonMethods.GetRoundVal(total, 3, true) < 1000)
                    {
                        available = string.Format("{0}GB", CommonMethods.GetRoundVal(total, 3, true));
                    }
                    else if (CommonMethods.GetRoundVal(total, 6, true) < 1000)
                    {
                        available = string.Format("{0}TB", CommonMethods.GetRoundVal(total, 6, true));
                    }
                    else if (CommonMethods.GetRoundVal(total, 9, true) < 1000)
                    {
                        available = string.Format("{0}PB", CommonMethods.GetRoundVal(total, 9, true));
                    }

                    labelStore.Text = available;
                }
            }

        }

        /// <summary>
        /// 动态数据绑定事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GridProbe_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Turns each online/offline count into a link to probe settings filtered by that
            // status.
            GridViewRow row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                var d = (KeyValuePair<string, int>)row.DataItem;
                var linkc = row.FindControl("HlinkCount") as HyperLink;

                linkc.Text = string.Format("{0}", d.Value);
                // The link is disabled when the count is 0 or the user's group is not the admin
                // group.
                if (d.Value == 0 || !CommonMethods.IsAdminUserGroup)
                {
                    CommonMethods.DisabledLink(linkc);
                }
                else
                {
                    // stopPP receives the click event, which runs alongside following the link.
                    linkc.Attributes["onclick"] = "stopPP(arguments[0])";
                    // The status filter is "online" or "offline" in lower case. It is chosen by
                    // comparing the row key with the localized online text.
                    linkc.NavigateUrl = CommonMethods.GetNavigateUrl(Constant.Systems, Constant.Systems_ProbeSettings, "status", d.Key.Equals(Resources.Messages.Global_Status_Online) ? Constant.Online.ToLower() : Constant.Offline.ToLower(), true);
                    linkc.ToolTip = Resources.Messages.Global_Link_Discover;
                }
            }
        }

        /// <summary>
        /// Shows a device kind's total count and makes its name a link to the matching device view.
        /// </summary>
        protected void GridDevStatus_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                var data = row.DataItem as DashDevWorkStatus;
                Label labelTotal = row.FindControl("LabTotal") as Label;
                HyperLink linktext = row.FindControl("HlinkDevType") as HyperLink;
                string url = string.Empty;
                // The total is online plus offline plus unknown for that kind.
                labelTotal.Text = (data.Online + data.Offline + data.Unknown).ToString();
                linktext.Text = FormatDevTypeString(data.Key, out url);

                // The All row, and any kind with no devices, get a disabled link instead of a
                // navigation URL.
                if (data.Online + data.Offline + data.Unknown > 0 && data.Key != DashDevKind.All)
                {
                    linktext.NavigateUrl = url;
                    linktext.ToolTip = Resources.Messages.Global_Link_DeviceView;
                    linktext.Attributes["onclick"] = "stopPP(arguments[0]);";
                }
                else
                {
                    CommonMethods.DisabledLink(linktext);
                }
            }
        }

        /// <summary>
        /// Moves the header row into the table's header section and turns on accessible headers, so
        /// it renders as thead with th cells.
        /// </summary>
        protected void Grid_PreRender(Object sender, EventArgs e)
        {
            var gridView = sender as GridView;
            if (gridView != null && gridView.HeaderRow != null)
            {
                gridView.HeaderRow.TableSection = TableRowSection.TableHeader;
                gridView.UseAccessibleHeader = true;
            }
        }

        #endregion

        #region 按钮点击事件处理

        /// <summary>
        /// probe表格线上图切换
        /// </summary>
        protected void LbtnProbeStatus_Click(object sender, EventArgs e)
        {
            // Which button was clicked decides the view: the table button shows the grid, any
            // other shows the pie.
            var lbtn = sender as LinkButton;
            var showTextTable = lbtn.ClientID.Equals(LbtnProbeStatusTable.ClientID);
            ImgProbe.ImageUrl = showTextTable ? Constant.Table_Img : Constant.Pie_Img;
            ImgProbe.ToolTip = showTextTable ? Resources.Messages.Global_Table : Resources.Messages.Global_PieChart;
            ProbeDashboard.Visible = !showTextTable;
            divProbeGrid.Visible = showTextTable;
            if (showTextTable)
            {
                BindProbeGridData();
            }
            else
            {
                BindProbePieData();
            }
            // The probe refresh timer is restarted after every toggle, for either view.
            ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), "clearProbeTimeout();setProbeTimeout();", true);
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        protected void LbtnFreshProbeRTData_Click(object sender, EventArgs e)
        {
            // Refreshes whichever probe view is currently visible.
            if (divProbeGrid.Visible)
            {
                BindProbeGridData();
            }
            else
            {
                BindProbePieData();
            }
            // Registered against the UProbe panel rather than the page, so the timer restarts
            // after this postback.
            RegisterScript(UProbe, "setProbeTimeout();");
        }

        protected void LbtnDevStatus_Click(object sender, EventArgs e)
        {
            var lbtn = sender as LinkButton;
            // The table button selects the table view; any other sender selects the bar chart.
            var table = lbtn.ClientID.Equals(LbtnDevStatusTable.ClientID);
            ImgDevStatusIcon.ImageUrl = table ? Constant.Table_Img : Constant.Bar_Img;
            ImgDevStatusIcon.ToolTip = table ? Resources.Messages.Global_Table : Resources.Messages.Global_BarChart;
            DevStatusBarChart.Visible = !table;

            if (table)
            {
                BindDevStatusGridData();
            }
            else
            {
                BindDevStatusBarData();
            }
        }

        protected void LbtnFreshDevRTData_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// core每行数据的grid显示
        /// </summary>
        protected void LbtnCoreSvrTable_Click(object sender, EventArgs e)
        {
            // Switches one core widget to table mode, binds its grid for the selected range and
            // registers the header fix. CPU, memory and traffic also reset their refresh timer for
            // RT.
            var clicked = sender as LinkButton;
            var clientId = clicked.ClientID;
            string gridDivClientId = string.Empty;
            if (clientId.Equals(LbtnCoreSvrCPUTable.ClientID))
            {
                gridDivClientId = divCoreSvrCPUGrid.ClientID;
                SetCoreSvrTableShowStatus(ImgCoreSvrCPUIcon, PCPU, PCPUHistory, LabCoreCPUNoData, divCoreSvrCPUGrid);
                BindCoreInfoGrid(GridCoreSvrCPU, DDlistCoreSvrCPU);
                RegisterScript("cpu", true, DDlistCoreSvrCPU.SelectedValue.Equals("RT"));
            }
            else if (clientId.Equals(LbtnCoreSvrRamTable.ClientID))
            {
                gridDivClientId = divCoreSvrRamGrid.ClientID;
                SetCoreSvrTableShowStatus(ImgCoreSvrRamIcon, PRAM, PRamHistory, LabCoreRamNoData, divCoreSvrRamGrid);
                BindCoreInfoGrid(GridCoreSvrRam, DDListCoreSvrRam);
                RegisterScript("ram", true, DDListCoreSvrRam.SelectedValue.Equals("RT"));
            }
            else if (clientId.Equals(LbtnCoreSvrTfcTable.ClientID))
            {
                gridDivClientId = divCoreSvrTfcGrid.ClientID;
                SetCoreSvrTableShowStatus(ImgCoreSvrTfcIcon, PTfc, PTfcHistory, LabCoreTfcNoData, divCoreSvrTfcGrid);
                BindCoreInfoGrid(GridCoreSvrTfc, DDlistCoreSvrTfc);
                RegisterScript("tfc", true, DDlistCoreSvrTfc.SelectedValue.Equals("RT"));
            }
            else if (clientId.Equals(LbtnCoreSvrStoreTable.ClientID))
            {
                // Remembers that the storage widget is in table mode, so that
                // DDlistCoreSvr_SelectedIndexChanged restores the grid after a range change.
                ViewState["gridVisible"] = true;
                gridDivClientId = divCoreSvrStoreGrid.ClientID;
                SetCoreSvrTableShowStatus(ImgCoreSvrStoreHisIcon, PStorage, PStorageHistory, LabCoreStorageNoData, divCoreSvrStoreGrid);
                // Storage gets no RegisterScript call here, so its timer is not touched.
                BindCoreInfoGrid(GridCoreSvrStore, DDlistCoreSvrStore);
            }
            ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), string.Format("fixGridHeader('{0}');", gridDivClientId), true);
        }

        /// <summary>
        /// Switches the widget whose chart button was clicked into chart mode for its current
        /// range.
        /// </summary>
        protected void LbtnCoreSvrChart_Click(object sender, EventArgs e)
        {
            var clientId = (sender as LinkButton).ClientID;
            if (clientId.Equals(LbtnCoreSvrCPULine.ClientID))
            {
                ShowCoreSvrChart(DDlistCoreSvrCPU, "cpu");
            }
            else if (clientId.Equals(LbtnCoreSvrRamLine.ClientID))
            {
                ShowCoreSvrChart(DDListCoreSvrRam, "ram");
            }
            else if (clientId.Equals(LbtnCoreSvrTfcLine.ClientID))
            {
                ShowCoreSvrChart(DDlistCoreSvrTfc, "tfc");
            }
            else if (clientId.Equals(LbtnCoreSvrStoreLine.ClientID))
            {
                // Clears the storage table flag, so later range changes keep the chart.
                ViewState["gridVisible"] = false;
                ShowCoreSvrChart(DDlistCoreSvrStore, "storage");
            }
        }

        /// <summary>
        /// Rebinds the clicked core widget's grid, fixes its header and restarts its refresh timer.
        /// </summary>
        protected void LbtnFreshCoreData_Click(object sender, EventArgs e)
        {
            var clicked = sender as LinkButton;
            var clientId = clicked.ClientID;
            string gridDivClientId = string.Empty;
            string script = string.Empty;
            if (clientId.Equals(LbtnFreshCoreCPUData.ClientID))
            {
                gridDivClientId = divCoreSvrCPUGrid.ClientID;
                script = "setCoreTimeout('cpu');";
                BindCoreInfoGrid(GridCoreSvrCPU, DDlistCoreSvrCPU);
            }
            else if (clientId.Equals(LbtnFreshCoreRamData.ClientID))
            {
                gridDivClientId = divCoreSvrRamGrid.ClientID;
                script = "setCoreTimeout('ram');";
                BindCoreInfoGrid(GridCoreSvrRam, DDListCoreSvrRam);
            }
            else if (clientId.Equals(LbtnFreshCoreTfcData.ClientID))
            {
                gridDivClientId = divCoreSvrTfcGrid.ClientID;
                script = "setCoreTimeout('tfc');";
                BindCoreInfoGrid(GridCoreSvrTfc, DDlistCoreSvrTfc);
            }
            else if (clientId.Equals(LbtnFreshCoreStorageData.ClientID))
            {
                // Storage refreshes its pie instead of a grid, so no grid id is set and
                // fixGridHeader is called with an empty id.
                BindCoreSvrStorePieData();
                script = "setCoreTimeout('storage');";
            }
            ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), string.Format("fixGridHeader('{0}');{1}", gridDivClientId, script), true);

        }

        /// <summary>
        /// Handles a time-range change for any core dropdown. It is also called from OnLoad with
        /// the dropdown found by ClientID, so sender must be a DropDownList.
        /// </summary>
        protected void DDlistCoreSvr_SelectedIndexChanged(object sender, EventArgs e)
        {
            var ddl = sender as DropDownList;
            var clientId = ddl.ClientID;
            var isRT = ddl.SelectedValue.Equals("RT");
            if (clientId.Equals(DDlistCoreSvrCPU.ClientID))
            {
                SetCoreCtrlTimeRangeChangeStatus(divCoreSvrCPUGrid, GridCoreSvrCPU, ddl, "cpu");
            }
            else if (clientId.Equals(DDListCoreSvrRam.ClientID))
            {
                SetCoreCtrlTimeRangeChangeStatus(divCoreSvrRamGrid, GridCoreSvrRam, ddl, "ram");
            }
            else if (clientId.Equals(DDlistCoreSvrTfc.ClientID))
            {
                SetCoreCtrlTimeRangeChangeStatus(divCoreSvrTfcGrid, GridCoreSvrTfc, ddl, "tfc");
            }
            else if (clientId.Equals(DDlistCoreSvrStore.ClientID))
            {
                // ViewState holds the storage table flag across postbacks. When it has never been
                // set, the widget counts as being in chart mode.
                var isTable = (ViewState["gridVisible"] == null ? false : (bool)ViewState["gridVisible"]);
                // The line and pie switch buttons swap with the range: the pie button appears only
                // in RT and the line button only outside it.
                LbtnCoreSvrStoreShowLine.Visible = !isRT;
                LbtnCoreSvrStoreShowPie.Visible = isRT;
                PStorageHistory.Visible = !isRT && !isTable;
                PStorage.Visible = isRT;
                // Registered against UpdatePanelStorage, so the storage timer starts in RT and
                // stops otherwise after this partial postback.
                ScriptManager.RegisterStartupScript(UpdatePanelStorage, UpdatePanelStorage.GetType(), CommonMethods.GetUniqueScriptName(), isRT ? "setCoreTimeout('storage');" : "clearCoreTimeout('storage');", true);
                if (isRT)
                {
                    // In RT the storage widget always shows the pie and hides the grid, whatever
                    // the table flag says.
                    BindCoreSvrStorePieData();
                    divCoreSvrStoreGrid.Visible = false;
                    ImgCoreSvrStoreRTIcon.ImageUrl = Constant.PieG_Img;
                    ImgCoreSvrStoreRTIcon.ToolTip = Resources.Messages.Global_PieChart;
                }
                else
                {
                    if (isTable)
                    {
                        divCoreSvrStoreGrid.Visible = true;
                    }
                    // Outside RT the history icon follows the remembered mode before the grid or
                    // chart is refreshed for the new range.
                    ImgCoreSvrStoreHisIcon.ImageUrl = isTable ? Constant.Table_Img : Constant.Line_Img;
                    ImgCoreSvrStoreHisIcon.ToolTip = isTable ? Resources.Messages.Global_Table : Resources.Messages.Global_LineChart;
                    SetCoreCtrlTimeRangeChangeStatus(divCoreSvrStoreGrid, GridCoreSvrStore, ddl, "storage");
                }
            }
        }
        #endregion
    }
}
