/*
 * Builds the license status page from data fetched through the device-manager client: core system
 * info, probe license records and core license records. These fill usage labels, two percentage
 * bars, two grids and two CSV exports. RefreshLicense does all of the fetching and binding, and
 * runs on the first load and again on each refresh click. While a grid binds, the row-bound
 * handlers format each probe row; the pre-render handlers then move each grid's header row into a
 * table head section. When the core system info comes back null, nothing on the page is updated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Master;

namespace RennoNor.MitaLix.CoreServerWeb.Systems
{
    public partial class License : BasePage
    {
        /// <summary>
        /// Set from DataPool.DevClient when the page object is created; every data call in
        /// RefreshLicense goes through it.
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;

        /// <summary>
        /// Hides the base Master property with a typed cast, which throws InvalidCastException if
        /// the page's master is not a DviewCoreWeb.
        /// </summary>
        public new DviewCoreWeb Master
        {
            get { return (DviewCoreWeb)base.Master; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs on every request, postbacks included, before any data is loaded.
            CommonMethods.HandleInvalidAccess();

            // Only the first request loads data here; on postbacks the controls keep their view
            // state, and the refresh click reloads explicitly.
            if (!IsPostBack)
            {
                Title = Resources.Messages.Site_License_title;
                RefreshLicense();
            }
        }

        private void RefreshLicense()
        {
            CoreSysInfo systemInfo = client.GetCoreSysInfo();
            if (systemInfo != null)
            {
                // The null-coalescing fallback means licenseInfos is never null, so the count,
                // grid binding and export below all work on an empty list.
                var licenseInfos = client.GetProbeLicenseInfos() ?? new List<ProbeInfo>();
                if (licenseInfos != null && licenseInfos.Any())
                {
                    // Booleans sort descending with true first, so online probes lead, and within
                    // each group active ones come before inactive ones.
                    licenseInfos = licenseInfos.OrderByDescending(t => t.Online).ThenByDescending(t => t.Active).ToList();
                }

                // Counts every returned record, online or not; it becomes the second number in
                // LabProbeInfo.
                int onlineProbeCounts = licenseInfos.Count;
                int licenseProbeCount = systemInfo.ProbeCapacity;
                int usedProbeCount = systemInfo.ProbeCount;
                int availbleProbeCount = client.GetCanAllocationProbeSNCount();
                int licenseNodeCount = systemInfo.DevCapacity;
                int usedNodeCount = systemInfo.DevCount;
                double nodeRatio = 0;
                double probeRatio = 0;
                bool currentLicenseState = systemInfo.Active;

                LabProbeUsed.Text = string.Format("{0}", usedProbeCount);
                LabProbeTotal.Text = string.Format("/{0}", licenseProbeCount);
                LabNodeUsed.Text = string.Format("{0}", usedNodeCount);
                LabNodeTotal.Text = string.Format("/{0}", licenseNodeCount);

                LabCoreVersion.Text = currentLicenseState ? Resources.Messages.License_Full : Resources.Messages.License_Free;
                LabProbeInfo.Text = string.Format("{0}/{1}", systemInfo.ProbeCount, onlineProbeCounts);


                // Worked example with 500 licensed nodes: 3 used gives 300 <= 500, so the ratio is
                // 1 and a small nonzero use still shows a sliver; 600 used gives 100; 250 used
                // gives 25000 / 500 = 50. The division is integer division, truncated before
                // widening to double. With a capacity of zero the bar stays at 0.
                if (licenseNodeCount > 0)
                {
                    if (usedNodeCount * 100 > 0 && usedNodeCount * 100 <= licenseNodeCount)
                    {
                        nodeRatio = 1;
                    }
                    else if (usedNodeCount > licenseNodeCount)
                    {
                        nodeRatio = 100;
                    }
                    else
                    {
                        nodeRatio = (usedNodeCount * 100) / licenseNodeCount;
                    }
                }

                // Same clamping rules as the node bar, applied to probe capacity and probe usage.
                if (licenseProbeCount > 0)
                {
                    if (usedProbeCount * 100 > 0 && usedProbeCount * 100 <= licenseProbeCount)
                    {
                        probeRatio = 1;
                    }
                    else if (usedProbeCount > licenseProbeCount)
                    {
                        probeRatio = 100;
                    }
                    else
                    {
                        probeRatio = (usedProbeCount * 100) / licenseProbeCount;
                    }
                }

                PNodeUsedBar.Width = Unit.Percentage(nodeRatio);
                PProbeUsedBar.Width = Unit.Percentage(probeRatio);
                HidAvailbleProbeCount.Value = string.Format("{0}", availbleProbeCount);
                // The add-probes link shows only when some probe serials can still be allocated
                // and usage is not above the licensed probe count.
                LbtnAddProbes.Attributes["style"] = string.Format("display:{0}", (availbleProbeCount > 0 && usedProbeCount <= licenseProbeCount) ? "inline-block" : "none");
                LabMaxMsg.Text = string.Format(Resources.Messages.License_MaxProbesMsg, availbleProbeCount);

                #region ProbeAtvFile
                GridProbeAtvFile.DataSource = licenseInfos;
                GridProbeAtvFile.DataBind();
                // The dictionary maps ProbeInfo member names to the localized column headers; the
                // export takes the same sorted list that the grid shows.
                CommonMethods.ExportToCsvFile(this, Resources.Messages.Global_Export_License, CommonMethods.GetCSVString<ProbeInfo>(licenseInfos, new Dictionary<string, string>
                            {                               
                                {"Active", Resources.Messages.Global_DHeader_Status},                  
                                {"PBSN",Resources.Messages.License_PBSN},
                                {"Name", Resources.Messages.DiscoverAndProbeSetting_probeName},
                                {"IP",Resources.Messages.Global_DHeader_IP},
                                {"MAC",Resources.Messages.Global_DHeader_MAC},
                                {"LastConnectTime", Resources.Messages.License_LastConnectedTime},
                                {"NodeInUse", Resources.Messages.License_MgrDevs}
                            }), ExportPSNToCsv);
                #endregion

                #region PCoreLicenseInfo
                List<CoreLicenseInfo> data = client.GetCoreLicense() ?? new List<CoreLicenseInfo>();

                // A single record whose SN is "111" is treated as no license, so both the grid and
                // the export receive an empty list.
                if (data.Count == 1 && data[0].SN == "111")
                {
                    data = new List<CoreLicenseInfo>();
                }

                CommonMethods.ExportToCsvFile(this, Resources.Messages.Global_Export_License, CommonMethods.GetCSVString<CoreLicenseInfo>(data, new Dictionary<string, string>
                            {                          
                                {"SN", Resources.Messages.License_licenseNO},                           
                                {"ActivateDate",Resources.Messages.License_activateDate},
                                {"ProbeCount", Resources.Messages.License_probeCount},
                                {"NodeCount",Resources.Messages.License_nodeCount},
                                {"ExpireDate", Resources.Messages.License_Expire}
                            }), LiseExportToCsv);

                GridLicense.DataSource = data;
                GridLicense.DataBind();
                // The deactivate and unbind links are visible only while the core license reports
                // active.
                LbtnDeAtvLcse.Visible = currentLicenseState;
                LbtnUnbindLcse.Visible = currentLicenseState;
                #endregion
            }
        }

        protected void GridLicense_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                CoreLicenseInfo item = row.DataItem as CoreLicenseInfo;
            }
        }

        protected void GridProbeAtvFile_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                // Runs once per bound row; only data rows are formatted, so header and footer rows
                // pass through untouched.
                ProbeInfo probe = row.DataItem as ProbeInfo;

                var labStatus = row.FindControl("LabStatus") as Label;
                var labAtvTime = row.FindControl("LabAtvTime") as Label;

                row.Cells[2].Text = CommonMethods.ShowNullText(probe.Name);

                // An inactive probe shows Inactive whatever its Online flag is; only an active
                // probe is reported as online or offline.
                labStatus.Text = probe.Active ? (probe.Online ? Resources.Messages.Global_Status_Online : Resources.Messages.Global_Status_Offline) : Resources.Messages.Global_Status_Inactive;
                // DateTime.MinValue stands for a probe that has never connected and is shown as
                // the null text.
                labAtvTime.Text = probe.LastConnectTime != DateTime.MinValue ? string.Format("{0:yyyy-MM-dd HH:mm}", probe.LastConnectTime) : Resources.Messages.Global_NullText;

                // For inactive probes, cells 3 to 6 are blanked, so the columns depend on the
                // grid's column order.
                if (!probe.Active)
                {
                    row.Cells[3].Text = RennoNor.MitaLix.CoreServerWeb.Common.Constant.EmptyText;
                    row.Cells[4].Text = RennoNor.MitaLix.CoreServerWeb.Common.Constant.EmptyText;
                    row.Cells[5].Text = RennoNor.MitaLix.CoreServerWeb.Common.Constant.EmptyText;
                    row.Cells[6].Text = RennoNor.MitaLix.CoreServerWeb.Common.Constant.EmptyText;
                }
            }
        }

        protected void GridProbeAtvFile_PreRender(object sender, EventArgs e)
        {
            // HeaderRow exists only after binding, so an unbound grid is skipped; setting
            // TableHeader makes the row render inside a thead element.
            if (GridProbeAtvFile.HeaderRow != null)
            {
                GridProbeAtvFile.HeaderRow.TableSection = TableRowSection.TableHeader;
            }
        }

        protected void GridLicense_PreRender(object sender, EventArgs e)
        {
            if (GridLicense.HeaderRow != null)
            {
                GridLicense.HeaderRow.TableSection = TableRowSection.TableHeader;
            }
        }

        protected void LbtnRefreshLicense_Click(object sender, EventArgs e)
        {
            // The data is reloaded before the script is chosen, so the message appears over fresh
            // values.
            RefreshLicense();
            string script = string.Empty;
            if (!String.IsNullOrEmpty(Request.Form[Constant.__EVENTARGUMENT]))
            {
                // An event argument of "showNotice" shows the specific no-active notice; any other
                // non-empty value except "undefined" shows the reset-success message.
                if (Request.Form[Constant.__EVENTARGUMENT].Equals("showNotice"))
                {
                    script = string.Format("ShowMsg('{0}','','specificNotice');", Resources.Messages.License_NoActiveNotice);
                }
                else if (!String.IsNullOrEmpty(Request.Form[Constant.__EVENTARGUMENT]) && Request.Form[Constant.__EVENTARGUMENT] != "undefined")
                {
                    script = "ShowMsg(DUI.lang.Message.Resetsuccess, '', 'notice');";
                }
            }
            // Both grid headers are re-fixed on every refresh click, with any chosen message
            // appended; the unique script key keeps repeated registrations from being dropped as
            // duplicates.
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "fixGridHeader('patvFile');fixGridHeader('coreLcs');" + script, true);
        }
    }
}
