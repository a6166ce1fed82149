/*
 * Settings panel for one time window of a report: time range, interval granularity, an expire
 * count from 1 to 24, the DDlistCoreSvrStore list, table and chart output boxes and a nested
 * statistic-type control. The first load binds the expire list and sets defaults through
 * InitTimerControl. Later range changes re-bind the interval list through BindTimeInterval, and
 * the two output boxes keep each other from both being cleared. ResetState restores defaults and
 * shows or hides rows by the report kind in ViewState, which the owning control sets through
 * ReportKindAttr.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ReportSingleTimeSetting : System.Web.UI.UserControl
    {
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.ReportKind ReportKindAttr
        {
            // Reads back through Enum.Parse on the string form, so a value stored as the enum or
            // as its name both convert; defaults to WireTraffic when unset.
            get { return ViewState["ReportKind"] == null ? RennoNor.MitaLix.CoreServerWeb.DeviceManager.ReportKind.WireTraffic : (RennoNor.MitaLix.CoreServerWeb.DeviceManager.ReportKind)Enum.Parse(typeof(RennoNor.MitaLix.CoreServerWeb.DeviceManager.ReportKind), ViewState["ReportKind"].ToString()); }
            set { ViewState["ReportKind"] = value; }
        } 

        protected void Page_Load(object sender, EventArgs e)
        {
            // Lists and defaults are set only on the first request; on postbacks the controls keep
            // their posted state.
            if (!IsPostBack)
            {
                DDlistExpireTime.DataSource = GetRepeatSource();
                DDlistExpireTime.DataTextField = "Key";
                DDlistExpireTime.DataValueField = "Value";
                DDlistExpireTime.DataBind();

                InitTimerControl();
            }
        }

        public bool IsShowSatisticType
        {
            get { return ReportStatisticType1.Visible; }
            set { ReportStatisticType1.Visible = value; }
        }

        /// <summary>
        /// These statistic-type members delegate straight to the nested ReportStatisticType
        /// control.
        /// </summary>
        public void SetStatisticType(List<string> list)
        {
            ReportStatisticType1.SetStatisticType(list);
        }

        public void SetStatisticTypeByType(List<RennoNor.MitaLix.CoreServerWeb.DeviceManager.StatisticType> list)
        {
            ReportStatisticType1.SetStatisticTypeByType(list);
        }

        public List<RennoNor.MitaLix.CoreServerWeb.DeviceManager.StatisticType> GetStatisticType()
        {
            return ReportStatisticType1.GetStatisticType();
        }

        public List<string> GetStatisticTypeStr()
        {
            return ReportStatisticType1.GetStatisticTypeStr();
        }

        /// <summary>
        /// The table and chart boxes guard each other: clearing one forces the other checked and
        /// disabled, so at least one output stays selected; re-checking it unlocks the other.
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

        /// <summary>
        /// Narrows the interval choices to fit the chosen range; for example, Last Month offers 2
        /// hours and 1 day but not 30 minutes. The case strings must match the range list's item
        /// values, and any other value leaves the interval list as it was.
        /// </summary>
        public void ddlTimeRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            string value = ddlTimeRange.SelectedValue;

            switch (value)
            {
                case "Last 24 Hours":
                case "Today":
                case "Yesterday":
                    BindTimeInterval(new string[] { MergeType.Half.ToString(), MergeType.TwoH.ToString() });
                    break;
                case "This Week":
                case "Last Week":
                case "This Month":
                case "Last 7 Days":
                case "Last 30 Days":
                    BindTimeInterval(new string[] { MergeType.Half.ToString(), MergeType.TwoH.ToString(), MergeType.Day.ToString() });
                    break;

                case "Last Month":
                    BindTimeInterval(new string[] { MergeType.TwoH.ToString(), MergeType.Day.ToString() });
                    break;

                case "Customized Period":
                    BindTimeInterval(new string[] { MergeType.TwoH.ToString(), MergeType.Day.ToString() });
                    break;
            }
        }

        /// <summary>
        /// Each item is inserted at index 0 in the order Day, TwoH, Half, so the list always reads
        /// 30 min, 2 hours, 1 day whatever order arr uses; {Day, TwoH} gives [2 hours, 1 day].
        /// </summary>
        private void BindTimeInterval(string[] arr)
        {
            ddlTimeInterval.Items.Clear();
            ddlTimeInterval.SelectedIndex = -1;
            ddlTimeInterval.SelectedValue = null;
            ddlTimeInterval.ClearSelection();
            if (arr.Contains(MergeType.Day.ToString()))
            {
                ddlTimeInterval.Items.Insert(0, new ListItem(Resources.Messages.DevicePageSensorDataTab_1Day, MergeType.Day.ToString()));
            }
            if (arr.Contains(MergeType.TwoH.ToString()))
            {
                ddlTimeInterval.Items.Insert(0, new ListItem(Resources.Messages.DevicePageSensorDataTab_2Hour, MergeType.TwoH.ToString()));
            }
            if (arr.Contains(MergeType.Half.ToString()))
            {
                ddlTimeInterval.Items.Insert(0, new ListItem(Resources.Messages.DevicePageSensorDataTab_30Min, MergeType.Half.ToString()));
            }
        }

        private void InitTimerControl()
        {
            // The onchange script passes the client IDs of the range list and both date boxes to
            // controlTimeByTimeWindow, tying the range choice to the date fields in the browser.
            string m_dlTimeRangeData = string.Format("controlTimeByTimeWindow('{0}', '{1}', '{2}');", ddlTimeRange.ClientID, txtStartDate.ClientID, txtEndDate.ClientID);
            ddlTimeRange.SelectedIndex = 0;
            ddlTimeRange.Attributes.Add("onchange", m_dlTimeRangeData);
            // The default window is the 24 hours ending now, to the minute: at 10:30, start is
            // 10:30 the previous day.
            txtStartDate.Text = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm");
            txtEndDate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            ddlTimeInterval.SelectedIndex = 0;
            DDlistExpireTime.SelectedIndex = 0;

            cbTable.Checked = true;
            cbChart.Checked = true;            
        }

        public void ResetState()
        {
            // Restores the interval list offered for the 24-hour style ranges, then selects its
            // first item, 30 min.
            BindTimeInterval(new string[] { MergeType.Half.ToString(), MergeType.TwoH.ToString() });
            ddlTimeInterval.SelectedIndex = 0;
            DDlistExpireTime.SelectedIndex = 0;
            DDlistCoreSvrStore.SelectedIndex = 0;

            InitTimerControl();

            cbTable.Checked = true;
            cbChart.Checked = true;

            // WireTraffic shows the time range and interval rows with editable output boxes; other
            // kinds hide the interval row and lock both boxes, and TopN also swaps the time range
            // row for the circle-time row.
            trTimeRange.Visible = true;
            trCircleTime.Visible = false;
            if (ReportKindAttr == RennoNor.MitaLix.CoreServerWeb.DeviceManager.ReportKind.WireTraffic)
            {
                cbTable.Enabled = true;
                cbChart.Enabled = true;
                trTimeInterval.Visible = true;
            }
            else
            {
                cbTable.Enabled = false;
                cbChart.Enabled = false;
                trTimeInterval.Visible = false;
                if (ReportKindAttr == RennoNor.MitaLix.CoreServerWeb.DeviceManager.ReportKind.TopN)
                {
                    trTimeRange.Visible = false;
                    trCircleTime.Visible = true;
                }

            }

            // The nested statistic-type control is reset last, after the rows above are set.
            ReportStatisticType1.ResetState();
        }

        /// <summary>
        /// Returns the selected expire count as an int; an empty or unparsable selection yields 0.
        /// </summary>
        public int ExpireTime()
        {
            int expireTimes = 0;
            int.TryParse(DDlistExpireTime.SelectedValue, out expireTimes);
            return expireTimes;
        }

        private Dictionary<int, int> GetRepeatSource()
        {
            // Key and value are both 1 to 24 and are bound as text and value, so the list shows
            // and posts the same number.
            Dictionary<int, int> list = new Dictionary<int, int>();

            for (int index = 0; index < 24; index++)
            {
                list.Add(index + 1, index + 1);
            }

            return list;
        }

        /// <summary>
        /// These accessors expose the inner controls so the owning control can read and adjust
        /// them, as its ReportKindAttr setter does with the table and chart boxes.
        /// </summary>
        public TextBox TxtEndDateAttr
        {
            get { return txtEndDate; }
            set { txtEndDate = value; }
        }

        public TextBox TxtStartDateAttr
        {
            get { return txtStartDate; }
            set { txtStartDate = value; }
        }

        public DropDownList DDlistExpireTimeAttr
        {
            get { return DDlistExpireTime; }
            set { DDlistExpireTime = value; }
        }

        public DropDownList DdlTimeRangeAttr
        {
            get { return ddlTimeRange; }
            set { ddlTimeRange = value; }
        }

        public DropDownList DdlTimeIntervalAttr
        {
            get { return ddlTimeInterval; }
            set { ddlTimeInterval = value; }
        }


        public DropDownList DdlistCoreSvrStoreAttr
        {
            get { return DDlistCoreSvrStore; }
            set { DDlistCoreSvrStore = value; }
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
    }
}
