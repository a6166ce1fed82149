/*
 * User control that chooses between a one-time and a repeating report schedule, each handled by a
 * child control. Setting ReportKindAttr stores the kind, copies it into both children and adjusts
 * their chart and table checkboxes. ResetState returns to one-time mode and resets both children,
 * which act on the kind they were last given.
 */
using System;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ReportTimeSchedule : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public void ResetState()
        {
            RbtnOnce.Checked = true;
            RbtnRepeat.Checked = false;
            ReportSingleTimeSetting1.ResetState();
            ReportMultiTimeSetting1.ResetState();
        }

        public ReportKind ReportKindAttr
        {
            // The stored value is cast straight back to ReportKind; when nothing is stored,
            // WireTraffic is returned.
            get { if (ViewState["ReportKindAttr"] != null)
            { return (ReportKind)ViewState["ReportKindAttr"]; }
                    return ReportKind.WireTraffic;
                
            }
            // Only the children's kinds and checkbox states change here; their other fields keep
            // their values until ResetState runs.
            set { ViewState["ReportKindAttr"] = value;
            ReportMultiTimeSetting1.ReportKindAttr = value;
            ReportSingleTimeSetting1.ReportKindAttr = value;


            // WireTraffic shows the chart option and leaves table editable. Every other kind hides
            // chart and locks table checked, so table is the only output for them.
            if (value == DeviceManager.ReportKind.WireTraffic)
            {
                this.ReportMultiTimeSetting1.LbChartAttr.Visible = true;
                this.ReportMultiTimeSetting1.CbChartAttr.Visible = true;

                this.ReportSingleTimeSetting1.LbChartAttr.Visible = true;
                this.ReportSingleTimeSetting1.CbChartAttr.Visible = true;



                this.ReportMultiTimeSetting1.CbTableAttr.Checked = true;
                this.ReportMultiTimeSetting1.CbTableAttr.Enabled = true;

                this.ReportSingleTimeSetting1.CbTableAttr.Checked = true;
                this.ReportSingleTimeSetting1.CbTableAttr.Enabled = true;
            }
            else
            {
                this.ReportMultiTimeSetting1.LbChartAttr.Visible = false;
                this.ReportMultiTimeSetting1.CbChartAttr.Visible = false;

                this.ReportSingleTimeSetting1.LbChartAttr.Visible = false;
                this.ReportSingleTimeSetting1.CbChartAttr.Visible = false;



                this.ReportMultiTimeSetting1.CbTableAttr.Checked = true;
                this.ReportMultiTimeSetting1.CbTableAttr.Enabled = false;

                this.ReportSingleTimeSetting1.CbTableAttr.Checked = true;
                this.ReportSingleTimeSetting1.CbTableAttr.Enabled = false;
            }

            
            }
        }

        public RadioButton RbtnOnceAttr
        {
            get { return RbtnOnce; }
            set { RbtnOnce = value; }
        }

        public ReportSingleTimeSetting RSTSAttr
        {
            get { return ReportSingleTimeSetting1; }
            set { ReportSingleTimeSetting1 = value; }
        }

        public ReportMultiTimeSetting RMTSAttr
        {
            get { return ReportMultiTimeSetting1; }
            set { ReportMultiTimeSetting1 = value; }
        }
    }
}
