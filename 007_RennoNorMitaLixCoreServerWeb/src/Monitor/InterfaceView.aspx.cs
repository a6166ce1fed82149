/*
 * Lists network interfaces with their device, probe, VLAN and connected-MAC columns in a paged,
 * sortable grid, and writes each fetched page out as CSV data for export. Every request, Page_Load
 * wires retrieval callbacks into the pager and into two dialog views, then rebuilds the shared
 * `search` helper from the posted event target and view state before anything binds. Dropdowns are
 * filled and the first bind happens only on the first load. Advanced-search conditions persist
 * across postbacks in ViewState["advSearch"]. Row binding turns VLAN and MAC cells into client
 * links that open dialogs, whose rows are produced and keyword-filtered by GetPortVlanInfo and
 * GetConnectedMacs from hidden-field values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using CommonTools;
using YYControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Master;
using RennoNor.MitaLix.CoreServerWeb.Web.Select;

namespace RennoNor.MitaLix.CoreServerWeb.Monitor
{
    // ReSharper disable once InconsistentNaming
    public partial class InterfaceView : Common.BasePage
    {
        /// <summary>
        /// Hides BasePage.Master with a typed view; the cast throws InvalidCastException if the
        /// page is ever run under a master of another type.
        /// </summary>
        public new DviewCoreWeb Master
        {
            get { return (DviewCoreWeb) base.Master; }
        }

        /// <summary>
        /// Device manager client taken from DataPool for each page instance; every data call on the
        /// page goes through it.
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// Current search helper, null until SetSearchConditional or a CommonMethods helper fills
        /// it; it is passed by ref to those helpers and read by GetInterfaceViewList, so it must be
        /// rebuilt before any bind.
        /// </summary>
        private SearchHelper search;
        /// <summary>
        /// Read once per request in Page_Load so gvList_RowDataBound can choose the probe link
        /// without asking CommonMethods for every row.
        /// </summary>
        private bool isAdminUserGroup = false;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Callbacks are set on every request, postbacks included, because the control
            // instances are recreated each request and would otherwise have no data source when a
            // dialog posts back.
            VlanInfoView.VLANRetrieve = GetPortVlanInfo;
            VlanInfoView.ClientScript += SingleDeviceSelect_ClientScript;

            ConnectedMacView.Retrieve = GetConnectedMacs;
            ConnectedMacView.ClientScript += ConnectedMacView_ClientScript;

            isAdminUserGroup = CommonMethods.IsAdminUserGroup;

            // The default sysName sort is only set on first load; setting it on postbacks would
            // overwrite a sort the user picked.
            if (!IsPostBack)
            {
                CommonMethods.SetGridSortDefaultValue(gvList, "sysName", true);
            }

            // Must run before CommonPager binds here or in any click handler, since
            // GetInterfaceViewList reads `search`; postback event handlers run after Page_Load, so
            // they see the helper built for the same request.
            SetSearchConditional();

            CommonPager.Retrieve = GetInterfaceViewList;
            CommonPager.Target = gvList;

            if (!IsPostBack)
            {
                Title = Resources.Messages.Site_MacLocator_title;
                BindProbeList();
                BindVlanPortStatus();
                SearchCtrl.InitializeSingleSearch(GetSearchFields(), "sysName", true);
                // First bind of the grid on initial load; later binds come from search, sort and
                // reload handlers.
                CommonPager.DataBind(false);
            }

            // Hands CommonMethods an action that hides the grid's last column; whether it runs is
            // decided inside SetAuthorization.
            CommonMethods.SetAuthorization(() => { gvList.Columns[gvList.Columns.Count - 1].Visible = false; }, null);

            //Advanced Search               
            SearchCtrl.HasAdvSearch = true;
            SearchCtrl.AdvSearchEvent = string.Format("setSearchVisibleStatus('{0}',this,true,'{1}');", advanceSearch.ClientID, UpdatePanel1.ClientID);
            // Registered on every request, including async postbacks, so the advanced-search
            // panel's visibility is restored after each update; the unique script name keeps
            // ScriptManager from dropping it as a duplicate key.
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("ShowAdvSearch('{0}','{1}','{2}');", UpdatePanel1.ClientID, advanceSearch.ClientID, SearchCtrl.SearchDivId), true);
        }

        /// <summary>
        /// Runs when the VLAN dialog view raises ClientScript, re-opening its dialog on the client
        /// after that view's postback.
        /// </summary>
        private void SingleDeviceSelect_ClientScript()
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "showVlanDialog2();", true);
        }

        /// <summary>
        /// Same as the VLAN handler, but re-opens the connected-MAC dialog.
        /// </summary>
        private void ConnectedMacView_ClientScript()
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "showConnectedMacDialog2();", true);
        }

        /// <summary>
        /// Fills the probe filter with "All" first, then the probe whose serial is "local", then
        /// the active licensed probes. Example: local found, licensed A active and B inactive gives
        /// All, local, A.
        /// </summary>
        private void BindProbeList()
        {
            List<ProbeInfo> probes = client.GetProbeLicenseInfos();
            //insert localprobe to first
            List<ProbeInfo> infoList = new List<ProbeInfo>();
            ProbeInfo localprobe = client.GetProbeInfoById(client.GetProbeIdBySN("local"));
            if (localprobe != null)
            {
                infoList.Add(localprobe);
            }
            // If no licensed probes come back, the list holds at most the local probe.
            if (probes != null && probes.Any())
            {
                probes = probes.Where(p => p.Active).ToList();
                if (localprobe != null)
                {
                    // infoList holds exactly one item here, so inserting at index 1 appends the
                    // licensed probes after the local probe.
                    infoList.InsertRange(1, probes);
                }
                else
                {
                    infoList.InsertRange(0, probes);
                }
            }

            // Constant.All is the value SetSearchConditional treats as "no probe filter".
            ddlOnProbe.Items.Add(new ListItem(Resources.Messages.Global_Status_All, Constant.All));
            if (infoList != null && infoList.Any())
            {
                foreach (ProbeInfo info in infoList)
                {
                    // The item value is the probe serial, which becomes the "pbsn" search
                    // condition.
                    ddlOnProbe.Items.Add(new ListItem(info.Name, info.PBSN));
                }
            }
        }

        /// <summary>
        /// Fixed port-status choices whose values equal their labels; a chosen value other than All
        /// is sent as the vlanPortStatus condition.
        /// </summary>
        private void BindVlanPortStatus()
        {
            DDlVlanPortStatus.Items.Add(new ListItem(Resources.Messages.Global_Status_All, Constant.All));
            DDlVlanPortStatus.Items.Add(new ListItem("Tagged", "Tagged"));
            DDlVlanPortStatus.Items.Add(new ListItem("Forbidden", "Forbidden"));
            DDlVlanPortStatus.Items.Add(new ListItem("Untagged", "Untagged"));
        }

        #region SearchVlanInfo

        /// <summary>
        /// Source for the VLAN dialog: loads the VLANs of the interface id in
        /// HiddenInterfaceInfoId, then, if the dialog's search names known fields, returns the
        /// union of case-sensitive substring matches across them. Example: fields vlanId and
        /// vlanName, keyword "10": ids "10" and "110" match, a name "lab10" matches, and all three
        /// come back once each.
        /// </summary>
        private object GetPortVlanInfo()
        {
            SearchHelper sh = VlanInfoView.SingleDevSearch;
            string infId = HiddenInterfaceInfoId.Value;
            // A null from the client becomes an empty list, so the method never returns null.
            List<VLANInfo> allVlans = client.getPortVlanInfo(infId) ?? new List<VLANInfo>();
            if (allVlans != null && allVlans.Any() && sh != null)
            {
                List<string> alls = sh.BlurSearchFileds;
                string keyword = sh.BlurSearchValue;
                if (alls != null && alls.Any())
                {
                    List<VLANInfo> vlanIds = new List<VLANInfo>();
                    List<VLANInfo> vlanNames = new List<VLANInfo>();
                    List<VLANInfo> vlanTypes = new List<VLANInfo>();
                    List<VLANInfo> portStats = new List<VLANInfo>();

                    // Stays false when only unrecognized field names are chosen; the full list is
                    // then returned unfiltered.
                    var condition = false;
                    if (alls.Contains("vlanId"))
                    {
                        condition = true;
                        vlanIds = allVlans.Where(t => t.vlanId == keyword || t.vlanId.Contains(keyword)).ToList() ?? new List<VLANInfo>();
                    }
                    if (alls.Contains("vlanName"))
                    {
                        condition = true;
                        vlanNames = allVlans.Where(t => t.vlanName == keyword || t.vlanName.Contains(keyword)).ToList() ?? new List<VLANInfo>();
                    }
                    if (alls.Contains("vlanType"))
                    {
                        condition = true;
                        vlanTypes = allVlans.Where(t => t.vlanType == keyword || t.vlanType.Contains(keyword)).ToList() ?? new List<VLANInfo>();
                    }
                    if (alls.Contains("vlanPortStatus"))
                    {
                        condition = true;
                        portStats = allVlans.Where(t => t.vlanPortStatus == keyword || t.vlanPortStatus.Contains(keyword)).ToList() ?? new List<VLANInfo>();
                    }

                    if (condition)
                    {
                        // Every list holds instances from allVlans, so a VLAN matched by two
                        // fields collapses to one row; order follows id matches, then new name,
                        // type and status matches.
                        return vlanIds.Union(vlanNames).Union(vlanTypes).Union(portStats).Distinct().ToList();
                    }
                }
            }
            return allVlans;
        }

        #endregion SearchVlanInfo

        #region ConnectedMacs

        /// <summary>
        /// Source for the connected-MAC dialog: splits the comma-joined MACs in HiddenConnectedMacs
        /// (the same form gvList_RowDataBound passes to showConnectedMacDialog) into rows. Example:
        /// "aa:01,bb:02,aa:03" with field mac and keyword "aa" returns two rows; an empty hidden
        /// value returns an empty list.
        /// </summary>
        private object GetConnectedMacs()
        {
            SearchHelper sh = ConnectedMacView.search;
            string connMacs = HiddenConnectedMacs.Value;
            List<ConnectedMacView.MacInfo> allMacs = new List<ConnectedMacView.MacInfo>();
            if (!string.IsNullOrEmpty(connMacs))
            {
                // Split keeps empty entries, so a trailing comma produces a row with an empty MAC.
                List<string> all = connMacs.Split(',').ToList();
                if (all != null && all.Any())
                {
                    allMacs = all.Select(m => new ConnectedMacView.MacInfo() { mac = m }).ToList();
                    if (sh != null)
                    {
                        List<string> alls = sh.BlurSearchFileds;
                        string keyword = sh.BlurSearchValue;

                        if (alls != null && alls.Any())
                        {
                            if (alls.Contains("mac"))
                            {
                                allMacs = allMacs.Where(t => t.mac == keyword || t.mac.Contains(keyword)).ToList();
                            }
                        }
                    }
                }
            }
            return allMacs;
        }

        #endregion ConnectedMacs

        #region search setting

        /// <summary>
        /// Pager callback: fetches one page for the current user group and search helper, with
        /// pageCount set by the client call. Each call also rebuilds the CSV string from that same
        /// page and hands it to ExportToCsv1, so the export reflects the page shown most recently.
        /// </summary>
        private object GetInterfaceViewList(int pageSize, int pageIndex, out int pageCount)
        {
            List<InterfaceInfoView> list = client.SearchInterfaceViewBySearchHelper(out pageCount, pageIndex, pageSize, CommonMethods.UserGroupID, search) ?? new List<InterfaceInfoView>();
            // Export headers keyed by flat InterfaceInfoView property names; the search fields
            // instead use "vlanInfo." paths for VLAN data.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            #region set export to csv data string
            dic.Add("sysName", Resources.Messages.Global_DHeader_SysName);
            dic.Add("ip", Resources.Messages.Global_DHeader_IP);
            dic.Add("probeName", Resources.Messages.Global_DHeader_attachOnProbe);
            dic.Add("modelName", Resources.Messages.Global_DHeader_Model);
            dic.Add("ifIndex", "Interface Index");
            dic.Add("ifName", "Interface Name");
            dic.Add("ifMac", "Interface MAC");
            dic.Add("vlanId", "VLAN ID");
            dic.Add("vlanName", "VLAN Name");
            dic.Add("vlanType", "VLAN Type");
            dic.Add("vlanPortStatus", "VLAN Port Status");
            dic.Add("learnedMac", "Connected MAC");
            dic.Add("learnedIfName", "Connected Interface Name");
            dic.Add("learnedMacList", "Connected MACs");
            dic.Add("updateTime", Resources.Messages.Global_DHeader_updateTime);

            string csvStr = CommonMethods.GetCSVString(list, dic);
            // The export file name is the page title with spaces removed.
            CommonMethods.ExportToCsvFile(this, Resources.Messages.Site_MacLocator_title.Replace(" ", ""),
                                          csvStr, ExportToCsv1);

            #endregion
            return list;
        }

        /// <summary>
        /// Fields offered by the single search box; keys are property paths sent to the server,
        /// VLAN keys go through "vlanInfo.", and "Connected MAC" searches learnedMacList. All keys
        /// are also the fallback field set for a non-exact search with no field chosen.
        /// </summary>
        private Dictionary<string, string> GetSearchFields()
        {
            return new Dictionary<string, string>()
            {
                {"sysName", Resources.Messages.Global_DHeader_SysName},
                {"ip", Resources.Messages.Global_DHeader_IP},
                {"modelName", Resources.Messages.Global_DHeader_Model},
                {"probeName", Resources.Messages.Global_DHeader_attachOnProbe},
                {"ifIndex", "Interface Index" },
                {"ifName", "Interface Name" },
                {"ifMac", "Interface MAC" },
                {"vlanInfo.vlanId", "VLAN ID" },
                {"vlanInfo.vlanName", "VLAN Name" },
                {"vlanInfo.vlanType", "VLAN Type" },
                {"vlanInfo.vlanPortStatus", "VLAN Port Status" },
                {"learnedMacList", "Connected MAC" },
                {"learnedIfName", "Connected Interface Name" }
            };
        }

        /// <summary>
        /// Decides the search mode from the posted __EVENTTARGET and stores a mark in view state,
        /// then builds `search` from that mark. Example: clicking LbtnSearch sets isSearch, the
        /// mark is stored, and if it equals Constant.Exact the advanced conditions are read from
        /// the form.
        /// </summary>
        private void SetSearchConditional()
        {
            bool isSearch = false;

            if (!string.IsNullOrEmpty(Request.Form[Constant.__EVENTTARGET]))
            {
                // Posted targets are UniqueIDs joined with '$'; replacing it with '_' turns them
                // into ClientID form for comparison with the button IDs.
                string eventTarget = Request.Form[Constant.__EVENTTARGET].Replace("$", "_");
                var clickEvent = new List<string> { SearchCtrl.SearchBtnID, LbtnSearch.ClientID, LbtnClear.ClientID, SearchCtrl.ClearBtnID, LbtnAdvanceClose.ClientID, LbtnClose.ClientID };
                // Postbacks from any other control (paging, sorting, reload, dialogs) leave the
                // stored mark as it was, so the previous search mode carries over.
                if (clickEvent.Contains(eventTarget))
                {
                    var isSearchBtn = eventTarget.Equals(SearchCtrl.SearchBtnID);
                    isSearch = eventTarget.Equals(LbtnSearch.ClientID);
                    var isReset = eventTarget.Equals(LbtnClear.ClientID) || eventTarget.Equals(SearchCtrl.ClearBtnID) || eventTarget.Equals(LbtnAdvanceClose.ClientID) || eventTarget.Equals(LbtnClose.ClientID);

                    this.ViewState["searchAdvSearch"] = CommonMethods.SetSearchMark(isSearchBtn, isSearch, isReset);
                }
            }

            if (this.ViewState["searchAdvSearch"] != null)
            {
                if (this.ViewState["searchAdvSearch"].Equals(Constant.NOExact))
                {
                    // Moving to a simple search drops stored advanced conditions so they are not
                    // reapplied later.
                    this.ViewState["advSearch"] = null;

                    // A chosen field limits the search to that field; with none, every field from
                    // GetSearchFields is searched.
                    List<string> keyName = !string.IsNullOrEmpty(SearchCtrl.CurrSearchField)
                        ? new List<string> { SearchCtrl.CurrSearchField }
                        : GetSearchFields().Keys.ToList();
                    CommonMethods.SetNoExactSearchConditional(ref search, SearchCtrl, gvList, keyName);
                }
                else if (this.ViewState["searchAdvSearch"].Equals(Constant.Exact))
                {
                    // Conditions are rebuilt only when LbtnSearch posted; in Exact mode any other
                    // postback reuses ViewState["advSearch"], so paging and sorting keep the
                    // advanced filter.
                    if (isSearch)
                    {
                        List<SearchCondition> conditions = new List<SearchCondition>();
                        // Each non-blank box adds one condition holding its trimmed text; blank
                        // boxes add nothing, so an empty form yields an empty condition list.
                        if (!string.IsNullOrEmpty(txtSearchName.Text.Trim()))
                        {
                            SearchCondition condition = new SearchCondition();
                            condition.PropertyName = "sysName";
                            condition.PropertyValue = txtSearchName.Text.Trim();
                            conditions.Add(condition);
                        }
                        if (!string.IsNullOrEmpty(TxtModel.Text.Trim()))
                        {
                            SearchCondition condition = new SearchCondition();
                            condition.PropertyName = "modelName";
                            condition.PropertyValue = TxtModel.Text.Trim();
                            conditions.Add(condition);
                        }
                        int ifIndex;
                        if (!string.IsNullOrEmpty(TxtIfIndex.Text.Trim()) && int.TryParse(TxtIfIndex.Text.Trim(), out ifIndex))
                        {
                            SearchCondition condition = new SearchCondition();
                            condition.PropertyName = "ifIndex";
                            // Only a whole number adds this condition; other text is not used.
                            condition.PropertyValue = ifIndex;
                            conditions.Add(condition);
                        }
                        if (!string.IsNullOrEmpty(TxtIfName.Text.Trim()))
                        {
                            SearchCondition condition = new SearchCondition();
                            condition.PropertyName = "ifName";
                            condition.PropertyValue = TxtIfName.Text.Trim();
                            conditions.Add(condition);
                        }
                        if (!string.IsNullOrEmpty(TxtIfMac.Text.Trim()))
                        {
                            SearchCondition condition = new SearchCondition();
                            condition.PropertyName = "ifMac";
                            condition.PropertyValue = TxtIfMac.Text.Trim();
                            conditions.Add(condition);
                        }
                        if (!string.IsNullOrEmpty(TxtLearnedMac.Text.Trim()))
                        {
                            SearchCondition condition = new SearchCondition();
                            condition.PropertyName = "learnedMacList";
                            condition.PropertyValue = TxtLearnedMac.Text.Trim();
                            conditions.Add(condition);
                        }
                        // A dropdown left at All adds no condition.
                        if (!ddlOnProbe.SelectedValue.Equals(Constant.All))
                        {
                            SearchCondition condition = new SearchCondition();
                            condition.PropertyName = "pbsn";
                            condition.PropertyValue = ddlOnProbe.SelectedValue;
                            conditions.Add(condition);
                        }
                        if (!string.IsNullOrEmpty(TxtVlanId.Text))
                        {
                            SearchCondition condition = new SearchCondition();
                            condition.PropertyName = "vlanInfo.vlanId";
                            condition.PropertyValue = TxtVlanId.Text.Trim();
                            conditions.Add(condition);
                        }
                        if (!string.IsNullOrEmpty(TxtVlanName.Text))
                        {
                            SearchCondition condition = new SearchCondition();
                            condition.PropertyName = "vlanInfo.vlanName";
                            condition.PropertyValue = TxtVlanName.Text.Trim();
                            conditions.Add(condition);
                        }
                        if (!string.IsNullOrEmpty(TxtVlanType.Text))
                        {
                            SearchCondition condition = new SearchCondition();
                            condition.PropertyName = "vlanInfo.vlanType";
                            condition.PropertyValue = TxtVlanType.Text.Trim();
                            conditions.Add(condition);
                        }
                        if (!DDlVlanPortStatus.SelectedValue.Equals(Constant.All))
                        {
                            SearchCondition condition = new SearchCondition();
                            condition.PropertyName = "vlanInfo.vlanPortStatus";
                            condition.PropertyValue = DDlVlanPortStatus.SelectedValue;
                            conditions.Add(condition);
                        }

                        if (DDlistIP.SelectedValue.Equals("Range"))
                        {
                            if (!string.IsNullOrEmpty(IP1.IP) && !string.IsNullOrEmpty(IP2.IP))
                            {
                                SearchCondition condition = new SearchCondition();
                                condition.PropertyName = "ip";
                                condition.PropertyValue = IP1.IP;
                                condition.Operator = OperatorType.GreaterThanOrEqual;
                                conditions.Add(condition);

                                condition = new SearchCondition();
                                condition.PropertyName = "ip";
                                condition.PropertyValue = IP2.IP;
                                condition.Operator = OperatorType.LessThanOrEqual;
                                conditions.Add(condition);
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(IP1.IP))
                            {
                                SearchCondition condition = new SearchCondition();
                                condition.PropertyName = "ip";
                                condition.PropertyValue = IP1.IP;
                                conditions.Add(condition);
                            }
                        }

                        CommonMethods.SetExactSearchConditional(ref search, gvList, conditions, null);
                        // Stored so later postbacks in Exact mode can restore the same helper.
                        this.ViewState["advSearch"] = search;
                    }
                    else
                    {
                        // `as` yields null when nothing was stored.
                        search = this.ViewState["advSearch"] as SearchHelper;
                        CommonMethods.SetNoSearchSortValue(gvList, ref search, null);
                    }
                }
            }
            else
            {
                // Without any mark the page shows the plain listing sorted through SearchCtrl.
                this.ViewState["advSearch"] = null;
                CommonMethods.SetNoSearchSortValue(gvList, ref search, SearchCtrl);
            }
        }

        #endregion search setting

        /// <summary>
        /// Passed to CommonMethods.SetAdvSearchStatus as the reset callback and puts every advanced
        /// control back to its default. Setting SelectedValue throws ArgumentOutOfRangeException if
        /// "Range" or Constant.All is missing from the dropdown's items.
        /// </summary>
        public void ResetAdvanceContent()
        {
            txtSearchName.Text = string.Empty;
            ddlOnProbe.ClearSelection();
            ddlOnProbe.SelectedValue = Constant.All;
            DDlistIP.ClearSelection();
            DDlistIP.SelectedValue = "Range";
            IP1.IP = string.Empty;
            IP2.IP = string.Empty;
            TxtModel.Text = string.Empty;
            TxtIfIndex.Text = string.Empty;
            TxtIfName.Text = string.Empty;
            TxtIfMac.Text = string.Empty;
            TxtVlanId.Text = string.Empty;
            TxtVlanName.Text = string.Empty;
            TxtVlanType.Text = string.Empty;
            DDlVlanPortStatus.ClearSelection();
            DDlVlanPortStatus.SelectedValue = Constant.All;

            this.ViewState["singleFilter"] = null;
        }

        /// <summary>
        /// The gvList parameter shadows the page field; clears the helper and puts the grid's sort
        /// back to sysName.
        /// </summary>
        public void ClearSearchValue(SmartGridView gvList)
        {
            search = null;
            SearchCtrl.SetSearchAndCloseVisibleStatus(false, false);
            CommonMethods.ClearGridSortValue(gvList);
            CommonMethods.SetGridSortDefaultValue(gvList, "sysName", false);
        }

        /// <summary>
        /// Handles the advanced-panel buttons: binds with the helper Page_Load already built for
        /// this postback, then registers the script that shows, hides or resets the panel for the
        /// button that fired.
        /// </summary>
        public void Search_Click(Object sender, EventArgs e)
        {
            String targetControlID = (sender as LinkButton).ClientID;
            CommonPager.DataBind(false);
            var script = CommonMethods.SetAdvSearchStatus(targetControlID.Equals(LbtnClear.ClientID), targetControlID.Equals(LbtnSearch.ClientID), targetControlID.Equals(LbtnAdvanceClose.ClientID) || targetControlID.Equals(LbtnClose.ClientID), ResetAdvanceContent, advanceSearch.ClientID, SearchCtrl.SearchDivId, UpdatePanel1.ClientID);
            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), CommonMethods.GetUniqueScriptName(), script, true);
        }

        #region gvlist

        protected void lbtnReloadList_Click(object sender, EventArgs e)
        {
            CommonPager.DataBind(true);
        }

        /// <summary>
        /// Sets up each data row: device name and IP links, the probe link, VLAN cells that open
        /// the VLAN dialog, and a connected-MAC cell that opens the MAC dialog when needed.
        /// </summary>
        protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                InterfaceInfoView info = row.DataItem as InterfaceInfoView;
                HyperLink lblLinkToDevInfo = row.FindControl("LinkToDevInfo") as HyperLink;
                HyperLink lblLinkToDevWeb = row.FindControl("LinkToDevWeb") as HyperLink;

                // When info.dev is null, PermDevice's default values decide the link state.
                PermDevice devTemp = new PermDevice();
                if (info.dev != null)
                {
                    devTemp.Identified = info.dev.Identified;
                    devTemp.Dependency = info.dev.Dependency;
                    devTemp.Managed = info.dev.Managed;
                    devTemp.OID = info.dev.OID;
                }

                CommonMethods.SetIPAndNameLinkStatus(lblLinkToDevWeb, lblLinkToDevInfo, info.sysName, info.ip, info.devId, devTemp.Identified, devTemp.Dependency, devTemp.Managed,
                    !string.IsNullOrEmpty(devTemp.OID));

                HyperLink lblPbName = row.FindControl("HlinkProbe") as HyperLink;
                lblPbName.Text = CommonMethods.SetLocalRes(info.probeName);
                // Admins get a link to the probe's settings keyed by pid=pbsn; other users see the
                // probe name with the link disabled.
                if (isAdminUserGroup)
                {
                    lblPbName.NavigateUrl = CommonMethods.GetNavigateUrl(Constant.Systems, Constant.Systems_ProbeSettings, "pid", info.pbsn, true);
                }
                else
                {
                    CommonMethods.DisabledLink(lblPbName, null);
                }

                LinkButton lblVlanId = row.FindControl("HlinkVlanId") as LinkButton;
                LinkButton lblVlanName = row.FindControl("HlinkVlanName") as LinkButton;
                LinkButton lblVlanType = row.FindControl("HlinkVlanType") as LinkButton;
                LinkButton lblVlanPortStatus = row.FindControl("HlinkVlanPortStatus") as LinkButton;

                lblVlanId.Text = string.IsNullOrEmpty(info.vlanId) ? Resources.Messages.Global_NullText : info.vlanId;
                // The onclick always ends in "return false;" so clicking never posts back. With
                // haslink and _id "abc" it becomes
                // "stopPP(arguments[0]);showVlanDialog(this,'abc');return false;".
                lblVlanId.Attributes["onclick"] = string.Format("{0}return false;", info.haslink ? string.Format("stopPP(arguments[0]);showVlanDialog(this,'{0}');", info._id) : string.Empty);

                lblVlanName.Text = string.IsNullOrEmpty(info.vlanName) ? Resources.Messages.Global_NullText : info.vlanName;
                lblVlanName.Attributes["onclick"] = string.Format("{0}return false;", info.haslink ? string.Format("stopPP(arguments[0]);showVlanDialog(this,'{0}');", info._id) : string.Empty);

                lblVlanType.Text = string.IsNullOrEmpty(info.vlanType) ? Resources.Messages.Global_NullText : info.vlanType;
                lblVlanType.Attributes["onclick"] = string.Format("{0}return false;", info.haslink ? string.Format("stopPP(arguments[0]);showVlanDialog(this,'{0}');", info._id) : string.Empty);

                lblVlanPortStatus.Text = string.IsNullOrEmpty(info.vlanPortStatus) ? Resources.Messages.Global_NullText : info.vlanPortStatus;
                lblVlanPortStatus.Attributes["onclick"] = string.Format("{0}return false;", info.haslink ? string.Format("stopPP(arguments[0]);showVlanDialog(this,'{0}');", info._id) : string.Empty);

                // Rows without a link get all four VLAN cells disabled as well as emptied of
                // dialog script.
                if (!info.haslink)
                {
                    CommonMethods.DisabledLink(null, lblVlanId);
                    CommonMethods.DisabledLink(null, lblVlanName);
                    CommonMethods.DisabledLink(null, lblVlanType);
                    CommonMethods.DisabledLink(null, lblVlanPortStatus);
                }

                LinkButton lblMac = row.FindControl("lblConnecteMac") as LinkButton;
                lblMac.Text = CommonMethods.ShowNullText(info.learnedMac);
                // The dialog is offered only for more than one MAC; a single MAC is already shown
                // in the cell. Example: three MACs are joined as "m1,m2,m3" into the dialog call.
                if (info.learnedMacList != null && info.learnedMacList.Any() && info.learnedMacList.Count > 1)
                {
                    lblMac.Attributes["onclick"] = string.Format("stopPP(arguments[0]);showConnectedMacDialog(this,'{0}');return false;", string.Join(",", info.learnedMacList.ToArray()));
                }
                else
                {
                    lblMac.Attributes["onclick"] = string.Format("return false;");
                    CommonMethods.DisabledLink(null, lblMac);
                }
            }
        }

        #endregion gvlist

        #region gvList DataBinding

        /// <summary>
        /// Writes the new sort into the helper by ref, then rebinds so the page reflects it.
        /// </summary>
        protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
        {
            CommonMethods.SetGridSortingValue(gvList, ref search, e);
            CommonPager.DataBind(true);
        }

        #endregion gvList DataBinding

        /// <summary>
        /// Clears the VLAN dialog's own search before binding it, so a keyword from an earlier
        /// interface is not applied to the new one, then opens the dialog once the partial update
        /// returns.
        /// </summary>
        protected void lbtnShowVlanInfo_Click(object sender, EventArgs e)
        {
            VlanInfoView.ClearSearch();
            VlanInfoView.BindSingleDevData();
            ScriptManager.RegisterStartupScript(UpdatePanel11, this.GetType(), CommonMethods.GetUniqueScriptName(), "showVlanDialog2();", true);
        }

        /// <summary>
        /// Same sequence for the connected-MAC dialog: clear its search, bind, then open it on the
        /// client.
        /// </summary>
        protected void lbtnShowConnectedMacInfo_Click(object sender, EventArgs e)
        {
            ConnectedMacView.ClearSearch();
            ConnectedMacView.BindData();
            ScriptManager.RegisterStartupScript(UpdatePanel11, this.GetType(), CommonMethods.GetUniqueScriptName(), "showConnectedMacDialog2();", true);
        }
    }
}
