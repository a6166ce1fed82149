/*
 * Fills one dashboard pie chart from device-manager statistics, choosing the query by the
 * SummaryType that the host sets before it calls SubmitData. SubmitData has three branches. The
 * wireless pies (protocol, authentication mode, AP status) are built from a name-to-count
 * dictionary, the storage pie shows used against free space with a scaled unit, and the event and
 * probe-status pies use fixed labels. Each branch collects index-aligned label and value lists and
 * hands them to SetChartData, which serializes them into the chart's data source; some branches
 * also set a click-parameter string of label and URL pairs. InitView runs last, unless a branch
 * shows the no-data label and returns early.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class CommonDashboard1 : System.Web.UI.UserControl
    {
        /// <summary>
        /// Taken from DataPool once, when the control is constructed, and used for every statistics
        /// query in SubmitData.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;

        protected override void OnLoad(EventArgs e)
        {
            base.OnInit(e);
        }

        /// <summary>
        /// Only the host writes it, and it must be set before SubmitData reads it to pick a branch.
        /// A value matching none of the wireless, Storage, EvtSmy or Systems cases falls into the
        /// final else with an empty label list, so the chart gets an empty series list.
        /// </summary>
        public SummaryType SummaryType { private get; set; }

        /// <summary>
        /// Turns parallel lists into one series per label, each holding a single [label, value]
        /// pair, and stores the JSON as the chart's data source. labels drives the loop, so datas,
        /// and colors when not null, must have at least as many items; an empty labels list yields
        /// an empty series list. For labels ["Online"] and datas [3], the series has label "Online"
        /// and data [["Online","3"]].
        /// </summary>
        private void SetChartData<T>(List<string> labels, List<T> datas, List<string> colors)
        {
            List<ChartData> chartDataList = new List<ChartData>();
            int count = labels.Count;
            for (int i = 0; i < count; i++)
            {
                ChartData cd = new ChartData();
                cd.data = new List<string[]>();

                cd.label = labels[i];
                if (colors != null)
                {
                    cd.color = colors[i];
                }

                string[] dtas = new string[] { labels[i], datas[i].ToString() };
                cd.data.Add(dtas);
                chartDataList.Add(cd);
            }
            BaseChartControl1.DataSource = CommonMethods.ListToJson(chartDataList);
        }

        /// <summary>
        /// Returns a name-to-color lookup for the three wireless summaries and an empty dictionary
        /// for any other type. Keys are fixed literals, so a name that differs from them in
        /// spelling or case gets no color.
        /// </summary>
        private Dictionary<string, string> GetDashWlPieColorDic(SummaryType smyType)
        {
            Dictionary<string, string> colorDic = new Dictionary<string, string>();
            if (smyType == SummaryType.APSmy)
            {
                colorDic.Add("Standalone", "#a7e54d");
                colorDic.Add("Rogue", "#ff5353");
                colorDic.Add("Managed", "#93c9ff");
                colorDic.Add("UnKnown", "#bfbfbf");
            }
            else if (smyType == SummaryType.AuthMode)
            {
                colorDic.Add("802.1x", "#a7e54d");
                colorDic.Add("WEP", "#ffd85d");
                colorDic.Add("Open", "#ff5353");
                colorDic.Add("WPA/WPA2", "#bfbfbf");
            }
            else if (smyType == SummaryType.Protocal)
            {
                colorDic.Add("IEEE802.11A", "#a7e54d");
                colorDic.Add("IEEE802.11N", "#ffd85d");
                colorDic.Add("IEEE802.11G", "#ff5353");
                colorDic.Add("IEEE802.11A/N", "#bfbfbf");
                colorDic.Add("IEEE802.11B/G", "#93c9ff");
                colorDic.Add("IEEE802.11B/G/N", "#f5fd72");
            }
            return colorDic;
        }

        /// <summary>
        /// args is read only by Storage and EvtSmy. Storage takes args[0] as the storage type,
        /// which is null if it is not a string. EvtSmy casts args[0] to bool, which throws if the
        /// array is empty or the value is null or not a bool.
        /// </summary>
        public void SubmitData(params object[] args)
        {
            string narigateUrl = string.Empty;
            List<string> label = new List<string>();
            List<int> data = null;
            List<string> color = null;

            if (SummaryType == SummaryType.Protocal || SummaryType == SummaryType.AuthMode || SummaryType == SummaryType.APSmy)
            {
                Dictionary<string, int> pieViewDic = null;

                switch (SummaryType)
                {
                    case SummaryType.Protocal:
                        // Real-time protocol counts for the user's group. A null or empty result
                        // leaves pieViewDic null, which the check below treats as no data.
                        List<DashStaticsValue> ptcStses = client.GetWirelessProtocolStatistics(Common.CommonMethods.UserGroupID, DataTimeSpan.RT);
                        if (ptcStses != null && ptcStses.Any())
                        {
                            pieViewDic = new Dictionary<string, int>();
                            foreach (DashStaticsValue protocolStat in ptcStses)
                            {
                                if (!string.IsNullOrEmpty(protocolStat.StaticsKey))
                                {
                                    // Entries with a null or empty key are dropped; a repeated key
                                    // makes Dictionary.Add throw.
                                    pieViewDic.Add(protocolStat.StaticsKey, protocolStat.StaticsValue);
                                }
                            }
                        }
                        break;
                    case SummaryType.AuthMode:
                        pieViewDic = client.GetWirelessAuthModeStatistics(Common.CommonMethods.UserGroupID);
                        break;
                    case SummaryType.APSmy:
                        List<APClientStatics> apClientSmyLst = client.GetWirelessAPStatusStatistics(Common.CommonMethods.UserGroupID, DataTimeSpan.RT);
                        if (apClientSmyLst != null && apClientSmyLst.Any())
                        {
                            StringBuilder sbtxt = new StringBuilder();
                            pieViewDic = new Dictionary<string, int>();
                            // The three AP counts are summed across all returned records, not
                            // taken from one record.
                            pieViewDic.Add(Resources.Messages.Global_DevL1Class_StandaloneAP, apClientSmyLst.Sum(a => a.Standalone));
                            pieViewDic.Add(Resources.Messages.Global_DevL1Class_ManagedAP, apClientSmyLst.Sum(a => a.Managed));
                            pieViewDic.Add(Resources.Messages.Global_DevL1Class_RogueAP, apClientSmyLst.Sum(a => a.Rogue));

                            // The click string pairs each label with a device-view URL as
                            // "label,url?tabType=standaloneAP;label,url?tabType=mgrAP;label,url?tabType=rogueAP",
                            // with entries separated by semicolons.
                            narigateUrl = CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_DevView);
                            sbtxt.Append(Resources.Messages.Global_DevL1Class_StandaloneAP).Append(",").Append(string.Format(@"{0}?tabType=standaloneAP;", narigateUrl)).
                                Append(Resources.Messages.Global_DevL1Class_ManagedAP).Append(",").Append(string.Format(@"{0}?tabType=mgrAP;", narigateUrl)).
                                Append(Resources.Messages.Global_DevL1Class_RogueAP).Append(",").Append(string.Format("{0}?tabType=rogueAP", narigateUrl));

                            BaseChartControl1.ChartOptions.ClickParameter = sbtxt.ToString();
                        }
                        break;
                }

                // Shows the no-data label and hides the chart when there is no dictionary, no
                // entries, or all counts sum to zero; returning here also skips InitView.
                if (pieViewDic==null || !pieViewDic.Any() || pieViewDic.Sum(d=>d.Value) ==0 )
                {
                    LblNoData.Visible = true;
                    BaseChartControl1.Visible = false;
                    return;
                }

                // Keys and Values of one unmodified Dictionary enumerate in the same order, so the
                // label and value lists stay index-aligned for the non-protocol case.
                data = pieViewDic.Values.ToList();
                color = new List<string>();
                Dictionary<string, string> piColorDic = GetDashWlPieColorDic(SummaryType);
                List<string> surveyItemsNames = pieViewDic.Keys.ToList();
                foreach (string surveyName in surveyItemsNames)
                {
                    // A name absent from the lookup adds no color, so this list can end up shorter
                    // than the name list.
                    if (piColorDic.ContainsKey(surveyName))
                    {
                        color.Add(piColorDic[surveyName]);
                    }
                }
                if (SummaryType == SummaryType.Protocal)
                {
                    // For protocol pies, label and data are rebuilt together from the accepted
                    // names, which keeps them aligned. A dictionary holding only other names gives
                    // empty lists and an empty chart.
                    List<string> acceptableItemNames = new List<string>() { "IEEE802.11A", "IEEE802.11N", "IEEE802.11G", "IEEE802.11A/N", "IEEE802.11B/G", "IEEE802.11B/G/N" };
                    data = new List<int>();
                    foreach (string surveyName in surveyItemsNames)
                    {
                        if (acceptableItemNames.Contains(surveyName))
                        {
                            // Strips the eight-character "IEEE802." prefix, so "IEEE802.11B/G/N"
                            // becomes "11b/g/n". Names outside the six listed get no label and no value.
                            label.Add(surveyName.Substring(8).ToLower());
                            data.Add(pieViewDic[surveyName]);
                        }
                    }
                }
                else
                {
                    label = surveyItemsNames;
                }
                // With null colors, SetChartData sets no color on any series.
                SetChartData<int>(label, data, null);
            }
            else if (SummaryType == SummaryType.Storage)
            {
                string storageType = args[0] as string;
                List<CorePerformance> corePerformances = client.GetClusterCoreData(DataTimeSpan.RT, storageType);
                double coreFreeMemory = 0;
                string cap = string.Empty;

                if (corePerformances != null && corePerformances.Any())
                {
                    // Only the first record's free space and free percent are used; any later
                    // records are ignored.
                    coreFreeMemory = corePerformances.Select(c => c.FreeMegabytes).First();

                    // Scales 3, 6 and 9 are tried in order and the first result below 1000 is kept
                    // with GB, TB or PB. If none is below 1000, coreFreeMemory stays as returned and the
                    // unit stays empty.
                    if (CommonMethods.GetRoundVal(coreFreeMemory, 3, true) < 1000)
                    {
                        coreFreeMemory = CommonMethods.GetRoundVal(coreFreeMemory, 3, true);
                        cap = "GB";
                    }
                    else if (CommonMethods.GetRoundVal(coreFreeMemory, 6, true) < 1000)
                    {
                        coreFreeMemory = CommonMethods.GetRoundVal(coreFreeMemory, 6, true);
                        cap = "TB";
                    }
                    else if (CommonMethods.GetRoundVal(coreFreeMemory, 9, true) < 1000)
                    {
                        coreFreeMemory = CommonMethods.GetRoundVal(coreFreeMemory, 9, true);
                        cap = "PB";
                    }

                    label = new List<string> { Resources.Messages.Global_Used, Resources.Messages.Global_Avaliable };
                    // Used space is derived from free space and its percentage: total = free /
                    // (FreePercent / 100), used = total - free. With 250 free at 25 percent, total
                    // is 1000 and used is 750, rounded to two decimals and in the same unit as
                    // coreFreeMemory.
                    List<double> data2 = new List<double>() { Math.Round(coreFreeMemory /( corePerformances.Select(m => m.FreePercent).First() / 100) - coreFreeMemory, 2), coreFreeMemory };
                    color = new List<string>() { "#709e2f", "#3cb7eb" };
                    // The unit is set after the data source and stays empty when no scale applied.
                    // If corePerformances is null or empty, no data source or unit is set here
                    // before InitView.
                    SetChartData<double>(label, data2, null);
                    BaseChartControl1.ChartOptions.Unit = cap;
                }
            }
            else
            {
                StringBuilder sbtxt = new StringBuilder();
                if (SummaryType == SummaryType.EvtSmy)
                {
                    bool isWLEvt = (bool)args[0];
                    List<EventStatics> evtStatis = isWLEvt ? client.GetWirelessEvent(Common.CommonMethods.UserGroupID, DataTimeSpan.RT) : client.GetGeneralEvent(Common.CommonMethods.UserGroupID, DataTimeSpan.RT);
                    if (evtStatis != null && evtStatis.Any())
                    {
                        // Only the first event record is charted. Negative counts are clamped to
                        // zero before summing so they cannot offset positive ones; for counts -2,
                        // 2 and 0 the total becomes 2 rather than 0.
                        EventStatics evtStatic = evtStatis[0];
                        if (evtStatic.CriticalCount < 0)
                        {
                            evtStatic.CriticalCount = 0;
                        }
                        if (evtStatic.WarningCount < 0)
                        {
                            evtStatic.WarningCount = 0;
                        }
                        if (evtStatic.InfoCount < 0)
                        {
                            evtStatic.InfoCount = 0;
                        }
                        if (evtStatic.CriticalCount + evtStatic.WarningCount + evtStatic.InfoCount  == 0)
                        {
                            LblNoData.Visible = true;
                            BaseChartControl1.Visible = false;
                            return;
                        }

                        // Wireless events switch the status values in the URLs to their
                        // wl-prefixed forms. This string ends with a semicolon after the Info
                        // entry, unlike the AP and probe strings.
                        narigateUrl = CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_EventView);
                        sbtxt.Append(Resources.Messages.Global_Event_Critical).Append(",").Append(string.Format("{0}?status={1};", narigateUrl, isWLEvt ? "wlcrit" : "crit")).
                            Append(Resources.Messages.Global_Event_Warning).Append(",").Append(string.Format("{0}?status={1};", narigateUrl, isWLEvt ? "wlwarn" : "warn")).
                            Append(Resources.Messages.Global_Event_Info).Append(",").Append(string.Format("{0}?status={1};", narigateUrl, isWLEvt ? "wlinfo" : "info"));

                        label = new List<string>() { Resources.Messages.Global_Event_Critical, Resources.Messages.Global_Event_Warning, Resources.Messages.Global_Event_Info };
                        data = new List<int>() { evtStatic.CriticalCount, evtStatic.WarningCount, evtStatic.InfoCount };
                        color = new List<string>() { Constant.Critical_Color, Constant.Warning_Color, Constant.Info_Color };
                        BaseChartControl1.ChartOptions.ClickParameter = sbtxt.ToString();
                    }
                }
                else if (SummaryType == SummaryType.Systems)
                {
                    // If dashboardInfo is null, label stays empty and data stays null, so
                    // SetChartData produces an empty series list rather than showing the no-data
                    // label.
                    DashboardInfo dashboardInfo = client.GetDashboardInfo(Common.CommonMethods.UserGroupID);

                    if (dashboardInfo != null)
                    {
                        // With no stopped or running probes there is nothing to chart, so the
                        // no-data label is shown and InitView is skipped.
                        if (dashboardInfo.StoppingProbe + dashboardInfo.RunningProbe == 0)
                        {
                            LblNoData.Visible = true;
                            BaseChartControl1.Visible = false;
                            return;
                        }

                        label = new List<string>() { Resources.Messages.Global_Status_Offline, Resources.Messages.Global_Status_Online };
                        data = new List<int>() { dashboardInfo.StoppingProbe, dashboardInfo.RunningProbe };
                        color = new List<string>() { "#f12b2b", "#709e2f" };

                    }

                    // Only admin user groups get clickable links to probe settings; this runs even
                    // when dashboardInfo is null.
                    if (CommonMethods.IsAdminUserGroup)
                    {
                        narigateUrl = CommonMethods.GetNavigateUrl(Constant.Systems, Constant.Systems_ProbeSettings);
                        sbtxt.Append(Resources.Messages.Global_Status_Offline).Append(",").Append(string.Format("{0}?status=offline;", narigateUrl)).
                            Append(Resources.Messages.Global_Status_Online).Append(",").Append(string.Format("{0}?status=online", narigateUrl));
                        BaseChartControl1.ChartOptions.ClickParameter = sbtxt.ToString();
                    }
                }
                // The event and probe pies pass colors, and each color matches its label by index,
                // three for events and two for probes.
                SetChartData<int>(label, data, color);
            }
            // Reached by every path that does not return early, including the storage branch when
            // it finds no records.
            BaseChartControl1.InitView();
        }
    }
}
