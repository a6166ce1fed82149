namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    using System;
    using System.Globalization;

    /// <summary>
    /// The scheduled-task list (TaskView2) with a filter bar, a CSV export and the task count;
    /// on a device page it lists that device's tasks only.
    /// </summary>
    public partial class TaskView : TaskView2
    {
        /// <summary>
        /// No devices are chosen beforehand: no row starts ticked.
        /// </summary>
        public TaskView()
        {
            selectedDevIds = new System.Collections.Generic.List<string>();
        }

        /// <summary>
        /// Number of tasks listed, shown above the list.
        /// </summary>
        public int TaskCount
        {
            get { return ViewState["TaskCount"] == null ? 0 : (int)ViewState["TaskCount"]; }
            set
            {
                ViewState["TaskCount"] = value;
                LabTaskCount.Text = value.ToString(CultureInfo.CurrentCulture);
            }
        }

        public FilterMsgBar FilterBar
        {
            get { return FilterMsgBar1; }
        }

        public ExportToCsv TaskViewExport
        {
            get { return ExportToCsv1; }
        }

        /// <summary>
        /// The device whose tasks a device page lists.
        /// </summary>
        public string DevID
        {
            get { return ViewState["DevID"] as string; }
            set { ViewState["DevID"] = value; }
        }

        /// <summary>
        /// The device page shows the device's tasks without search, filter or export.
        /// </summary>
        public void InitDevicePageView()
        {
            IsSingleDeviceTask = true;
            SearchCtrlPeriod.Visible = false;
            FilterMsgBar1.SetFilerBarShowStatus(false);
            ExportToCsv1.Visible = false;
        }
    }
}
