/*
 * Builds a list of real-time sensor charts for the device shown by the host page. InitView takes
 * the device from the page, then binds the Repeater. Each item's ItemDataBound sets a title and
 * calls DrawRealTimeChart, which either shows the no-sensor label or fills the nested chart
 * control's options and appends a drawRealTimeChart call to RealTimeScript. After binding,
 * InitView registers the collected calls as one startup script, so device must be set before
 * DataBind.
 */
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System.Web.Script.Serialization;
using System.Web;
using RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor;
using RennoNor.MitaLix.CoreServerWeb.Monitor;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class RealTimeChartListControl : System.Web.UI.UserControl
    {
        private DeviceManagerClient client = DataPool.DevClient;

        /// <summary>
        /// Null until InitView runs; DrawRealTimeChart depends on it.
        /// </summary>
        PermDevice device;
        /// <summary>
        /// When set, titles are taken by item position, so the list needs at least as many entries
        /// as there are items.
        /// </summary>
        public List<string> TitleList { get; set; }

        StringBuilder RealTimeScript { get; set; }

        public void InitView(List<SensorBaseInfo> dataSourceList)
        {
            // The host page must be a DeviceDetail.
            device = (Page as DeviceDetail).Device;
            DataListChart.DataSource = dataSourceList;
            DataListChart.DataBind();

            // No script is registered when every item ended with the no-sensor label.
            if (RealTimeScript != null&& RealTimeScript.Length>0)
            {
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(),
                    CommonMethods.GetUniqueScriptName(), RealTimeScript.ToString(), true);

            }
        }

        protected void DataListChart_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            RepeaterItem item = e.Item;
            if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
            {
                var realTimecontrol = item.FindControl("SensorRealTimeChartControl1") as SensorRealTimeChartControl;
                var pnlRealChart = item.FindControl("pnlRealChart") as Panel;
                var lbl = item.FindControl("lblChartTitle") as Label;
                var lblNoData = item.FindControl("lblNoData") as Label;
                var lblNoSensor = item.FindControl("lblNoSensor") as Label;

                // The data item may be a SensorBaseInfo or a boxed SensorType; any other type
                // fails the cast.
                var type = item.DataItem is SensorBaseInfo ? (item.DataItem as SensorBaseInfo).SensorType : (SensorType)item.DataItem;
                SensorType sensor = type;
                sensor = type;
                // Without TitleList the sensor type name, in the cookie's language, has "Sensor"
                // removed, e.g. "Memory Sensor" becomes "Memory ".
                lbl.Text = TitleList != null ? TitleList[item.ItemIndex] : client.GetSensorTypeName(sensor, Preferences.LoadLanguageFromCookie()).Replace("Sensor", "");
                DrawRealTimeChart(realTimecontrol, sensor, lblNoSensor, lblNoData, lbl, pnlRealChart);
            }
        }

        private bool IsContainThisSensor(SensorType sensor)
        {
            // A device with no OID is treated as having no sensors.
            if (device.OID == null)
                return false;

            // One service call per chart item.
            var sensors = client.GetSensorsByOID(device.OID);
            return sensors.Contains(sensor);
        }

        private void DrawRealTimeChart(SensorRealTimeChartControl realTimecontrol, SensorType sensor, Label lblNoSensor, Label lblNoData, Label lbl, Panel pnlRealChart)
        {
            realTimecontrol.Visible = true;

            // Port traffic on an AP device skips the sensor check; any other pair must be listed
            // for the device, or only the no-sensor label is shown and no script is appended.
            if (device.DevL1Class != Constant.DevL1Class_AP || sensor != SensorType.Sensor_PortTraffic)
            {
                if (!IsContainThisSensor(sensor))
                {
                    lblNoSensor.Visible = true;
                    lblNoData.Visible = false;
                    realTimecontrol.Visible = false;
                    return;
                }
            }
            realTimecontrol.ChartOptions.Unit = client.GetSensorTypeUnit(sensor);

            // Port traffic on an AP is a pie by SSID with no unit, and elsewhere a stacked bar
            // over x 0 to 4. Error packets keep the control's default chart type. All other
            // sensors get a line chart.
            if (sensor == SensorType.Sensor_PortTraffic)
            {
                if (device.DevL1Class == Constant.DevL1Class_AP)
                {
                    lbl.Text = Resources.Messages.RealTimeChartListControl_clientbySSID;
                    realTimecontrol.ChartOptions.ChartType = ChartType.Pie.ToString();
                    realTimecontrol.ChartOptions.Unit = null;
                }
                else
                {
                    realTimecontrol.ChartOptions.ChartType = ChartType.StackedBar.ToString();
                    realTimecontrol.ChartOptions.XaxisMax = 4;
                    realTimecontrol.ChartOptions.XaxisMin = 0;
                }
            }
            else if (sensor != SensorType.Sensor_ErrorPackets)
            {
                realTimecontrol.ChartOptions.ChartType = ChartType.Line.ToString();
                // 1 × 60 × 60 × 1000 = 3,600,000 ms, one hour of data, with 30-minute ticks.
                realTimecontrol.ChartOptions.TimeRange = 1 * 60 * 60 * 1000;
                realTimecontrol.ChartOptions.TimeIntervalUnit = "minute";
                realTimecontrol.ChartOptions.TimeIntervalValue = 30;
            }

            realTimecontrol.ChartOptions.IsShowXaxis = true;
            realTimecontrol.ChartOptions.Width = "98%";
            realTimecontrol.ChartOptions.Height = 200;
            realTimecontrol.ChartOptions.DivId = realTimecontrol.DevicePagePlaceholderDiv;
            realTimecontrol.ChartOptions.OverviewLegendId = realTimecontrol.DevicePageOverviewLegendDiv;

            // Both are drawn on a fixed 0 to 100 y axis.
            if (sensor == SensorType.Sensor_CPULoadPercent || sensor == SensorType.Sensor_MemoryFreeReal)
            {
                realTimecontrol.ChartOptions.YaxisMax = 100;
                realTimecontrol.ChartOptions.YaxisMin = 0;
            }

            // The options are serialized to JSON and passed as a quoted string, together with the
            // client ids of the no-data label and the panel.
            var js = string.Format("drawRealTimeChart( '{0}','{1}','{2}','{3}','{4}');",
                                                 device._id,
                                                 sensor,
                                                 new JavaScriptSerializer().Serialize(realTimecontrol.ChartOptions),
                                                 lblNoData.ClientID,
                                                 pnlRealChart.ClientID);

            // Created on the first charted item; InitView reads it after DataBind.
            RealTimeScript = RealTimeScript ?? new StringBuilder();
            RealTimeScript.Append(js);
        }
    }
}
