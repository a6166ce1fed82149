/*
 * Shows event counts by severity for either wireless or general events in a dashboard panel,
 * switching between a table and a chart and between real-time (RT) and history time spans. Each
 * handler reads the span list and the visible panels, sets which panels show, fetches events from
 * the device manager client for the current user group where a view needs binding, and registers a
 * startup script that starts or clears the client refresh timeout. History tables list events
 * newest first; history charts build one area-line series per severity from the same event list.
 */
using RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DashEvtSmy1 : System.Web.UI.UserControl
    {
        /// <summary>
        /// Client taken from DataPool at construction; each bind call queries it again.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;

        /// <summary>
        /// Gets or sets a value indicating whether is Wireless.
        /// </summary>
        public bool IsWireless { get; set; }

        /// <summary>
        /// Client id of the span list, exposed so page scripts can find it.
        /// </summary>
        public string DDListId { get { return DDListEvtTimeSpan.ClientID; } }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var isPostBack = IsPostBack;
        }

        /// <summary>
        /// Binds the evt grid data.
        /// </summary>
        /// <param name="isRT">if set to <c>true</c> [is RT].</param>
        private void BindEvtGridData(bool isRT)
        {
            // Enum.Parse throws unless the selected list value, RT included, names a DataTimeSpan
            // member; IsWireless picks the wireless or the general event query.
            var _data = this.IsWireless ? this.client.GetWirelessEvent(CommonMethods.UserGroupID, (DataTimeSpan)Enum.Parse(typeof(DataTimeSpan), this.DDListEvtTimeSpan.SelectedValue))
                   : this.client.GetGeneralEvent(CommonMethods.UserGroupID, (DataTimeSpan)Enum.Parse(typeof(DataTimeSpan), this.DDListEvtTimeSpan.SelectedValue));

            // The count passed is 0 when the query returned null.
            _data = CommonMethods.GetDataSource(_data, (_data != null) ? _data.Count : 0);

            if (isRT)
                return;

            // History rows are bound newest first by ExecTime.
            _data = _data.OrderByDescending(e => e.ExecTime).ToList();
            this.GridEvtSmyHistory.DataSource = _data;
            this.GridEvtSmyHistory.DataBind();
        }

        /// <summary>
        /// Binds the EVT Summary area line data.
        /// </summary>
        private void BindEvtSmyAreaLineData()
        {
            var _data = this.IsWireless ? this.client.GetWirelessEvent(CommonMethods.UserGroupID, (DataTimeSpan)Enum.Parse(typeof(DataTimeSpan), this.DDListEvtTimeSpan.SelectedValue))
                : this.client.GetGeneralEvent(CommonMethods.UserGroupID, (DataTimeSpan)Enum.Parse(typeof(DataTimeSpan), this.DDListEvtTimeSpan.SelectedValue));

            // Null or empty results go to the else branch, which hides the chart and shows
            // LblNoData.
            if (_data != null && _data.Any())
            {
                List<ChartData> _listChartData = new List<ChartData>();

                // One list of counts per severity, each in the order of _data; _labels[i] both
                // names series i and looks up its counts, so a label and its data always match.
                Dictionary<string, List<int>> _chartDatas = new Dictionary<string, List<int>>();
                _chartDatas.Add(Messages.Global_Event_Critical, _data.Select(a => a.CriticalCount).ToList());
                _chartDatas.Add(Messages.Global_Event_Warning, _data.Select(a => a.WarningCount).ToList());
                _chartDatas.Add(Messages.Global_Event_Info, _data.Select(a => a.InfoCount).ToList());

                List<string> _labels = _chartDatas.Keys.ToList();
                // X-values are milliseconds since 1970-01-01 00:00 as strings, computed from
                // ExecTime without regard to its DateTimeKind; an entry at 1970-01-01 00:00:01
                // gives "1000".
                List<string> _xVal = _data.Select(p => (p.ExecTime - new System.DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds.ToString()).ToList();
                int _lengthY = _chartDatas.Count;
                int _lengthX = _xVal.Count;
                // Color i goes to series i; with three series the fourth color is not read.
                List<string> _getColor = new List<string>() { Constant.Critical_Color, Constant.Warning_Color, Constant.Info_Color, Constant.System_Color };

                ChartData _newChartData;
                for (int i = 0; i < _lengthY; i++)
                {
                    _newChartData = new ChartData();
                    _newChartData.data = new List<string[]>();
                    _newChartData.label = _labels[i];
                    _newChartData.color = _getColor[i];

                    // Every series gets one [x, count] pair per entry, so two entries make three
                    // series of two points each.
                    for (int j = 0; j < _lengthX; j++)
                    {
                        string[] _tmpStringArray = new string[2];
                        _tmpStringArray[0] = _xVal[j];
                        _tmpStringArray[1] = _chartDatas[_labels[i]][j].ToString();

                        _newChartData.data.Add(_tmpStringArray);
                    }

                    _listChartData.Add(_newChartData);
                }

                // _data is non-empty here, so LastOrDefault returns an entry whose ExecTime is
                // passed as the end time; InitView follows once the series are set.
                CommonMethods.SetDashboardAreaLineData(DDListEvtTimeSpan, _listChartData, EvtSmyStackAreaLine, _data.LastOrDefault().ExecTime);
                EvtSmyStackAreaLine.InitView();
            }
            else
            {
                EvtSmyStackAreaLine.Visible = false;
                LblNoData.Visible = true;
            }
        }

        /// <summary>
        /// Fixes the grid header.
        /// </summary>
        private void FixGridHeader()
        {
        }

        /// <summary>
        /// Grids the EVT smy_ pre render.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void GridEvtSmyHistory_PreRender(object sender, System.EventArgs e)
        {
            // Puts the header row in the table header section with accessible header cells; a grid
            // with no header row is skipped.
            if (this.GridEvtSmyHistory.HeaderRow != null)
            {
                this.GridEvtSmyHistory.HeaderRow.TableSection = TableRowSection.TableHeader;
                this.GridEvtSmyHistory.UseAccessibleHeader = true;
            }
        }

        /// <summary>
        /// Grids the dash EVT smy_ row data bound.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewRowEventArgs"/> instance containing the event data.</param>
        protected void GridDashEvtSmy_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            GridViewRow _row = e.Row;
            if (_row.RowType == DataControlRowType.DataRow)
            {
                // The cast requires the grid's rows to be bound to KeyValuePair<string, int>
                // items; any other item type throws InvalidCastException.
                KeyValuePair<string, int> item = (KeyValuePair<string, int>)_row.DataItem;
                // FindControl returns null when the row template lacks an HlinkCount control, and
                // setting Text would then throw.
                HyperLink linkCount = _row.FindControl("HlinkCount") as HyperLink;
                linkCount.Text = String.Format("{0}", item.Value);
                // A zero count is shown but disabled; other counts link to the event view with a
                // status of crit, warn or info, prefixed with wl for wireless, and any key other
                // than critical or warning maps to info.
                if (item.Value == 0)
                    CommonMethods.DisabledLink(linkCount);
                else
                {
                    linkCount.Attributes["onclick"] = "stopPP(arguments[0])";

                    String Url = CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_EventView);
                    if (item.Key.Equals(Messages.Global_Event_Critical))
                        Url = String.Format("{0}?status={1}", Url, IsWireless ? "wlcrit" : "crit");
                    else if (item.Key.Equals(Messages.Global_Event_Warning))
                        Url = String.Format("{0}?status={1}", Url, IsWireless ? "wlwarn" : "warn");
                    else
                        Url = String.Format("{0}?status={1}", Url, IsWireless ? "wlinfo" : "info");

                    linkCount.NavigateUrl = Url;
                    linkCount.ToolTip = Resources.Messages.Global_LinkToEvent;
                }
            }
        }

        /// <summary>
        /// Events the table link click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void LbtnEvtSmy_Click(object sender, System.EventArgs e)
        {
            String strName = (sender as LinkButton).ClientID;
            // Senders are told apart by ClientID: only LbtnEvtTable selects table mode, and a
            // sender that is not a LinkButton makes the as cast null and the ClientID read throw.
            bool isEvtTable = strName.Equals(this.LbtnEvtTable.ClientID);
            bool isEvtReal = this.DDListEvtTimeSpan.SelectedValue.Equals("RT");

            this.ImgIcon.ImageUrl = isEvtTable ? Constant.Table_Img : (isEvtReal ? Constant.Pie_Img : Constant.AreaLine_Img);
            this.ImgIcon.ToolTip = isEvtTable ? Messages.Global_Table : (isEvtReal ? Messages.Global_PieChart : Messages.Global_AreaLineChart);
            this.LblNoData.Visible = false;
            // The area line shows only for a history chart, the summary grid only for an RT table,
            // and the history grid only for a history table.
            this.EvtSmyStackAreaLine.Visible = !isEvtTable && !isEvtReal;
            this.divSmyGrid.Visible = isEvtTable && isEvtReal;
            this.divHistoryGrid.Visible = isEvtTable && !isEvtReal;
            String script = String.Empty;
            if (isEvtTable)
            {
                BindEvtGridData(isEvtReal);
                if (!isEvtReal)
                    script = String.Format("fixGridHeader('{0}')", divHistoryGrid.ClientID);
            }
            else if (!isEvtReal)
            {
                BindEvtSmyAreaLineData();
            }

            // RT views register setEvtTimeout and history views clearEvtTimeout; for a history
            // table the fixGridHeader call follows, giving for example
            // "clearEvtTimeout();;fixGridHeader('<id>');".
            ScriptManager.RegisterStartupScript(this.UpdatePanel6, UpdatePanel6.GetType(), CommonMethods.GetUniqueScriptName(), String.Format("{0};{1};", isEvtReal ? "setEvtTimeout();" : "clearEvtTimeout();", script), true);
        }

        /// <summary> Evts the RT.
        /// Lbtns the fresh dash EVT real_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void LbtnFreshDashEvtReal_Click(object sender, System.EventArgs e)
        {
            if (this.divSmyGrid.Visible)
                BindEvtGridData(true);

            // setEvtTimeout is registered on every refresh, whichever panel is visible.
            ScriptManager.RegisterStartupScript(UpdatePanel6, UpdatePanel6.GetType(), CommonMethods.GetUniqueScriptName(), "setEvtTimeout();", true);
        }

        /// <summary>
        /// Dds the list EVT time span_ selected index changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void DDListEvtTimeSpan_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.LblNoData.Visible = false;
            bool isEvtReal = this.DDListEvtTimeSpan.SelectedValue.Equals("RT");
            String script = String.Empty;
            // Table or chart mode is read from which grid div is visible and is kept; only the RT
            // or history view inside it changes with the span.
            if (this.divSmyGrid.Visible || this.divHistoryGrid.Visible)
            {
                this.divSmyGrid.Visible = isEvtReal;
                this.divHistoryGrid.Visible = !isEvtReal;
                BindEvtGridData(isEvtReal);

                this.ImgIcon.ImageUrl = Constant.Table_Img;
                this.ImgIcon.ToolTip = Messages.Global_Table;

                if (!isEvtReal)
                    script = String.Format("fixGridHeader('{0}')", divHistoryGrid.ClientID);
            }
            else
            {
                // In chart mode RT shows EvtSmyRealPie and a history span shows the area line;
                // only the area line is bound here.
                this.EvtSmyRealPie.Visible = isEvtReal;
                this.EvtSmyStackAreaLine.Visible = !isEvtReal;
                if (this.EvtSmyStackAreaLine.Visible)
                    BindEvtSmyAreaLineData();

                this.ImgIcon.ImageUrl = isEvtReal ? Constant.Pie_Img : Constant.AreaLine_Img;
                this.ImgIcon.ToolTip = isEvtReal ? Messages.Global_PieChart : Messages.Global_AreaLineChart;
            }

            // The chart button icon follows the span even while a table is shown.
            this.ImgEvtChart.ImageUrl = isEvtReal ? Constant.Pie_Img : Constant.AreaLine_Img;
            this.ImgEvtChart.ToolTip = isEvtReal ? Messages.Global_PieChart : Messages.Global_AreaLineChart;

            // For RT any pending timeout is cleared before a new one is set; a history span only
            // clears it.
            ScriptManager.RegisterStartupScript(UpdatePanel6, UpdatePanel6.GetType(), CommonMethods.GetUniqueScriptName(), String.Format("{0};{1};", isEvtReal ? "clearEvtTimeout();setEvtTimeout();" : "clearEvtTimeout();", script), true);
        }
    }
}
