/*
 * A read-only confirmation view of a saved report's settings. ReportKindAttr persists the report
 * kind in ViewState and, on every assignment, switches between the task panel (Inventory) and the
 * report panel (all other kinds), configuring the RST and RMT child controls.
 * ShowReportConfiguration fetches a report by id through the shared DeviceManager client and fills
 * either the task settings, the single-time control or the recurring control. It then disables the
 * options it filled so they cannot be changed.
 */
using System;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ReportGeneratorConfirmShow : System.Web.UI.UserControl
    {
        private DeviceManager.DeviceManagerClient client = RennoNor.MitaLix.CoreServerWeb.Common.DataPool.DevClient;

        protected void Page_Load(object sender, EventArgs e)
        { 

        }

        public ReportKind ReportKindAttr
        {
            // When nothing is stored yet, WireTraffic is returned; reading never calls
            // controlView, so only the setter changes the layout.
            get { return (ReportKind)(this.ViewState["ReportKindAttr"] != null ? (ReportKind)this.ViewState["ReportKindAttr"] : ReportKind.WireTraffic); }
            set { this.ViewState["ReportKindAttr"] = value; controlView(value); }
        }

        /// <summary>
        /// For Inventory, only the panel visibility changes and RST and RMT keep their state; every
        /// other kind is pushed to both children before each one's ResetState runs.
        /// </summary>
        private void controlView(ReportKind value)
        {
            reportSettingDiv.Visible = (value != ReportKind.Inventory);
            taskSettingDiv.Visible = (value == ReportKind.Inventory);
            if (value != ReportKind.Inventory)
            {
                RST.ReportKindAttr = value;
                RMT.ReportKindAttr = value;
                RST.ResetState();
                RMT.ResetState();

                // WireTraffic offers the chart option and lets the user untick the table; for
                // other non-inventory kinds the chart option is hidden and the table box is forced
                // on and locked, so a table is the only display mode.
                if (value == ReportKind.WireTraffic)
                {
                    RMT.LbChartAttr.Visible = true;
                    RMT.CbChartAttr.Visible = true;
                    RST.LbChartAttr.Visible = true;
                    RST.CbChartAttr.Visible = true;
                    RMT.CbTableAttr.Checked = true;
                    RMT.CbTableAttr.Enabled = true;
                    RST.CbTableAttr.Checked = true;
                    RST.CbTableAttr.Enabled = true;
                }
                else
                {
                    RMT.LbChartAttr.Visible = false;
                    RMT.CbChartAttr.Visible = false;
                    RST.LbChartAttr.Visible = false;
                    RST.CbChartAttr.Visible = false;
                    RMT.CbTableAttr.Checked = true;
                    RMT.CbTableAttr.Enabled = false;
                    RST.CbTableAttr.Checked = true;
                    RST.CbTableAttr.Enabled = false;
                } 
            }
        }

        public ReportSingleTimeSetting RSTSAttr
        {
            get
            {
                return RST;
            }
            set
            {
                RST = value;
            }
        }

        public ReportMultiTimeSetting RMTSAttr
        {
            get
            {
                return RMT;
            }
            set
            {
                RMT = value;
            }
        }

        /// <summary>
        /// Returns the report's name through reportName, or an empty string when no report matches
        /// the id, in which case no control is touched. It does not set ReportKindAttr, so panel
        /// visibility depends on an earlier assignment.
        /// </summary>
        public void ShowReportConfiguration(string reportId, out string reportName)
        {
            ReportInfo reportInfo = client.GetReportInfoById(reportId);
            if (reportInfo == null)
            {
                reportName = "";
                return;
            }
            reportName = reportInfo.Name;
            if (reportInfo.Kind == ReportKind.Inventory)
            {
                ExecuteSettingsControl1.InitView(reportInfo.TaskInfo);
                // FindByValue returns null for an unknown value, so IndexOf yields -1 and no
                // group-by item is selected; the same pattern is used for every drop-down below.
                DownListGroupBy.SelectedIndex = DownListGroupBy.Items.IndexOf(DownListGroupBy.Items.FindByValue(reportInfo.GroupBy.ToString()));
            }
            else
            {
                // A one-off report fills the single-time control and hides the recurring one; a
                // recurrent report does the reverse.
                if (reportInfo.IsRecurrent == false)
                {
                    RMT.Visible = false;
                    RST.Visible = true;
                    // The stored times are turned into text, parsed back and rendered as
                    // "yyyy-MM-dd HH:mm", a 24-hour format, so 2:05 pm shows as 14:05.
                    RST.TxtStartDateAttr.Text = DateTime.Parse(reportInfo.StartTime.ToString()).ToString("yyyy-MM-dd HH:mm");
                    RST.TxtEndDateAttr.Text = DateTime.Parse(reportInfo.EndTime.ToString()).ToString("yyyy-MM-dd HH:mm");
                    RST.CbChartAttr.Checked = reportInfo.DisplayModelChart;
                    RST.CbTableAttr.Checked = reportInfo.DisplayModelTable;
                    RST.DDlistExpireTimeAttr.SelectedIndex = RST.DDlistExpireTimeAttr.Items.IndexOf(RST.DDlistExpireTimeAttr.Items.FindByValue(reportInfo.ActiveSpan.ToString()));
                    RST.DdlTimeIntervalAttr.SelectedIndex = RST.DdlTimeIntervalAttr.Items.IndexOf(RST.DdlTimeIntervalAttr.Items.FindByValue(reportInfo.MergeType.ToString()));
                    RST.DdlTimeRangeAttr.SelectedIndex = RST.DdlTimeRangeAttr.Items.IndexOf(RST.DdlTimeRangeAttr.Items.FindByValue(reportInfo.DateRange));
                    RST.DdlistCoreSvrStoreAttr.SelectedIndex = RST.DdlistCoreSvrStoreAttr.Items.IndexOf(RST.DdlistCoreSvrStoreAttr.Items.FindByValue(reportInfo.TimeSpan.ToString()));
                    // Statistic types only apply to TopN reports; for other kinds the control
                    // keeps whatever ResetState left.
                    if (reportInfo.Kind == ReportKind.TopN)
                    {
                        RST.SetStatisticTypeByType(reportInfo.StatisticTypeList);
                    }
                    // Disabling runs after every value has been assigned; the date text boxes are
                    // filled but not disabled here.
                    RST.CbChartAttr.Enabled = false;
                    RST.CbTableAttr.Enabled = false;
                    RST.DDlistExpireTimeAttr.Enabled = false;
                    RST.DdlTimeIntervalAttr.Enabled = false;
                    RST.DdlTimeRangeAttr.Enabled = false;
                    RST.DdlistCoreSvrStoreAttr.Enabled = false;
                }
                else
                {
                    RST.Visible = false;
                    RMT.Visible = true;
                    // A one-minute merge interval hides the chart checkbox and its label together.
                    RMT.CbChartAttr.Visible = (reportInfo.MergeType != MergeType.OneMin);
                    RMT.LbChartAttr.Visible = (reportInfo.MergeType != MergeType.OneMin);
                    RMT.CbChartAttr.Checked = reportInfo.DisplayModelChart;
                    RMT.CbTableAttr.Checked = reportInfo.DisplayModelTable;
                    RMT.DdlTimeIntervalAttr.SelectedIndex = RMT.DdlTimeIntervalAttr.Items.IndexOf(RMT.DdlTimeIntervalAttr.Items.FindByValue(reportInfo.MergeType.ToString()));
                    RMT.DownListRepeatSelAttr.SelectedIndex = RMT.DownListRepeatSelAttr.Items.IndexOf(RMT.DownListRepeatSelAttr.Items.FindByValue(reportInfo.ReportEffect.ToString()));
                    // The two radio buttons are set as complements from IsLimitRecurrent; only the
                    // limited case shows the end date, formatted as a date without a time.
                    RMT.RadOffAttr.Checked = (reportInfo.IsLimitRecurrent == false);
                    RMT.RadOnAttr.Checked = (reportInfo.IsLimitRecurrent == true);
                    if (reportInfo.Kind == ReportKind.TopN)
                    {
                        RMT.SetStatisticTypeByType(reportInfo.StatisticTypeList);
                    }
                    if (RMT.RadOnAttr.Checked == true)
                    {
                        RMT.TxtEndTimeAttr.Visible = true;
                        RMT.TxtEndTimeAttr.Text = reportInfo.LimitRecurrentDate.ToString("yyyy-MM-dd");
                    }
                    else
                    {
                        RMT.TxtEndTimeAttr.Visible = false;
                    }
                    RMT.TxtExecuteAttr.Text = reportInfo.ExecTime;
                    // The browser calls repeatSelChange after load with the client IDs of the
                    // repeat list, the interval list, the chart checkbox and its label; a unique
                    // script key keeps repeated registrations from replacing one another.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("repeatSelChange($('#{0}'),'{1}','{2}','{3}');", RMT.DownListRepeatSelAttr.ClientID, RMT.DdlTimeIntervalAttr.ClientID, RMT.CbChartAttr.ClientID, RMT.LbChartAttr.ClientID), true);
                    RMT.CbChartAttr.Enabled = false;
                    RMT.CbTableAttr.Enabled = false;
                    RMT.DdlTimeIntervalAttr.Enabled = false;
                    RMT.DownListRepeatSelAttr.Enabled = false;
                    RMT.RadOffAttr.Enabled = false;
                    RMT.RadOnAttr.Enabled = false;
                    RMT.TxtExecuteAttr.Enabled = false;
                }
            }

        }
    }
}
