/*
 * User control for a repeating report schedule: execution time, repeat choice, time interval, end
 * time, and table/chart output, plus a nested statistic-type control whose members it forwards.
 * The report kind is kept in ViewState, and ResetState reads it to decide whether the output
 * options and the interval cells are usable, so the kind must be set before ResetState. The two
 * checkbox handlers keep at least one of table and chart checked.
 */
using System;
using System.Collections.Generic;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ReportMultiTimeSetting : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Restores the defaults: execution at 03:00, the first repeat and interval entries, both
        /// outputs checked, the off radio selected, no end time, and the nested statistic control
        /// reset. Only WireTraffic leaves the outputs editable and the interval cells visible;
        /// every other kind locks both outputs on and hides those cells.
        /// </summary>
        public void ResetState()
        {
            TxtExecute.Text = "03:00";
            DownListRepeatSel.SelectedIndex = 0;
            ddlTimeInterval.SelectedIndex = 0;
            cbTable.Checked = true;
            cbChart.Checked = true;

            if (ReportKindAttr == ReportKind.WireTraffic)
            {
                cbTable.Enabled = true;
                cbChart.Enabled = true;
                trTimeInterval.Visible = true;
                trTimeIntervalLb.Visible = true;
            }
            else
            {
                cbTable.Enabled = false;
                cbChart.Enabled = false;
                trTimeInterval.Visible = false;
                trTimeIntervalLb.Visible = false;
            }
            radOff.Checked = true;
            radOn.Checked = false;
            txtEndTime.Text = "";
            ReportStatisticType1.ResetState();
        }

        public bool IsShowSatisticType
        {
            get { return ReportStatisticType1.Visible; }
            set
            {
                ReportStatisticType1.Visible = value;
            }
        }

        public CheckBoxList StatisticTypeAttr
        {
            get { return ReportStatisticType1.StatisticTypeAttr; }
            set{ReportStatisticType1.StatisticTypeAttr=value;}
        }

        public void SetStatisticType(List<string> list)
        {
            ReportStatisticType1.SetStatisticType(list);
        }

        public void SetStatisticTypeByType(List<StatisticType> list)
        {
            ReportStatisticType1.SetStatisticTypeByType(list);
        }

        public List<StatisticType> GetStatisticType()
        {
            return ReportStatisticType1.GetStatisticType();
        }

        public List<string> GetStatisticTypeStr()
        {
            return ReportStatisticType1.GetStatisticTypeStr();
        }

        public ReportKind ReportKindAttr
        {
            get { 
                // The stored enum is read back by parsing its string form; with nothing stored,
                // WireTraffic is returned.
                if(ViewState["ReportKind"] != null){ 
                    return (ReportKind)Enum.Parse(typeof(ReportKind),ViewState["ReportKind"].ToString()); 
                }
                return ReportKind.WireTraffic;
            }
            set { ViewState["ReportKind"] = value; }
        }

        /// <summary>
        /// These Attr properties hand out the inner controls so a parent such as ReportTimeSchedule
        /// can change their state directly; a setter only swaps this instance's field reference.
        /// </summary>
        public DropDownList DownListRepeatSelAttr
        {
            get { return DownListRepeatSel; }
            set { DownListRepeatSel = value; }
        }

        public TextBox TxtExecuteAttr
        {
            get { return TxtExecute; }
            set { TxtExecute = value; }
        }

        public DropDownList DdlTimeIntervalAttr
        {
            get { return ddlTimeInterval; }
            set { ddlTimeInterval = value; }
        }

        public RadioButton RadOffAttr
        {
            get { return radOff; }
            set { radOff = value; }
        }

        public RadioButton RadOnAttr
        {
            get { return radOn; }
            set { radOn = value; }
        }

        public TextBox TxtEndTimeAttr
        {
            get { return txtEndTime; }
            set { txtEndTime = value; }
        }

        public CheckBox CbTableAttr
        {
            get { return cbTable; }
            set { cbTable = value; }
        }

        public CheckBox CbChartAttr
        {
            get { return cbChart; }
            set { cbChart = value; }
        }



        public Label LbChartAttr
        {
            get { return lbChart; }
            set { lbChart = value; }
        }

        /// <summary>
        /// Unchecking table forces chart checked and disabled, so one output always stays selected.
        /// For example, table off leaves chart on and locked; table back on unlocks chart, which
        /// stays on.
        /// </summary>
        protected void cbTable_CheckedChanged(object sender, EventArgs e)
        {
            if (cbTable.Checked)
            {
                cbChart.Enabled = true;
            }
            else
            {
                cbChart.Checked = true;
                cbChart.Enabled = false;
            }
        }

        /// <summary>
        /// Mirrors cbTable_CheckedChanged with the two checkboxes' roles swapped.
        /// </summary>
        protected void cbChart_CheckedChanged(object sender, EventArgs e)
        {
            if (cbChart.Checked)
            {
                cbTable.Enabled = true;
            }
            else
            {
                cbTable.Checked = true;
                cbTable.Enabled = false;
            }
        }
    }
}
