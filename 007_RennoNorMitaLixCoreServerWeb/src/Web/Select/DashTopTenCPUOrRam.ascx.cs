/*
 * A dashboard user control listing the top ten devices by CPU or memory utilization, shown either
 * as a grid with inline bars or as a bar chart. IsCPUUtilization and IsWireless choose which of
 * four DeviceManagerClient queries runs, and each query takes the user's group and the time span
 * selected in the drop-down. ChangeCtrlData picks the grid or the chart by checking whether
 * divGrid is visible, so the first load, the refresh button and time-span changes all redraw
 * whichever view is showing. The view-switch buttons change that visibility first and then bind
 * the chosen view.
 */
namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor;
    using RennoNor.MitaLix.CoreServerWeb.Common;
    using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

    public partial class DashTopTenCPUOrRam : UserControl
    {
        /// <summary>
        /// Taken from DataPool when the control is created; every data query in this control goes
        /// through this client.
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// Chooses the wireless queries over the general ones. As an auto-property it is not kept
        /// in view state, so the host must set it on every request before binding runs.
        /// </summary>
        public bool IsWireless { get; set; }
        /// <summary>
        /// Chooses the CPU queries over the memory ones, and also the chart series label. Like
        /// IsWireless, it must be set again on each request.
        /// </summary>
        public bool IsCPUUtilization { get; set; }

        /// <summary>
        /// Exposes the time-span drop-down's client-side ID so page script outside the control can
        /// find it.
        /// </summary>
        public string DDListId
        {
            get
            {
                return this.DDListCPUOrRamTimeSpan.ClientID;
            }
        }

        /// <summary>
        /// The client-click script is set only on the first request; postbacks rely on the
        /// control's saved state. The script calls ShowCkAuto with the menu div's client ID, and
        /// the trailing return false keeps the link from posting back.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!IsPostBack)
            {
                LbtnCurrShowType.OnClientClick = string.Format("ShowCkAuto('{0}',this,'clickAction','','','noArrow');return false;",
                                                                CPUOrRamTypeDiv.ClientID);
                // The list's default view (markup) is bound on the first request.
                ChangeCtrlData();
            }
        }

       
        /// <summary>
        /// Fills the grid. The selected drop-down value is converted with Enum.Parse, so any value
        /// that is not a DataTimeSpan name or number throws here. The result passes through
        /// GetDataSource with Constant.Ten before binding. Rows whose DevId is empty are later
        /// cleared in RowDataBound. When the list is null, the grid is left as it was.
        /// </summary>
        private void BindGridData()
        {
            List<DashBoardSensor> lst = null;
            if (IsCPUUtilization)
            {
                lst = IsWireless ? client.GetWirelessTop10CPU(CommonMethods.UserGroupID,
                                                                                          (DataTimeSpan)
                                                                                          Enum.Parse(
                                                                                              typeof(DataTimeSpan),
                                                                                              DDListCPUOrRamTimeSpan.SelectedValue)).
                                                     GetDataSource<DashBoardSensor>(Constant.Ten) :
                                                     client.GetGeneralTop10CPU(CommonMethods.UserGroupID,
                                                                                              (DataTimeSpan)
                                                                                              Enum.Parse(
                                                                                                  typeof(DataTimeSpan),
                                                                                                  DDListCPUOrRamTimeSpan.
                                                                                                      SelectedValue)).GetDataSource
                                                     <DashBoardSensor>(Constant.Ten);
            }
            else
            {
               lst = IsWireless ? client.GetWirelessTop10Mem(CommonMethods.UserGroupID,
                                                                                          (DataTimeSpan)
                                                                                          Enum.Parse(
                                                                                              typeof(DataTimeSpan),
                                                                                              DDListCPUOrRamTimeSpan.SelectedValue)).
                                                     GetDataSource<DashBoardSensor>(Constant.Ten) :
                                                     client.GetGeneralTop10Mem(CommonMethods.UserGroupID,
                                                                                              (DataTimeSpan)
                                                                                              Enum.Parse(
                                                                                                  typeof(DataTimeSpan),
                                                                                                  DDListCPUOrRamTimeSpan.
                                                                                                      SelectedValue)).GetDataSource
                                                     <DashBoardSensor>(Constant.Ten);
            }

            if (lst != null)
            {
                GridTopTenCPUOrRam.DataSource = lst;
                GridTopTenCPUOrRam.DataBind();
            }
        }

        /// <summary>
        /// Builds the bar chart from the raw query result, without the GetDataSource step the grid
        /// uses. It produces one series of (rank, value) rows, a label table of rank and caption,
        /// and a link string. All three are handed to DashBarCtrl1.
        /// </summary>
        private void BindBarData()
        {
            List<ChartData> charts = new List<ChartData>();

            List<DashBoardSensor> lst = null;
            if (IsCPUUtilization)
            {
                lst = IsWireless ? client.GetWirelessTop10CPU(CommonMethods.UserGroupID,
                                                                                          (DataTimeSpan)
                                                                                          Enum.Parse(
                                                                                              typeof(DataTimeSpan),
                                                                                              DDListCPUOrRamTimeSpan.SelectedValue)) :
                                                     client.GetGeneralTop10CPU(CommonMethods.UserGroupID,
                                                                                              (DataTimeSpan)
                                                                                              Enum.Parse(
                                                                                                  typeof(DataTimeSpan),
                                                                                                  DDListCPUOrRamTimeSpan.
                                                                                                      SelectedValue));
            }
            else
            {
                lst = IsWireless ? client.GetWirelessTop10Mem(CommonMethods.UserGroupID,
                                                                                          (DataTimeSpan)
                                                                                          Enum.Parse(
                                                                                              typeof(DataTimeSpan),
                                                                                              DDListCPUOrRamTimeSpan.SelectedValue)) :
                                                     client.GetGeneralTop10Mem(CommonMethods.UserGroupID,
                                                                                              (DataTimeSpan)
                                                                                              Enum.Parse(
                                                                                                  typeof(DataTimeSpan),
                                                                                                  DDListCPUOrRamTimeSpan.
                                                                                                      SelectedValue));
            }

            // A null or empty result hides the chart and shows the no-data label instead.
            bool isShow = lst != null && lst.Any();
            this.DashBarCtrl1.Visible = isShow;
            this.LblNoData.Visible = !isShow;
            if (isShow)
            {
                int count = lst.Count;


                ChartData chart = new ChartData();
                chart.data = new List<string[]>();
                chart.label = IsCPUUtilization ? Resources.Messages.DashTopTenCPU_CPUUtilization : Resources.Messages.DashTopTenRam_MemoryUtilization;

                // Sized for ten entries; when fewer come back, the unused rows stay null.
                string[,] lbls = new string[10, 2];

                StringBuilder sbUrl = new StringBuilder();

                for (int i = 0; i < count; i++)
                {
                    string[] row = new string[2];
                    DashBoardSensor temp = lst[i];
                    // Ranks are 1-based: the third device (i = 2) gets "3", both here and in the
                    // series row below.
                    lbls[i, 0] = (i + 1).ToString();
                    lbls[i, 1] = temp.DevName.GetBarCaption(temp.DevIP, "");
                    row[0] = (i + 1).ToString();
                    row[1] = temp.SensorValue.ToString();
                    chart.data.Add(row);


                    // Appends one "caption,url;" pair per device, so two devices give
                    // "A,u1;B,u2;". The url is the monitor device-detail link built from the
                    // device ID.
                    sbUrl.Append(lbls[i, 1])
                        .Append(",")
                        .Append(CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_DeviceDetail, "did", temp.DevId, true))
                       .Append(";");
                }


                charts.Add(chart);


                // The same label table and link string go to the chart for both CPU and memory.
                // Only the series label differs between them.
                DashBarCtrl1.SubmitData(charts, lbls, 1, 100, "%", sbUrl.ToString());
            }
        }

        /// <summary>
        /// Redraws whichever view is showing: divGrid visible means the grid, otherwise the chart.
        /// </summary>
        private void ChangeCtrlData()
        {
            if (divGrid.Visible)
            {
                BindGridData();
            }
            else
            {
                BindBarData();
            }
        }

        /// <summary>
        /// Styles each grid row as a percentage bar. SensorValue is divided by 100 and put into one
        /// of four bands: below 0.3 grey, 0.3 up to 0.5 green, 0.5 up to 0.7 amber, and 0.7 or more
        /// red. For example, a value of 55 gives 0.55, so the row gets an amber bar 55% wide
        /// labelled "55%".
        /// </summary>
        protected void GridTopTenCPUOrRam_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;

            if (row.RowType == DataControlRowType.DataRow)
            {
                var item = row.DataItem as DashBoardSensor;


                // Rows without a device ID get no links or bar; their cell content is cleared
                // instead.
                if (!String.IsNullOrEmpty(item.DevId))
                {
                    Panel panelBar = row.FindControl("PBar") as Panel;
                    Panel panelBorder = row.FindControl("PBorder") as Panel;
                    Label labval = row.FindControl("LabVal") as Label;
                    HyperLink hlinkDev = row.FindControl("HlinkDev") as HyperLink;
                    HyperLink hlinkIP = row.FindControl("HlinkIP") as HyperLink;
                    hlinkIP.SetIPAndNameLinkStatus(hlinkDev, item.DevName, item.DevIP, item.DevId,
                                                   true, false, true, true);

                    // The raw SensorValue, not this fraction, sets the bar width and label text,
                    // so values above 100 produce a bar wider than its border box.
                    double intValue = item.SensorValue / 100d;
                    string color = string.Empty;
                    if (intValue < 0.3)
                    {
                        color = "background :#dddddd;";
                    }
                    else if (intValue >= 0.3 && intValue < 0.5)
                    {
                        color = "background :#709e2f;";
                    }
                    else if (intValue >= 0.5 && intValue < 0.7)
                    {
                        color = "background :#ffc000;";
                    }
                    else
                    {
                        color = "background :#f12b2b;";
                    }
                    panelBorder.Attributes["style"] = "height:10px;width:100px;border:1px solid #dddddd";
                    panelBar.Attributes["style"] = string.Format("float:left;width:{0}%;height:100%;{1}",
                                                                  item.SensorValue, color);
                    labval.Text = string.Format("{0}%", item.SensorValue);
                }
                else
                {
                    row.ClearCellContent();
                }
            }
        }

        /// <summary>
        /// Shared handler for the bar and table buttons. It tells them apart by comparing the
        /// sender's ClientID with the table button's, so any other sender is treated as the bar
        /// view. The no-data label is hidden first, and BindBarData turns it back on if the chart
        /// has nothing to show.
        /// </summary>
        protected void LbtnCPUOrRam_Click(object sender, EventArgs e)
        {
            string cID = (sender as LinkButton).ClientID;
            bool isTable = cID.Equals(this.LbtnCPUOrRamTable.ClientID);
            this.ImgIcon.ImageUrl = isTable ? Constant.Table_Img : Constant.Bar_Img;
            this.ImgIcon.ToolTip = isTable ? Resources.Messages.Global_Table : Resources.Messages.Global_BarChart;

            DashBarCtrl1.Visible = !isTable;
            LblNoData.Visible = false;
            divGrid.Visible = isTable;

            if (isTable)
            {
                BindGridData();
            }
            else
            {
                BindBarData();
            }
        }

        /// <summary>
        /// Re-queries with the current time span and redraws the view that is showing.
        /// </summary>
        protected void LbtnFreshRTData_Click(object sender, EventArgs e)
        {
            ChangeCtrlData();
        }

        /// <summary>
        /// Switching the time span redraws only the view that is showing, because both views read
        /// the drop-down at bind time.
        /// </summary>
        public void DDListCPUOrRamTimeSpan_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeCtrlData();
        }
    }
}
