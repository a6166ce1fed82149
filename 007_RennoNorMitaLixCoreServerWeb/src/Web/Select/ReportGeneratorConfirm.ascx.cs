/*
 * User control that gathers a report's settings. It hosts a single-time and a multi-time settings
 * panel, a device selector and task name and description labels, and exposes each to the
 * containing page through accessor properties. Setting ReportKindAttr saves the kind in ViewState,
 * copies it to both panels and adapts their table and chart boxes; ResetState then resets both
 * panels. On each load the selector is initialized in single-select mode with two paged callbacks:
 * GetAllDevices, which supplies nothing, and GetSelectedDevices, which queries the device manager
 * for the chosen IDs.
 */
using System;
using System.Web.UI.WebControls;
using CommonTools;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System.Collections.Generic;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ReportGeneratorConfirm : System.Web.UI.UserControl
    {
        /// <summary>
        /// Device manager client taken from DataPool when the control is built; GetSelectedDevices
        /// queries through it.
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;

        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.ReportKind ReportKindAttr
        {
            // Falls back to WireTraffic when nothing is stored yet, such as on a first request
            // before the setter has run.
            get { return ViewState["ReportKindAttr"] == null ? RennoNor.MitaLix.CoreServerWeb.DeviceManager.ReportKind.WireTraffic : (RennoNor.MitaLix.CoreServerWeb.DeviceManager.ReportKind)ViewState["ReportKindAttr"]; }
            set
            {
                ViewState["ReportKindAttr"] = value;
                // Both panels keep their own copy of the kind, and their ResetState methods read
                // that copy, so set this before calling ResetState.
                ReportMultiTimeSetting1.ReportKindAttr = value;
                ReportSingleTimeSetting1.ReportKindAttr = value;

                // Only WireTraffic shows the chart label and box and leaves the table box
                // editable; every other kind hides the chart controls and locks the table box
                // checked.
                if (value == RennoNor.MitaLix.CoreServerWeb.DeviceManager.ReportKind.WireTraffic)
                {
                    ReportMultiTimeSetting1.LbChartAttr.Visible = true;
                    ReportMultiTimeSetting1.CbChartAttr.Visible = true;
                    ReportSingleTimeSetting1.LbChartAttr.Visible = true;
                    ReportSingleTimeSetting1.CbChartAttr.Visible = true;

                    ReportMultiTimeSetting1.CbTableAttr.Checked = true;
                    ReportMultiTimeSetting1.CbTableAttr.Enabled = true;
                    ReportSingleTimeSetting1.CbTableAttr.Checked = true;
                    ReportSingleTimeSetting1.CbTableAttr.Enabled = true;
                }
                else
                {
                    ReportMultiTimeSetting1.LbChartAttr.Visible = false;
                    ReportMultiTimeSetting1.CbChartAttr.Visible = false;
                    ReportSingleTimeSetting1.LbChartAttr.Visible = false;
                    ReportSingleTimeSetting1.CbChartAttr.Visible = false;

                    ReportMultiTimeSetting1.CbTableAttr.Checked = true;
                    ReportMultiTimeSetting1.CbTableAttr.Enabled = false;
                    ReportSingleTimeSetting1.CbTableAttr.Checked = true;
                    ReportSingleTimeSetting1.CbTableAttr.Enabled = false;
                }

            }
        }

        public void ResetState()
        {
            ReportSingleTimeSetting1.ResetState();
            ReportMultiTimeSetting1.ResetState();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, postbacks included, so the selector is reconfigured each
            // time; the radio option is offered only for WireTraffic.
            bool showRadio = false;
            if (ReportKindAttr == RennoNor.MitaLix.CoreServerWeb.DeviceManager.ReportKind.WireTraffic) showRadio = true;

            DevSelector1.SetCheckBoxDisable = true;
            DevSelector1.Initialize(false, SelectMode.SingleSelect, GetAllDevices, GetSelectedDevices, showRadio, true);
        }

        /// <summary>
        /// Paged source for the selector's chosen devices: looks up the selector's selected IDs
        /// within the user's group and search text, replaces a null result with an empty list, and
        /// passes the returned noDevIDs list to QuerySelectedDevIds.
        /// </summary>
        private object GetSelectedDevices(int pageSize, int pageIndex, out int pageCount)
        {
            List<string> noDevIDs;
            List<SelectedDevice> devLists = new List<SelectedDevice>();
            devLists = client.GetDevicesByIds(out pageCount, out noDevIDs, pageIndex, pageSize, DevSelector1.GetSelectedIDs(),
                                CommonMethods.UserGroupID, DevSelector1.search, false);
            if (devLists == null)
            {
                devLists = new List<SelectedDevice>();
            }
            DevSelector1.QuerySelectedDevIds = noDevIDs;
            return devLists;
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

        public DevSelector DevSelectorAttr
        {
            get { return DevSelector1; }
            set { DevSelector1 = value; }
        }

        public Label LabTNameAttr
        {
            get { return LabTName; }
            set { LabTName = value; }
        }

        public Label LabTDescAttr
        {
            get { return LabTDesc; }
            set { LabTDesc = value; }
        }

        /// <summary>
        /// Source for the full device list; it always yields an empty list and a count of zero.
        /// </summary>
        private static object GetAllDevices(int pageSize, int pageIndex, out int chartCount)
        {
            chartCount = 0;
            return new List<SelectedDevice>();
        }
    }
}
