/*
 * Shows a dashboard top-ten traffic list as either a grid or a stacked bar chart, for the kind of
 * traffic chosen by TopTenTraffic. Each bind asks the device manager client for rows for the
 * current user group and for the time span selected in DDListTfcTimeSpan. It then either fills
 * GridTopTenTfc, whose rows are formatted in GridTopTenTfc_RowDataBound, or turns the rows into
 * chart series for DashBarCtrl1. The visibility of divGrid decides which view is bound: the two
 * view buttons set it before rebinding, while the refresh button and the time span list rebind
 * whichever view is showing. TopTenTraffic is read on every bind, so the host has to set it before
 * OnLoad runs on the first request.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Resources;

#endregion

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DashTopTenTfc : UserControl
    {
        /// <summary>
        /// Device manager client taken from DataPool when the control is created; all six top-ten
        /// queries go through it.
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;

        #region Property
        public TrafficType TopTenTraffic { get; set; }
        /// <summary>
        /// Client-side ID of the time span list, so script on the host page can find it.
        /// </summary>
        public string DDListId
        {
            get
            {
                return DDListTfcTimeSpan.ClientID;
            }
        }
        #endregion

        #region Method

        #region Protected

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!IsPostBack)
            {
                // The show-type link only runs ShowCkAuto to open TfcShowTypeDiv and then returns
                // false, so clicking it does not post back.
                LbtnCurrShowType.OnClientClick = String.Format("ShowCkAuto('{0}',this,'clickAction','','','noArrow');return false;", TfcShowTypeDiv.ClientID);
                // The list's default view (markup) is bound on the first request.
                ChangeCtrlData();
            }

            //Added to set the width of nodata tr
            ScriptManager.RegisterStartupScript(UpdatePanel6, UpdatePanel6.GetType(), CommonMethods.GetUniqueScriptName(),
                                                  String.Format("setNodataColspan('{0}');", GridTopTenTfc.ClientID), true);
        }
        #endregion
        //Method to get the data from the device manager
        private List<DashBoardTraffic> GetTopTenTfcByType(TrafficType type)
        {
            // The selected value must be a name or number of DataTimeSpan, or Enum.Parse throws.
            // The span is read again on every bind, so a new selection takes effect on the next
            // rebind.
            DataTimeSpan span =
                (DataTimeSpan)Enum.Parse(typeof(DataTimeSpan), DDListTfcTimeSpan.SelectedValue);
            List<DashBoardTraffic> dataSource = null;
            // Each case calls one device manager query for the user group and passes the result
            // through GetDataSource with Constant.Ten. The packet and error cases also rewrite the
            // grid's value headers to per-second packet text, while the interface cases leave the
            // headers alone. Any other type falls to default and returns null, which both bind
            // methods treat as no data.
            switch (type)
            {
                case TrafficType.InterfaceTrafficRX:
                    dataSource = CommonMethods.GetDataSource(client.GetTop10PortTraffic(CommonMethods.UserGroupID, span, "RX"), Constant.Ten);
                    break;
                case TrafficType.InterfaceTrafficTX:
                    dataSource = CommonMethods.GetDataSource(client.GetTop10PortTraffic(CommonMethods.UserGroupID, span, "TX"), Constant.Ten);
                    break;
                case TrafficType.WirelessTrafficByteByAP:
                    // With false, SetPacketGridHeader changes nothing, so byte traffic by AP keeps
                    // whatever headers the columns already have.
                    SetPacketGridHeader(false);
                    dataSource = CommonMethods.GetDataSource(client.GetTop10APByteTraffic(CommonMethods.UserGroupID, span), Constant.Ten);
                    break;
                case TrafficType.WirelessTrafficPkgByAP:
                    SetPacketGridHeader();
                    dataSource = CommonMethods.GetDataSource(client.GetTop10APPacketTraffic(CommonMethods.UserGroupID, span), Constant.Ten);
                    break;
                case TrafficType.ErrorPacket:
                    SetPacketGridHeader();
                    dataSource = CommonMethods.GetDataSource(client.GetGeneralTop10ErrorPacket(CommonMethods.UserGroupID, span), Constant.Ten);
                    break;
                case TrafficType.WirelessErrorPacket:
                    SetPacketGridHeader();
                    dataSource = CommonMethods.GetDataSource(client.GetWirelessTop10ErrorPacket(CommonMethods.UserGroupID, span), Constant.Ten);
                    break;
                default:
                    break;
            }
            return dataSource;
        }
        //Method to bind and porcess to show the data in the grid
        private void BindTfcGridData()
        {
            List<DashBoardTraffic> dataSource = GetTopTenTfcByType(TopTenTraffic);
            // On null the grid is not rebound and its column visibility is not touched.
            if (dataSource != null)
            {
                //Traffic inbound and outbound
                if (TopTenTraffic == TrafficType.InterfaceTrafficRX)
                {
                    // Going by SetPacketGridHeader, columns 4, 5 and 6 hold RX, TX and Total, and
                    // column 3 holds the port. The RX view keeps port and RX and hides TX and
                    // Total; the TX view hides RX and Total. Columns 4 to 6 are only hidden here,
                    // so the other types rely on their markup defaults.
                    GridTopTenTfc.Columns[3].Visible = true;
                    GridTopTenTfc.Columns[5].Visible = false;
                    GridTopTenTfc.Columns[6].Visible = false;
                }
                else if (TopTenTraffic == TrafficType.InterfaceTrafficTX)
                {
                    GridTopTenTfc.Columns[3].Visible = true;
                    GridTopTenTfc.Columns[4].Visible = false;
                    GridTopTenTfc.Columns[6].Visible = false;
                }

                GridTopTenTfc.DataSource = dataSource;
                GridTopTenTfc.DataBind();
            }
        }
        //Method to bind and porcess to show the data in the bar chart
        private void BindTfcBarData()
        {
            #region temp
            List<ChartData> chartDataList = new List<ChartData>();
            List<DashBoardTraffic> apTraffic = GetTopTenTfcByType(TopTenTraffic);
            // A null or empty result shows LblNoData instead of the chart, which also undoes the
            // LblNoData reset done in LbtnTfc_Click.
            bool hasData = apTraffic != null && apTraffic.Any();
            LblNoData.Visible = !hasData;
            DashBarCtrl1.Visible = hasData;
            //if it has conetnet ,show the charts
            if (hasData)
            {
                Dictionary<string, List<double>> chartDataValList =
                    new Dictionary<string, List<double>>();
                string radioUnit = "bits";
                int roundIndex = 1;
                List<double> txList = null;
                List<double> rxList = null;
                #region temp
                // The unit prefix and rounding index come from the first row only, and every row
                // is rounded with that same index. Byte counts are multiplied by 8 to match the
                // bits unit, so a row with RX of 1000 bytes reaches GetRoundVal as 8000. Packet
                // counts are not scaled and call GetDynamicTfcUnit with false. Interface traffic
                // yields one series, and the other types yield two, RX and TX, which the chart
                // stacks.
                if (TopTenTraffic == TrafficType.InterfaceTrafficRX)
                {
                    radioUnit = String.Format("{0}{1}",
                        CommonMethods.GetDynamicTfcUnit(apTraffic.First().RX, out roundIndex),
                        radioUnit);

                    rxList = apTraffic.Select(t => CommonMethods.GetRoundVal(t.RX * 8, roundIndex, false)).
                        ToList();
                    chartDataValList.Add(Messages.Global_RX, rxList);
                }
                else if (TopTenTraffic == TrafficType.InterfaceTrafficTX)
                {
                    radioUnit = String.Format("{0}{1}",
                        CommonMethods.GetDynamicTfcUnit(apTraffic.First().TX, out roundIndex),
                        radioUnit);

                    txList = apTraffic.Select(t => CommonMethods.GetRoundVal(t.TX * 8, roundIndex, false)).
                        ToList();
                    chartDataValList.Add(Messages.Global_TX, txList);
                }
                else
                {
                    if (TopTenTraffic == TrafficType.WirelessTrafficByteByAP)
                    {
                        radioUnit = String.Format("{0}{1}",
                            CommonMethods.GetDynamicTfcUnit(apTraffic.First().Total, out roundIndex),
                            radioUnit);
                        rxList = apTraffic.Select(t => CommonMethods.GetRoundVal(t.RX * 8, roundIndex, false)).
                            ToList();
                        txList = apTraffic.Select(t => CommonMethods.GetRoundVal(t.TX * 8, roundIndex, false)).
                            ToList();
                    }
                    else
                    {
                        radioUnit = String.Format("{0}{1}",
                            CommonMethods.GetDynamicTfcUnit(apTraffic.First().Total, out roundIndex, false),
                            "packets");
                        rxList = apTraffic.Select(t => CommonMethods.GetRoundVal(t.RX, roundIndex, false)).
                            ToList();
                        txList = apTraffic.Select(t => CommonMethods.GetRoundVal(t.TX, roundIndex, false)).
                            ToList();
                    }

                    chartDataValList.Add(Messages.Global_RX, rxList);
                    chartDataValList.Add(Messages.Global_TX, txList);
                }
                #endregion

                //chart data sort
                List<string> listKeys = chartDataValList.Keys.ToList();
                // maxIndex is the number of series (one or two) and dictMaxIndex the number of
                // rows, and each series holds one value per row because it was built from
                // apTraffic. The details array has ten rows: details[i,0] is the rank i+1 and
                // details[i,1] the caption. apTraffic must therefore hold at most ten items, or
                // the indexing throws.
                int maxIndex = chartDataValList.Count;
                int dictMaxIndex = apTraffic.Count;
                //the data item that shows in the chart
                string[,] details = new string[10, 2];
                StringBuilder sbClickEvent = new StringBuilder();
                StringBuilder sbTopTooltipEvent = new StringBuilder();
                for (int rxIndex = 0; rxIndex < maxIndex; rxIndex++)
                {
                    ChartData acd = new ChartData();
                    acd.data = new List<string[]>();
                    acd.label = listKeys[rxIndex];
                    for (int valIndex = 0; valIndex < dictMaxIndex; valIndex++)
                    {
                        string[] item = new string[2];
                        DashBoardTraffic DashBoardTraffic = apTraffic[valIndex];
                        // Captions, tooltips and click links depend only on the row, not on the
                        // series, so they are built once while walking the first series.
                        if (rxIndex == 0)
                        {
                            details[valIndex, 0] = string.Format("{0}", valIndex + 1);
                            // RemoveEmptyEntries drops empty pieces, so an empty field shifts the
                            // rest and changes the count. Four pieces give name, IP, port and port
                            // id; two pieces give name and IP with an empty port; any other count
                            // leaves the caption null.
                            string[] strDates = DashBoardTraffic.Caption.Split(new string[] { Constant.SplitMark },
                                                                               StringSplitOptions.
                                                                                   RemoveEmptyEntries);
                            if (strDates.Length == 4)
                            {
                                //Indexs component of barcation is name:ip:port:portid
                                details[valIndex, 1] = CommonMethods.GetBarCaption(strDates[0], strDates[1], strDates[2]);
                                if (TopTenTraffic == TrafficType.InterfaceTrafficRX)
                                {

                                    // Tooltips are built only for interface traffic, one per row
                                    // and joined by ';'. Each passes that row's rounded value and
                                    // the chosen unit, and int.Parse throws if the port id piece
                                    // is not an integer.
                                    sbTopTooltipEvent.Append(CommonMethods.GetPortTrafficBarChartTooltip(DashBoardTraffic.DevId, int.Parse(strDates[3]), strDates[2],
                                                                                     rxTfc: rxList[valIndex],
                                                                                     tfcUnit: radioUnit));
                                    sbTopTooltipEvent.Append(";");
                                }
                                else if (TopTenTraffic == TrafficType.InterfaceTrafficTX)
                                {
                                    sbTopTooltipEvent.Append(CommonMethods.GetPortTrafficBarChartTooltip(DashBoardTraffic.DevId, int.Parse(strDates[3]), strDates[2],
                                                                                     txTfc: txList[valIndex],
                                                                                     tfcUnit: radioUnit));
                                    sbTopTooltipEvent.Append(";");
                                }
                            }
                            else if (strDates.Length == 2)
                            {
                                details[valIndex, 1] = CommonMethods.GetBarCaption(strDates[0], strDates[1], "");
                            }
                            // Each row appends 'caption,device detail link;', tying a bar to its
                            // device through DevId.
                            sbClickEvent.Append(details[valIndex, 1])
                                .Append(",")
                                .Append(CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_DeviceDetail,
                                                                  "did", DashBoardTraffic.DevId, true)).Append(";");
                        }
                        // A point pairs the rank with that row's value in the current series. For
                        // example, three rows with RX and TX give two ChartData objects, each
                        // holding ('1', v1), ('2', v2) and ('3', v3).
                        item[0] = string.Format("{0}", valIndex + 1);
                        item[1] = string.Format("{0}", chartDataValList[listKeys[rxIndex]][valIndex]);
                        acd.data.Add(item);
                    }
                    chartDataList.Add(acd);
                }
                // The chart receives every series, the axis labels, the unit text and both
                // ';'-joined strings, and draws them as one stacked bar chart.
                DashBarCtrl1.SubmitData(chartDataList, details, radioUnit, sbClickEvent.ToString(), sbTopTooltipEvent.ToString(),
                                        xaxisMax: 10.16, chartType: ChartType.StackedBar);
            }
            #endregion
        }
        //The method will be invoked if the gird or chart is changing
        private void ChangeCtrlData()
        {
            // The view flag set by LbtnTfc_Click is the only record of which view is showing, so
            // this choice follows the user's last switch.
            if (divGrid.Visible)
            {
                BindTfcGridData();
            }
            else
            {
                BindTfcBarData();
            }
        }

        /// <summary>
        /// Only the packet case writes headers; the wireless packet type and both error packet
        /// types use the default true.
        /// </summary>
        private void SetPacketGridHeader(bool isPkg = true)
        {
            if (isPkg)
            {
                GridTopTenTfc.Columns[4].HeaderText = Messages.DashTopTenTfc_RXpps;
                GridTopTenTfc.Columns[5].HeaderText = Messages.DashTopTenTfc_TXpps;
                GridTopTenTfc.Columns[6].HeaderText = Messages.DashTopTenTfc_Totalpps;
            }
        }
        #endregion
        #region Event

        #region WebControls

        //Set the value per row of the grid
        protected void GridTopTenTfc_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            // Header, footer and other row kinds are skipped; only data rows get links and values.
            if (row.RowType == DataControlRowType.DataRow)
            {
                DashBoardTraffic dv = row.DataItem as DashBoardTraffic;
                // A row without DevId has its cells cleared instead of filled.
                if (!string.IsNullOrEmpty(dv.DevId))
                {
                    HyperLink hlinkDev = row.FindControl("HlinkDev") as HyperLink;
                    HyperLink hlinkIP = row.FindControl("HlinkIP") as HyperLink;
                    // The caption is split as in BindTfcBarData. Piece 0 is the name and piece 1
                    // the IP for the two links, and piece 2 is the port for interface traffic.
                    string[] info = dv.Caption.Split(new string[] { Constant.SplitMark }, StringSplitOptions.RemoveEmptyEntries).ToArray();

                    CommonMethods.SetIPAndNameLinkStatus(hlinkIP, hlinkDev, info[0], info[1], dv.DevId, true);

                    //Traffic data inbound and outbound
                    if (TopTenTraffic == TrafficType.InterfaceTrafficRX || TopTenTraffic == TrafficType.InterfaceTrafficTX)
                    {
                        // Interface rows fill the port and only the RX or TX label that matches
                        // the column left visible, formatted with true.
                        Label labPort = row.FindControl("LabPort") as Label;
                        labPort.Text = info[2];
                        if (TopTenTraffic == TrafficType.InterfaceTrafficRX)
                        {
                            Label labRx = row.FindControl("LabRx") as Label;
                            labRx.Text = CommonMethods.GetDynamicTfcValueString(dv.RX, true);
                        }
                        else
                        {
                            Label labTx = row.FindControl("LabTx") as Label;
                            labTx.Text = CommonMethods.GetDynamicTfcValueString(dv.TX, true);
                        }

                    }
                    else
                    {
                        //Traffic data packet
                        Label labRx = row.FindControl("LabRx") as Label;
                        Label labTx = row.FindControl("LabTx") as Label;
                        Label labTotal = row.FindControl("LabTotal") as Label;
                        // The packet and error packet types format with false, while byte traffic
                        // by AP uses the method's default.
                        if (TopTenTraffic != TrafficType.WirelessTrafficByteByAP)
                        {
                            labRx.Text = CommonMethods.GetDynamicTfcValueString(dv.RX, false);
                            labTx.Text = CommonMethods.GetDynamicTfcValueString(dv.TX, false);
                            labTotal.Text = CommonMethods.GetDynamicTfcValueString(dv.Total, false);

                        }
                        else
                        {
                            labRx.Text = CommonMethods.GetDynamicTfcValueString(dv.RX);
                            labTx.Text = CommonMethods.GetDynamicTfcValueString(dv.TX);
                            labTotal.Text = CommonMethods.GetDynamicTfcValueString(dv.Total);

                        }
                    }
                }
                else
                {
                    CommonMethods.ClearCellContent(row);
                }
            }
        }
        //The linkbutton was clicked to submitchange the gird and chart data
        protected void LbtnTfc_Click(object sender, EventArgs e)
        {
            // One handler serves both LbtnTfcTable and LbtnTfcBar; any sender other than the table
            // button is treated as the bar chart.
            string buttonId = (sender as LinkButton).ClientID;
            bool isTable = buttonId.Equals(LbtnTfcTable.ClientID);
            ImgIcon.ImageUrl = isTable
                                   ? Constant.Table_Img
                                   : Constant.Bar_Img;
            ImgIcon.ToolTip = isTable
                                   ? Messages.Global_Table
                                   : Messages.Global_BarChart;

            DashBarCtrl1.Visible = !isTable;
            // LblNoData is hidden first, and BindTfcBarData shows it again if the chart has no
            // rows.
            LblNoData.Visible = false;
            // Setting this flag is what makes later refreshes through ChangeCtrlData rebind the
            // same view.
            divGrid.Visible = isTable;

            if (isTable)
            {
                BindTfcGridData();
            }
            else
            {
                BindTfcBarData();
            }
        }
        //Submit the chage of time span selected
        protected void LbtnFreshRTData_Click(object sender, EventArgs e)
        {
            // Rebinds the view that is showing, reading the time span from the list again.
            ChangeCtrlData();
        }
        //method for fresh current data while  time span selection changed
        public void DDListTfcTimeSpan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as the refresh button: GetTopTenTfcByType picks up the newly chosen span.
            ChangeCtrlData();
        }
        #endregion
        #endregion
    }
}
