/*
 * Builds a client-side call that draws a chart into this control's placeholder element. InitView
 * copies the placeholder and overview-legend client IDs, plus the Width, Height and ChartType
 * settings, into ChartOptions. It serializes that object to JSON and registers a startup script
 * that calls draw with the DataSource string and the JSON. DataSource lives in ViewState and
 * survives postbacks, while ChartOptions, ChartType, Width and Height are held only for the
 * current request and must be set before InitView runs.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.Script.Serialization;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor
{
    public partial class BaseChartControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Kept in ViewState under "DataSource"; when it is null or empty, InitView registers
        /// nothing.
        /// </summary>
        public string DataSource
        {
            get
            {
                return this.ViewState["DataSource"] as string;
            }
            set
            {
                this.ViewState["DataSource"] = value;
            }
        }

        private ChartOptionsEntity chartOptions;

        /// <summary>
        /// Created on first read, so callers and InitView can set fields without a null check; an
        /// object assigned through the setter is used as given.
        /// </summary>
        public ChartOptionsEntity ChartOptions
        {
            get
            {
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
        /// Gets or sets the type of the chart.
        /// </summary>
        /// <value>
        /// The type of the chart.
        /// </value>
        public ChartType ChartType { get; set; }

        public string Width { get; set; }

        public string Height { get; set; }

        public string DevicePagePlaceholderDiv
        {
            get
            {
                return this.placeholder.ClientID;
            }
        }

        public string DevicePageOverviewLegendDiv
        {
            get
            {
                return this.overviewLegend.ClientID;
            }
        }

        /// <summary>
        /// Returns the registered script text, or an empty string when DataSource is empty and
        /// nothing was registered.
        /// </summary>
        public string InitView()
        {
            string script = string.Empty;
            if (!string.IsNullOrEmpty(this.DataSource))
            {
                this.ChartOptions.DivId = this.placeholder.ClientID;
                // Writing through the field works here because the ChartOptions getter on the line
                // above has already created the object.
                this.chartOptions.OverviewLegendId = this.overviewLegend.ClientID;
                // A ChartType already set on the options object wins; the control's enum value is
                // only a fallback, written as its name.
                if (string.IsNullOrEmpty(this.ChartOptions.ChartType))
                {
                    this.ChartOptions.ChartType = this.ChartType.ToString();
                }

                // Percentage widths pass through unchanged ("100%"); other widths lose a "px"
                // unit, so "600px" becomes "600".
                if (!string.IsNullOrEmpty(this.Width))
                {
                    if (this.Width.Contains("%"))
                    {
                        this.ChartOptions.Width = this.Width;
                    }
                    else
                    {
                        this.ChartOptions.Width = this.Width.Replace("px", "");
                    }
                }

                if (!string.IsNullOrEmpty(this.Height))
                {
                    // Height is always sent as a number: "300px" becomes "300", then 300 through
                    // CommonUtils.ObjectToInt32.
                    this.ChartOptions.Height = CommonUtils.ObjectToInt32(this.Height.Replace("px", ""));
                }

                // Both values are inserted inside single quotes, so draw receives the options as a
                // JSON string, not as an object.
                script = string.Format("draw('{0}','{1}');", this.DataSource, new JavaScriptSerializer().Serialize(this.ChartOptions));
                // The key joins ClientID with a unique name, so several charts on one page each
                // get their own script rather than being dropped as duplicate registrations.
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), this.ClientID + CommonMethods.GetUniqueScriptName(), script, true);
            }

            return script;
        }
    }
}
