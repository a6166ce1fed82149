/*
 * Shows counts of critical, warning and info events, for wireless or for general events, in one of
 * four views picked by two inputs: the time-span list, where RT means real time and any other
 * value is a history span, and the chart or table button. Events come from the device manager
 * client for the current user group. RT tables bind a three-entry dictionary, history tables bind
 * the event list newest first, history charts build one area-line series per severity, and the RT
 * pie is filled by ComDashEvt.SubmitData. Each handler sets which panels are visible, binds the
 * shown view, then registers a startup script that starts or clears the refresh timeout and, for
 * the history grid, fixes its header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using YYControls;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    /// <summary>
    /// Smyter事件
    /// </summary>
    public partial class DashEvtSmy : System.Web.UI.UserControl
    {
        /// <summary>
        /// One client taken from DataPool when the control is constructed; every bind method below
        /// queries it afresh, so the grid and the chart never share fetched data.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The real-time pie, the default view, is drawn on the first request.
            if (!IsPostBack)
            {
                ComDashEvt.SubmitData(IsWireless);
            }
        }

        /// <summary>
        /// Chooses GetWirelessEvent over GetGeneralEvent in both bind methods, adds the wl prefix
        /// to the status in event links, and is handed to ComDashEvt.SubmitData.
        /// </summary>
        public bool IsWireless { get; set; }

        /// <summary>
        /// Exposes the drop-down list's client id so page scripts can find it.
        /// </summary>
        public string DDListId
        {
            get
            {
                return DDListEvtTimeSpan.ClientID;
            }
        }

        /// <summary>
        /// Fetches events for the selected span and binds one of two grids: isRT true fills
        /// GridDashEvtSmy with per-severity counts, false fills GridEvtSmyHistory with the whole
        /// list.
        /// </summary>
        private void BindEvtGridData(bool isRT)
        {
            // Enum.Parse throws unless the selected value names a DataTimeSpan member, so every
            // list value, "RT" included, must be one.
            var re = IsWireless ? client.GetWirelessEvent(CommonMethods.UserGroupID, (DataTimeSpan)Enum.Parse(typeof(DataTimeSpan), DDListEvtTimeSpan.SelectedValue)) :
                client.GetGeneralEvent(CommonMethods.UserGroupID, (DataTimeSpan)Enum.Parse(typeof(DataTimeSpan), DDListEvtTimeSpan.SelectedValue));
            // A null result is passed with a count of 0.
            re = CommonMethods.GetDataSource<EventStatics>(re, re != null ? re.Count : 0);
            if (isRT)
            {
                // In real-time mode the first entry supplies the current counts, so re must hold
                // at least one entry here.
                var item = re[0];
                // Insertion order gives the row order critical, warning, info, and each
                // KeyValuePair becomes a row handled by GridDashEvtSmy_RowDataBound; the three
                // localized keys must differ or Add throws.
                Dictionary<string, int> dict = new Dictionary<string, int>();
                dict.Add(Resources.Messages.Global_Event_Critical, item.CriticalCount);
                dict.Add(Resources.Messages.Global_Event_Warning, item.WarningCount);
                dict.Add(Resources.Messages.Global_Event_Info, item.InfoCount);
                GridDashEvtSmy.DataSource = dict;
                GridDashEvtSmy.DataBind();
            }
            else
            {
                // History rows are shown newest first.
                var list = re.OrderByDescending(e => e.ExecTime).ToList();
                GridEvtSmyHistory.DataSource = list;
                GridEvtSmyHistory.DataBind();
            }
        }

        /// <summary>
        /// Builds the history area-line chart from the events of the selected span; unlike the grid
        /// path it handles a null or empty result itself instead of calling GetDataSource.
        /// </summary>
        private void BindEvtSmyAreaLineData()
        {
            var re = IsWireless ? client.GetWirelessEvent(CommonMethods.UserGroupID, (DataTimeSpan)Enum.Parse(typeof(DataTimeSpan), DDListEvtTimeSpan.SelectedValue)) :
                client.GetGeneralEvent(CommonMethods.UserGroupID, (DataTimeSpan)Enum.Parse(typeof(DataTimeSpan), DDListEvtTimeSpan.SelectedValue));
            if (re != null && re.Any())
            {
                List<ChartData> Series = new List<ChartData>();

                // Each list holds one count per entry of re, in re's order; two entries with
                // critical counts 3 and 5 give the critical list [3, 5].
                Dictionary<string, List<int>> chartInsts = new Dictionary<string, List<int>>();
                chartInsts.Add(Resources.Messages.Global_Event_Critical, new List<int>(from a in re select a.CriticalCount));
                chartInsts.Add(Resources.Messages.Global_Event_Warning, new List<int>(from a in re select a.WarningCount));
                chartInsts.Add(Resources.Messages.Global_Event_Info, new List<int>(from a in re select a.InfoCount));

                List<string> keys = new List<string>(chartInsts.Keys);
                // Chart x-values are milliseconds since 1970-01-01 00:00, taken as strings; for
                // example, an ExecTime of 1970-01-02 00:00 gives "86400000". DateTimeKind is
                // ignored, so ExecTime is used as it stands.
                List<string> dates = new List<string>(from p in re
                                                      select (p.ExecTime - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds.ToString());
                int rowcount = chartInsts.Count;
                int colcount = dates.Count;
                // keys[i] picks colorList[i], so the colors follow the order in which the keys are
                // added above: critical, warning, info. Only three rows are built, so the fourth
                // color is never read here.
                List<string> colorList = new List<string>() { Constant.Critical_Color, Constant.Warning_Color, Constant.Info_Color, Constant.System_Color };
                // Continuing that example with entries at 1970-01-01 and 1970-01-02, the critical
                // series gets the points ["0","3"] and ["86400000","5"], and the warning and info
                // series get points at the same two x-values.
                for (int i = 0; i < rowcount; i++)
                {
                    ChartData cd = new ChartData();
                    cd.data = new List<string[]>();
                    cd.label = keys[i];
                    cd.color = colorList[i];

                    // Every series shares the same x-values. Index j lines up a count with its
                    // time because both lists come from re in the same order.
                    for (int j = 0; j < colcount; j++)
                    {
                        string[] sub = new string[2];
                        sub[0] = dates[j];
                        sub[1] = chartInsts[keys[i]][j].ToString();
                        cd.data.Add(sub);
                    }
                    Series.Add(cd);
                }
                // re is non-empty here, so LastOrDefault is never null; its ExecTime is passed as
                // the series end time.
                CommonMethods.SetDashboardAreaLineData(DDListEvtTimeSpan, Series, EvtSmyStackAreaLine, re.LastOrDefault().ExecTime);
                // The chart is initialized only after its series and end time have been set.
                EvtSmyStackAreaLine.InitView();
            }
            else
            {
                // A null or empty result hides the chart and shows the no-data label instead.
                EvtSmyStackAreaLine.Visible = false;
                LblNoData.Visible = true;
            }
        }

        /// <summary>
        /// 將表頭設置為TableHeader，使其在table中捲動時，固定表頭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GridEvtSmyHistory_PreRender(object sender, EventArgs e)
        {
            // A grid without a header row is left as it is.
            if (GridEvtSmyHistory.HeaderRow != null)
            {
                GridEvtSmyHistory.HeaderRow.TableSection = TableRowSection.TableHeader;
                GridEvtSmyHistory.UseAccessibleHeader = true;
            }
        }

        /// <summary>
        /// Per row of data to set link
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GridDashEvtSmy_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                // The cast holds because GridDashEvtSmy is bound only to the Dictionary<string,
                // int> built in BindEvtGridData; any other data source would throw
                // InvalidCastException here.
                KeyValuePair<string, int> item = (KeyValuePair<string, int>)row.DataItem;
                // The as cast yields null when the row template has no HlinkCount control, and the
                // next line would then throw, so the template must keep that id.
                HyperLink HlinkCount = row.FindControl("HlinkCount") as HyperLink;
                HlinkCount.Text = string.Format("{0}", item.Value);
                // A zero count gets a disabled link and no event view URL.
                if (item.Value == 0)
                {
                    CommonMethods.DisabledLink(HlinkCount, null);
                }
                else
                {
                    HlinkCount.Attributes["onclick"] = "stopPP(arguments[0])";
                    string url = CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_EventView);
                    // Keys are the same localized strings used as dictionary keys in
                    // BindEvtGridData. Any key other than critical or warning links to info.
                    // Wireless status values carry a "wl" prefix.
                    if (item.Key.Equals(Resources.Messages.Global_Event_Critical))
                    {
                        url = string.Format("{0}?status={1}", url, IsWireless ? "wlcrit" : "crit");
                    }
                    else if (item.Key.Equals(Resources.Messages.Global_Event_Warning))
                    {
                        url = string.Format("{0}?status={1}", url, IsWireless ? "wlwarn" : "warn");
                    }
                    else
                    {
                        url = string.Format("{0}?status={1}", url, IsWireless ? "wlinfo" : "info");
                    }
                    HlinkCount.NavigateUrl = url;
                    HlinkCount.ToolTip = Resources.Messages.Global_LinkToEvent;
                }
            }
        }

        protected void LbtnEvtSmy_Click(object sender, EventArgs e)
        {
            // The as cast gives null for a sender that is not a LinkButton, so this handler must
            // only be wired to link buttons; the buttons are told apart by ClientID.
            var linkBtn = (sender as LinkButton).ClientID;
            // Only LbtnEvtTable selects table mode; any other sender selects a chart.
            bool isTable = linkBtn.Equals(LbtnEvtTable.ClientID) ? true : false;
            var isRT = DDListEvtTimeSpan.SelectedValue.Equals("RT") ? true : false;
            // Icon and tooltip name the view now shown: the table, or else the pie for RT and the
            // area line for a history span.
            ImgIcon.ImageUrl = isTable ? Constant.Table_Img : (isRT ? Constant.Pie_Img : Constant.AreaLine_Img);
            ImgIcon.ToolTip = isTable ? Resources.Messages.Global_Table : (isRT ? Resources.Messages.Global_PieChart
                : Resources.Messages.Global_AreaLineChart);

            // Exactly one of the four views ends up visible: pie for chart and RT, area for chart
            // and history, summary grid for table and RT, history grid for table and history.
            ComDashEvt.Visible = isTable ? false : isRT ? true : false; 
            LblNoData.Visible = false; 
            EvtSmyStackAreaLine.Visible = !isTable && !isRT ? true : false;  
            divSmyGrid.Visible = !isTable ? false : isRT ? true : false;  
            divHistoryGrid.Visible = isTable && !isRT ? true : false;

            // For example, the table button with a history span shows divHistoryGrid, binds the
            // history list and registers "clearEvtTimeout();;fixGridHeader('<id>');", the doubled
            // semicolon coming from the format string below.
            string script = string.Empty;
            if (isTable)
            {
                BindEvtGridData(isRT);
                if (!isRT)
                {
                    script =string.Format("fixGridHeader('{0}')",divHistoryGrid.ClientID);
                }
            }
            else
            {
                if (isRT)
                {
                    ComDashEvt.SubmitData(IsWireless);
                }
                else
                {
                    BindEvtSmyAreaLineData();
                }             
            }

            // RT views start the refresh timeout and history views clear it. The grid header fix
            // is appended only for the history grid.
            ScriptManager.RegisterStartupScript(UpdatePanel6, UpdatePanel6.GetType(), CommonMethods.GetUniqueScriptName(), 
                string.Format("{0};{1};", isRT ? "setEvtTimeout();" : "clearEvtTimeout();",script), true);
        }

        protected void LbtnFreshDashEvtReal_Click(object sender, EventArgs e)
        {
            // Refresh is only for real-time views. If the summary grid is hidden, the pie chart is
            // assumed to be showing.
            if (divSmyGrid.Visible)
            {
                BindEvtGridData(true);
            }
            else
            {
                ComDashEvt.SubmitData(IsWireless);
            }
            // Each refresh registers setEvtTimeout(); again, so the refresh timeout starts anew
            // after every rebind.
            ScriptManager.RegisterStartupScript(UpdatePanel6, UpdatePanel6.GetType(), CommonMethods.GetUniqueScriptName(),
               "setEvtTimeout();", true);
        }

        public void DDListEvtTimeSpan_SelectedIndexChanged(object sender, EventArgs e)
        {
            LblNoData.Visible = false;
            var isRT = DDListEvtTimeSpan.SelectedValue.Equals("RT") ? true : false;
            string script=string.Empty;
            // The current display type, table or chart, is read from which divs are visible and
            // kept when the span changes.
            if (divSmyGrid.Visible || divHistoryGrid.Visible)
            {
                // Within table mode, RT shows the summary grid and any other span shows the
                // history grid; the grid shown is then rebound for the new span.
                divSmyGrid.Visible = isRT; 
                divHistoryGrid.Visible = !isRT;
                BindEvtGridData(isRT);
                ImgIcon.ImageUrl = Constant.Table_Img;
                ImgIcon.ToolTip = Resources.Messages.Global_Table;
                if (!isRT)
                {
                    script = string.Format("fixGridHeader('{0}')", divHistoryGrid.ClientID);
                }
                
            }
            else
            {
                // Within chart mode, RT shows the pie and fills it through ComDashEvt, and a
                // history span shows and rebinds the area line; a null or empty result from
                // BindEvtSmyAreaLineData hides the chart again.
                ComDashEvt.Visible = isRT;  
                EvtSmyStackAreaLine.Visible = !isRT; 
                if (ComDashEvt.Visible)
                {
                    ComDashEvt.SubmitData(IsWireless);
                }
                else
                {
                    BindEvtSmyAreaLineData();
                }
                ImgIcon.ImageUrl = isRT ? Constant.Pie_Img : Constant.AreaLine_Img;
                ImgIcon.ToolTip = isRT ? Resources.Messages.Global_PieChart : Resources.Messages.Global_AreaLineChart;
            }
            // The chart button icon follows the span even while a table is shown.
            ImgEvtChart.ImageUrl = isRT ? Constant.Pie_Img : Constant.AreaLine_Img;
            ImgEvtChart.ToolTip =isRT?Resources.Messages.Global_PieChart:Resources.Messages.Global_AreaLineChart;

            // For RT the script clears any pending refresh timeout before setting a new one, while
            // a history span only clears it; switching a history table to RT, for example,
            // registers "clearEvtTimeout();setEvtTimeout();;".
            ScriptManager.RegisterStartupScript(UpdatePanel6, UpdatePanel6.GetType(), CommonMethods.GetUniqueScriptName(),
               string.Format("{0};{1};",isRT ? "clearEvtTimeout();setEvtTimeout();" : "clearEvtTimeout();", script),true );
        }
    }
}
