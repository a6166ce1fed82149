/*
 * Binds up to three event summary grids from data sources the host page assigns before it calls
 * SetLineEvtData: a total-events grid, a top-N devices grid inside a panel, and a per-time-span
 * grid. Two visibility flags decide which of the first two show. IsTopTen picks the heading on the
 * top-N panel. The chart control is only exposed through a property, so the host fills it
 * separately.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor;
using RennoNor.MitaLix.CoreServerWeb.Common;
using Resources;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using YYControls;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public class EvtSummary : System.Web.UI.UserControl
    {
        protected BaseChartControl ReportChartControlEvtLine;
        protected SmartGridView GridTotalEvent;
        protected SmartGridView GridEvtPerTimeSpan;
        protected Panel PanelTopN;
        protected Label Label1;
        protected SmartGridView GridTopNEvt;

        /// <summary>
        /// Set the visibility flags and sources before calling this. A null source leaves its grid
        /// unbound, and a hidden total grid or top-N panel skips its binding even when its source
        /// is present.
        /// </summary>
        public void SetLineEvtData()
        {
            GridTotalEvent.Visible = this.IsTotalEvtVisible;
            PanelTopN.Visible = this.IsTopNEvtVisible;
            if (IsTopNEvtVisible)
            {
                // IsTopTen false selects the top-20 heading. The flag changes only the label text,
                // not how many rows the bound source holds.
                Label1.Text = IsTopTen ? Messages.EvtSummary_Top10Dev : Messages.EvtSummary_Top20Dev;
                if(TopNEvtSource!=null)
                {               
                    GridTopNEvt.DataSource = this.TopNEvtSource;
                    GridTopNEvt.DataBind();
                }
                
            }

            if (TotalEvtSource != null && this.IsTotalEvtVisible)
            {
                GridTotalEvent.DataSource = this.TotalEvtSource;
                GridTotalEvent.DataBind();
            }

            // The per-time-span grid has no visibility flag, so it is bound whenever its source is
            // not null.
            if(PerDayEvtSource!=null)
            {
                this.GridEvtPerTimeSpan.DataSource = PerDayEvtSource;
                this.GridEvtPerTimeSpan.DataBind();
            }
        }

        public bool IsTotalEvtVisible { get; set; }

        public bool IsTopNEvtVisible
        {
            get;
            set;
        }

        public bool IsTopTen
        {
            get;
            set;
        }


        public object TotalEvtSource { get; set; }

        public object TopNEvtSource { get; set; }

        public object PerDayEvtSource { get; set; }

        /// <summary>
        /// Returns the page's chart instance itself, so the host can configure and fill it
        /// directly.
        /// </summary>
        public BaseChartControl BaseChartControl
        {
            get
            {
                return ReportChartControlEvtLine;
            }
        }

        private DeviceManagerClient client = DataPool.DevClient;
    }
}
