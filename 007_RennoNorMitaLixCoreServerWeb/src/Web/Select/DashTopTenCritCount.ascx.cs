/*
 * Shows the ten devices with the most critical events, either as a grid or as a single-series bar
 * chart, for the time span chosen in DDListCritEvtTimeSpan. IsWireless picks the wireless or the
 * general top-ten query. ChangeCtrlData routes to the grid or chart binder depending on whether
 * divGrid is visible. The table and bar buttons switch that mode, while the span list and the
 * refresh button rebind in the current mode. Each handler registers setCritTimeout or
 * clearCritTimeout depending on whether the span is "RT".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor;
using System.Text;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DashTopTenCritCount : UserControl
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The list's default view (markup) is bound on the first request.
            if (!IsPostBack)
            {
                // Postbacks skip this bind because every handler calls a binder itself.
                ChangeCtrlData();
            }
        }

        /// <summary>
        /// Taken from DataPool once per control instance, when the control is constructed.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;

        public bool IsWireless { get; set; }

        public string DDListId
        {
            get
            {
                return DDListCritEvtTimeSpan.ClientID;
            }
        }
        #region bind data

        private void BindCritEvtGrid()
        {
            // Enum.Parse requires the dropdown value to be a DataTimeSpan member name and throws
            // otherwise. The result passes through GetDataSource with Constant.Ten before binding.
            List<DashEvent> list = IsWireless ? CommonMethods.GetDataSource<DashEvent>(client.GetWirelessTop10Event(CommonMethods.UserGroupID,
                        (DataTimeSpan)Enum.Parse(typeof(DataTimeSpan), this.DDListCritEvtTimeSpan.SelectedValue)), Constant.Ten) :
                        CommonMethods.GetDataSource<DashEvent>(client.GetGeneralTop10Event(CommonMethods.UserGroupID,
                        (DataTimeSpan)Enum.Parse(typeof(DataTimeSpan), this.DDListCritEvtTimeSpan.SelectedValue)), Constant.Ten);

            // On a null result the grid keeps whatever it was last bound to.
            if (list != null)
            {    
                this.GridTopTenCritCount.DataSource = list;
                this.GridTopTenCritCount.DataBind();
            }
        }

        private void BindCritBarData()
        {
            List<ChartData> list = new List<ChartData>();

            // The chart calls the client directly, without GetDataSource, so it sees the raw list.
            List<DashEvent> datasource = IsWireless ? client.GetWirelessTop10Event(CommonMethods.UserGroupID,
                        (DataTimeSpan)Enum.Parse(typeof(DataTimeSpan), this.DDListCritEvtTimeSpan.SelectedValue)) :
                        client.GetGeneralTop10Event(CommonMethods.UserGroupID,
                        (DataTimeSpan)Enum.Parse(typeof(DataTimeSpan), this.DDListCritEvtTimeSpan.SelectedValue));

            // A null or empty result shows LblNoData in place of the chart and skips building the
            // data.
            bool flag = datasource != null && datasource.Any();
            LblNoData.Visible = !flag;
            DashBarCtrl1.Visible = flag;

            if (flag)
            {
                Dictionary<string, List<int>> dicdevice = new Dictionary<string, List<int>>();
                // There is only one series, the critical counts, so the outer loop runs once with
                // i equal to 0.
                dicdevice.Add(Resources.Messages.Global_Event_Critical, datasource.Select(t => t.Critical).ToList());

                List<string> keys = dicdevice.Keys.ToList();
                int key_count = dicdevice.Count;
                int ten_dev_count = datasource.Count;
                // Each row of xs holds one bar's 1-based position and caption. The array has room
                // for ten bars, and rows past the device count stay null.
                string[,] xs = new string[10, 2];

                StringBuilder listDevUrl = new StringBuilder();

                for (int i = 0; i < key_count; i++)
                {
                    ChartData chartData = new ChartData();

                    chartData.data = new List<string[]>();
                    chartData.label = keys[i];

                    for (int j = 0; j < ten_dev_count; j++)
                    {
                        string[] value = new string[2];
                        DashEvent device = datasource[j];

                        if (i == 0)
                        {
                            xs[j, 0] = (j + 1).ToString();
                            xs[j, 1] = CommonMethods.GetBarCaption(device.DevName, device.DevIP, "");
                        }

                        // For two devices with 5 and 3 critical events, the series data becomes
                        // ["1","5"] and ["2","3"].
                        value[0] = (j + 1).ToString();
                        value[1] = dicdevice[keys[i]][j].ToString();
                        
                        chartData.data.Add(value);

                        // Each bar appends "caption,url;", where the url opens that device's
                        // detail page through its did parameter.
                        listDevUrl.Append(xs[j,1]).Append(",").
                          Append(CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_DeviceDetail, "did", device.DevId, true)).Append(";");
                        
                    }

                    list.Add(chartData);
                }

                DashBarCtrl1.SubmitData(list, xs, string.Empty, listDevUrl.ToString(), "", 10.16 , ChartType.Bar);
            }
        }

        private void ChangeCtrlData()
        {
            // divGrid visibility stands for the current display mode, which LbtnCritEvt_Click
            // sets.
            if (divGrid.Visible)
            {
                BindCritEvtGrid();
            }
            else
            {
                BindCritBarData();
            }
        }

        #endregion

        #region grid event

        protected void GridTopTenCritCount_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            // Header and footer rows carry no DashEvent, so only data rows get links.
            if (row.RowType == DataControlRowType.DataRow)
            {
                DashEvent t = row.DataItem as DashEvent;

                HyperLink HlinkDev = row.FindControl("HlinkDev") as HyperLink;
                HyperLink HlinkIP = row.FindControl("HlinkIP") as HyperLink;

                CommonMethods.SetIPAndNameLinkStatus(HlinkIP, HlinkDev, t.DevName, t.DevIP, t.DevId, true, false, true, true);
            }
        }

        #endregion

        #region link

        protected void LbtnCritEvt_Click(object sender, EventArgs e)
        {
            string id = (sender as LinkButton).ClientID;

            // The table and bar buttons share this handler, and the sender's ClientID tells which
            // one was clicked.
            bool isTable = id.Equals(LbtnCritEvtTable.ClientID);
            ImgIcon.ImageUrl = isTable ? Constant.Table_Img : Constant.Bar_Img;
            ImgIcon.ToolTip = isTable ? Resources.Messages.Global_Table : Resources.Messages.Global_BarChart;

            DashBarCtrl1.Visible = !isTable;
            // The label is hidden first, and BindCritBarData shows it again if it finds no data.
            LblNoData.Visible = false;            
            divGrid.Visible = isTable;

            if (isTable)
            {
                BindCritEvtGrid();
            }
            else
            {
                BindCritBarData();
            }

            ScriptManager.RegisterStartupScript(UpdatePanel6, UpdatePanel6.GetType(), CommonMethods.GetUniqueScriptName(),
                        DDListCritEvtTimeSpan.SelectedValue.Equals("RT") ? "setCritTimeout();" : "clearCritTimeout();", true);
        }

        #endregion

        #region fresh data

        protected void LbtnFreshRTData_Click(object sender, EventArgs e)
        {
            ChangeCtrlData();
            // Unlike the other handlers, this one arms the timer regardless of the selected span.
            ScriptManager.RegisterStartupScript(UpdatePanel6, UpdatePanel6.GetType(), CommonMethods.GetUniqueScriptName(), "setCritTimeout();", true);          
        }

        #endregion

        #region select

        public void DDListCritEvtTimeSpan_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeCtrlData();
            ScriptManager.RegisterStartupScript(UpdatePanel6, UpdatePanel6.GetType(), CommonMethods.GetUniqueScriptName(),
                DDListCritEvtTimeSpan.SelectedValue.Equals("RT") ? "setCritTimeout();" : "clearCritTimeout();", true);            
        }

        #endregion
    }
}
