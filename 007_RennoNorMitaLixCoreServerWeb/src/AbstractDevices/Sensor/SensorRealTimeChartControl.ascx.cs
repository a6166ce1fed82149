using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.Script.Serialization;
using RennoNor.MitaLix.CoreServerWeb.Common;

namespace RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor
{
    /// <summary>
    /// Sensor real-time chart control.
    /// </summary>
    public partial class SensorRealTimeChartControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Gets or sets the data source.
        /// </summary>
        /// <value>
        /// The data source.
        /// </value>
        public string DataSource
        {
            get
            {
                // Kept in ViewState so the value survives postbacks.
                return this.ViewState["DataSource"] as string;
            }
            set
            {
                this.ViewState["DataSource"] = value;
            }
        }

        private ChartOptionsEntity chartOptions;

        /// <summary>
        /// Gets or sets the chart options.
        /// </summary>
        /// <value>
        /// The chart options.
        /// </value>
        public ChartOptionsEntity ChartOptions
        {
            get
            {
                // Created on first read, so callers can set options without assigning an entity
                // first.
                if (this.chartOptions == null)
                {
                    this.chartOptions = new ChartOptionsEntity();
                }

                return this.chartOptions;
            }

            set
            {
                this.chartOptions = value;
            }
        }

        /// <summary>
        /// Gets the device page placeholder div.
        /// </summary>
        /// <value>
        /// The device page placeholder div.
        /// </value>
        public string DevicePagePlaceholderDiv
        {
            get
            {
                return this.devicePagePlaceholder.ClientID;
            }
        }

        /// <summary>
        /// Gets the device page overview legend div.
        /// </summary>
        /// <value>
        /// The device page overview legend div.
        /// </value>
        public string DevicePageOverviewLegendDiv
        {
            get
            {
                return this.devicePageOverviewLegend.ClientID;
            }
        }

        /// <summary>
        /// Inits the view.
        /// </summary>
        public void InitView()
        {
            // Nothing is registered while DataSource is empty.
            if (!string.IsNullOrEmpty(this.DataSource))
            {
                this.ChartOptions.DivId = this.devicePagePlaceholder.ClientID;
                // Uses the field directly; the ChartOptions getter on the line above has already
                // created it.
                this.chartOptions.OverviewLegendId = this.devicePageOverviewLegend.ClientID;

                // The key is ClientID plus "DrawRealTime", so repeated calls in one request
                // register the script once per control. The options are serialized to JSON and
                // wrapped in parentheses.
                ScriptManager.RegisterStartupScript(this, this.GetType(), this.ClientID + "DrawRealTime", string.Format("drawRealTime('{0}','({1})');", this.DataSource, new JavaScriptSerializer().Serialize(this.chartOptions)), true);
            }
        }
    }
}
