/*
 * Code-behind for a web page that lists discovery probes in two columns and edits each probe's
 * name, location, auto-discovery schedule and SNMP discovery rules. The probe list comes from the
 * device manager client, ordered local probe first and then active licensed probes. It can be
 * narrowed by the "pid" and "status" query values. Rules being edited live in ViewState under
 * "paras" across postbacks: an edit or copy loads them, add, import and delete change them, and
 * save sends them to the client and clears them. A ViewState "copy" flag set when loading decides
 * whether save copies or replaces the rules.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Web.Select;
using AjaxControlToolkit;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using System.Xml.Serialization;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Systems
{
    public class DiscoverAndProbeSetting : BasePage
    {
        /// <summary>
        /// Serial number (PBSN) that marks the local probe; it is looked up by this value and
        /// treated specially for naming, the lock icon and filtering.
        /// </summary>
        private const string Local = "local";

        protected UpdatePanel UpdatePanel3;
        protected FilterMsgBar FilterMsg;
        protected DataList DListLeft;
        protected DataList DListRight;
        protected UpdatePanel UpdatePanel5;
        protected LinkButton LbtnShowSetting;
        protected Label Label3;
        protected Label Label9;
        protected TextBox TxtPName;
        protected Label Label12;
        protected TextBox TxtLocation;
        protected Label Label4;
        protected Label LDisStatus;
        protected RadioButtonList RbtnListAutoDisc;
        protected Label LDisTime;
        protected DropDownList DDlistTime;
        protected Label Label6;
        protected DropDownImg DDImgCopy;
        protected UpdatePanel UpdatePanel2;
        protected LinkButton LbtnBindCopyProbe;
        protected YYControls.SmartGridView GridCopyProbe;
        protected LinkButton LbtnCopy;
        protected Label Label11;
        protected UpdatePanel UpdatePanel6;
        protected YYControls.SmartGridView GridDiscParas;
        protected LinkButton LinkButton4;
        protected Label LabAdd;
        protected Label LSNMPType;
        protected HtmlInputCheckBox CkV2;
        protected Label Label23;
        protected HtmlInputCheckBox CkV1;
        protected Label Label22;
        protected HtmlInputCheckBox CkV3;
        protected Label Label24;
        protected Panel PanelV1V2;
        protected Label Label25;
        protected Label Label14;
        protected TextBox TxtROnly;
        protected Label Label21;
        protected TextBox TxtRWrite;
        protected Panel PanelV3;
        protected Label Label26;
        protected Label LName1;
        protected TextBox TxtName;
        protected Label LMode1;
        protected DropDownList DDListMode;
        protected Label LAuthMethod1;
        protected DropDownList DDListAuth;
        protected Label AuthPas1;
        protected TextBox AuthPwd;
        protected TextBox TxtAuthPwd;
        protected Label LPriMethod1;
        protected DropDownList DDListPri;
        protected Label LPriPas1;
        protected TextBox PrivPwd;
        protected TextBox TxtPrivPwd;
        protected Label Label7;
        protected DropDownList DDlistIP;
        protected IPControl IP1;
        protected IPControl IP2;
        protected Image Image3;
        protected TextBox TxtSubnet;
        protected Image Image4;
        protected Label Label10;
        protected TextBox TxtParaName;
        protected UpdatePanel UpdatePanel4;
        protected LinkButton LbtnAdd;
        protected LinkButton LbtnSaveDiscSetting;
        protected Label Label15;
        protected Label Label16;
        protected Label Label27;
        protected Label Label17;
        protected Label Label18;

        /// <summary>
        /// Every page request reads the client from DataPool.DevClient, and every remote call on
        /// this page goes through it.
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;

        protected override void OnLoad(EventArgs e)
        {           
            // Runs before any binding, so an invalid access is handled on both first loads and
            // postbacks.
            CommonMethods.HandleInvalidAccess();

            if (!IsPostBack)
            {
                Title = Resources.Messages.Site_DiscoverAndProbeSetting_title;

                // Binding only on the first load relies on the data lists keeping their items in
                // view state on postbacks.
                BindProbeSetting();
            }
            // Event handlers are not kept across postbacks, so the filter handler is attached
            // again on every request.
            FilterMsg.Filter += new EventHandler(FilterMsg_Filter);
            ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), "fixAllProbegrid();", true);
        }

        #region Method

        /// <summary>
        /// needFilter is false when called from the filter bar's event, so the "status" query value
        /// is then ignored while "pid" still applies.
        /// </summary>
        private void BindProbeSetting(bool needFilter = true)
        {
            List<ProbeInfo> licenceProbes = client.GetProbeLicenseInfos();
            List<ProbeInfo> currProbes = new List<ProbeInfo>();

            // The local probe is found by serial number first, then its full info is read by id.
            ProbeInfo localProbe = client.GetProbeInfoById(client.GetProbeIdBySN(Local));
            if (localProbe != null)
            {
                currProbes.Add(localProbe);
            }

            if (licenceProbes != null && licenceProbes.Any())
            {
                licenceProbes = licenceProbes.Where(p => p.Active).ToList();
                if (localProbe != null)
                {
                    // Licensed probes go after the local probe, so the local probe stays at index
                    // 0 and lands in the left column.
                    currProbes.InsertRange(1, licenceProbes);
                }
                else
                {
                    currProbes.InsertRange(0, licenceProbes);
                }
            }

            // With neither a local probe nor an active licensed one, a warning is shown and
            // neither list is bound.
            if (!currProbes.Any())
            {
                ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(),
                    string.Format("ShowMsg('{0}','','warn');",
                Resources.Messages.DiscoverAndProbeSetting_activelocalfirst), true);
                return;
            }

            if (!string.IsNullOrEmpty(Request["pid"]))
            {
                // "pid" is matched against the serial number (PBSN), not the probe id.
                currProbes = currProbes.Where(p => p.PBSN.Equals(Request["pid"])).ToList();
            }

            if (needFilter)
            {
                string filterStatus = Request["status"];
                if (!string.IsNullOrEmpty(filterStatus))
                {
                    if (filterStatus.Equals("online"))
                    {
                        // The status filters drop the local probe, so the count shown in the
                        // filter message covers remote probes only.
                        currProbes = currProbes.Where(p => !p.PBSN.Equals(Local) && p.Online).ToList();
                        FilterMsg.Visible = true;
                        FilterMsg.FilterMsg = string.Format(Resources.Messages.Disc_ProbeFilterMsg, currProbes.Count, Resources.Messages.Global_Status_Online);
                    }
                    else if (filterStatus.Equals("offline"))
                    {
                        currProbes = currProbes.Where(p => !p.PBSN.Equals(Local) && !p.Online).ToList();
                        FilterMsg.Visible = true;
                        FilterMsg.FilterMsg = string.Format(Resources.Messages.Disc_ProbeFilterMsg, currProbes.Count, Resources.Messages.Global_Status_Offline);
                    }
                }
            }
            // If the filters leave nothing, the lists are not rebound on this request.
            if (currProbes.Any())
            {
                List<ProbeInfo> probesLeft = new List<ProbeInfo>();
                List<ProbeInfo> probesRight = new List<ProbeInfo>();
                int len = currProbes.Count();
                // Probes alternate between columns by index: with five probes, indexes 0, 2 and 4
                // go left and 1 and 3 go right.
                for (int i = 0; i < len; i++)
                {
                    if (i % 2 == 0)
                    {
                        probesLeft.Add(currProbes[i]);
                    }
                    else
                    {
                        probesRight.Add(currProbes[i]);
                    }
                }

                DListLeft.DataSource = probesLeft;
                DListLeft.DataBind();
                DListRight.DataSource = probesRight;
                DListRight.DataBind();
            }
        }

        void FilterMsg_Filter(object sender, EventArgs e)
        {
            BindProbeSetting(false);
            ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), "refreshCycle();", true);
        }

        /// <summary>
        /// Builds the SNMPv3 string joined with Constant.SplitMark: the user name alone for
        /// "NoAuthNoPri", plus auth method and auth password for other modes, plus privacy method
        /// and password for "AuthPri", giving 1, 3 or 5 fields.
        /// </summary>
        private string GetV3Para()
        {
            List<string> v3Para = new List<string>();
            string authMode = DDListMode.SelectedValue;
            v3Para.Add(TxtName.Text.Trim());
            
            if (!authMode.Equals("NoAuthNoPri"))
            {
                v3Para.Add(DDListAuth.SelectedValue);
                // Passwords are taken untrimmed while the user name is trimmed.
                v3Para.Add(TxtAuthPwd.Text);

                if (authMode.Equals("AuthPri"))
                {
                    v3Para.Add(DDListPri.SelectedValue);
                    v3Para.Add(TxtPrivPwd.Text);
                }
            }

            return string.Join(Constant.SplitMark, v3Para);
        }

        /// <summary>
        /// Turns the three version check boxes into a SNMPVersion by building a key from the digits
        /// of the checked boxes.
        /// </summary>
        private SNMPVersion GetSNMPVersion()
        {
            string snmpValue = string.Empty;

            StringBuilder snmpType = new StringBuilder();
            Dictionary<string, SNMPVersion> versionMapping = new Dictionary<string, SNMPVersion>();
            versionMapping.Add("1", SNMPVersion.V1);
            versionMapping.Add("2", SNMPVersion.V2);
            versionMapping.Add("3", SNMPVersion.V3);
            versionMapping.Add("12", SNMPVersion.V1V2);
            versionMapping.Add("13", SNMPVersion.V1V3);
            versionMapping.Add("23", SNMPVersion.V2V3);
            versionMapping.Add("123", SNMPVersion.V1V2V3);

            // Digits are appended in the order V1, V2, V3, so the key is always ascending: V1 and
            // V3 checked gives "13", which maps to V1V3.
            if (CkV1.Checked)
            {
                snmpType.Append("1");
            }

            if (CkV2.Checked)
            {
                snmpType.Append("2");
            }

            if (CkV3.Checked)
            {
                snmpType.Append("3");
            }

            return versionMapping[snmpType.ToString()];
        }

        /// <summary>
        /// Binds a grid with the active licensed probes; when currPid is given, probes with that id
        /// or with an empty PBID are left out. A null or empty license list binds an empty list.
        /// </summary>
        private void BindProbe(string currPid, GridView probeGrid)
        {
            List<ProbeInfo> licenceProbes = client.GetProbeLicenseInfos();

            if (licenceProbes != null && licenceProbes.Any())
            {
                licenceProbes = licenceProbes.Where(p => p.Active).ToList();

                if (!string.IsNullOrEmpty(currPid))
                {
                    licenceProbes = licenceProbes.Where(p => !string.IsNullOrEmpty(p.PBID) && !p.PBID.Equals(currPid)).ToList();
                }
            }
            else
            {
                licenceProbes = new List<ProbeInfo>();
            }
            probeGrid.DataSource = licenceProbes;
            probeGrid.DataBind();

        }

        /// <summary>
        /// Loads a probe's rules into the rule grid and ViewState. With isCopy false it also fills
        /// the name, location, auto-discovery and interval fields from the same probe. With isCopy
        /// true those fields keep their current values and the copy flag is set for save.
        /// </summary>
        private void SettingDiscoverPara(bool isCopy, string probeId)
        {
            IsCopy = isCopy;
            ProbeInfo probe = client.GetProbeInfoById(probeId);
            if (probe != null)
            {
                if (!isCopy)
                {
                    TxtPName.Text = probe.Name;
                    TxtLocation.Text = probe.Location;
                    // The local probe's name cannot be edited here.
                    TxtPName.Enabled = !probe.PBSN.Equals(Local);

                    RbtnListAutoDisc.ClearSelection();
                    // Selection is cleared first because a list control can't take a new
                    // SelectedValue cleanly while another item is still selected.
                    RbtnListAutoDisc.SelectedValue = probe.AutoDiscover.ToString();
                    DDlistTime.ClearSelection();
                    // The interval list holds the stored interval divided by 60: a stored 3600
                    // selects the item "60"; save multiplies by 60 again.
                    DDlistTime.SelectedValue = ((int)(probe.Interval / 60)).ToString();
                }

               
                List<DiscoverPara> paras = probe.PBSN.Equals(Local) ? client.GetDiscoverConfigByPbsn(Local) : client.GetDiscoverConfigByPbsn(probe.PBSN);
                
                GridDiscParas.DataSource = paras != null ? paras : new List<DiscoverPara>();
                GridDiscParas.DataBind();
                // May store null; add, import and save all treat a missing list as empty.
                ViewState["paras"] = paras;
                List<ProbeInfo> licenceProbes = client.GetProbeLicenseInfos();
                
                if (licenceProbes != null && licenceProbes.Any())
                {
                    licenceProbes = licenceProbes.Where(p => p.Active).ToList();
                    licenceProbes = licenceProbes.Where(p => !string.IsNullOrEmpty(p.PBID) && !p.PBID.Equals(probeId) && p.DiscRuleNum > 0).ToList();
                }
                // The copy button is shown only for a remote probe and only when some other active
                // probe has at least one rule to copy from.
                DDImgCopy.Visible = (licenceProbes != null && licenceProbes.Any() && !probe.PBSN.Equals(Local));
            }
        }

        /// <summary>
        /// The flag is the presence of the ViewState key, not its value; setting false removes the
        /// key.
        /// </summary>
        private bool IsCopy
        {
            get { return ViewState["copy"] != null; }
            set
            {
                if (value)
                {
                    ViewState["copy"] = true;
                }
                else
                {
                    ViewState["copy"] = null;
                }
            }
        }

        #endregion

        #region GridEvent

        protected void GridCopyProbe_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                ProbeInfo probe = row.DataItem as ProbeInfo;
                LinkButton rule = row.FindControl("LbtnRuleCount") as LinkButton;

                // Cell 1 holds the probe name, with placeholder text when it is empty.
                row.Cells[1].Text = CommonMethods.ShowNullText(probe.Name);

                // Probes with no rules get a disabled rule-count link; others get a hover script
                // that shows their rules.
                if (probe.DiscRuleNum == 0)
                {
                    CommonMethods.DisabledLink(null, rule);
                }
                else
                {
                    rule.Attributes["onmouseover"] = "showRules(this)";
                }
            }
        }

        protected void GridDiscParas_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                DiscoverPara para = row.DataItem as DiscoverPara;
                Label alias = row.FindControl("LabAlias") as Label;
                Label commu = row.FindControl("LabCM") as Label;
                Label username = row.FindControl("LabUsername") as Label;

                // SNMPConfig holds two entries as built by LbtnAdd_Click: the "read{mark}write"
                // community string and the joined SNMPv3 string, either of which may be empty.
                string v3Para = CommonMethods.GetFormatV3Para(para.SNMPConfig.ToArray());

                row.Cells[0].Text = CommonMethods.GetSNMPString(para.SnmpVersion);

                commu.Text = CommonMethods.ShowNullText(CommonMethods.GetCommunityString(para.SNMPConfig.ToArray()));

                username.Text =  CommonMethods.ShowNullText(CommonMethods.GetV3Username(para.SNMPConfig.ToArray()));

                alias.Text =  CommonMethods.ShowNullText(para.Name);

                // The hover popup with the v3 details is added only when the formatted v3 text
                // differs from Constant.EmptyText.
                if (!v3Para.Equals(Constant.EmptyText))
                {
                    username.Attributes["onmouseover"] = string.Format("showV3Para(\"{0}\",this)", CommonMethods.FormatMsgForJson(v3Para));
                    username.CssClass = "tableCount";
                }
            }
        }

        protected void GridDiscParas_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            string cmd = e.CommandName;
            // For "del" the argument is the rule's _id; ids are new GUIDs, so RemoveAll drops at
            // most the one matching rule.
            string pid = e.CommandArgument.ToString();
            List<DiscoverPara> originparas = ViewState["paras"] as List<DiscoverPara>;

            // Sort commands are ignored here.
            if (cmd.Equals("Sort"))
            {
                return;
            }

            if (cmd.Equals("del"))
            {
                originparas.RemoveAll(p => p._id.Equals(pid));
                GridDiscParas.DataSource = originparas;
                GridDiscParas.DataBind();
                // The client scripts are registered again after rebinding because the grid's rows
                // are rendered anew.
                ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), "registerOffClick();UpdateAllValidate();", true);
            }
            
        }

        /// <summary>
        /// Shared item handler for both probe columns: it fills each probe's card and binds its
        /// rule grid, making one GetDiscoverConfigByPbsn call per probe.
        /// </summary>
        protected void DlistProbe_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            DataListItem item = e.Item;
            if (item.ItemType == ListItemType.AlternatingItem || item.ItemType == ListItemType.Item)
            {
                ProbeInfo rowData = item.DataItem as ProbeInfo;

                Label name = item.FindControl("LabPName") as Label;
                Label mac = item.FindControl("LabMac") as Label;
                Label location = item.FindControl("LabLocation") as Label;
                Label softVersion = item.FindControl("LabSoftVersion") as Label;
                GridView gridDiscParas = item.FindControl("GridDiscParas") as GridView;
                LinkButton edit = item.FindControl("LbtnEdit") as LinkButton;
                Image imgSSL = item.FindControl("ImgSSL") as Image;

                // The edit link opens the settings on the client with the probe id; "return false"
                // stops the link's own postback.
                edit.OnClientClick = string.Format("editSetting('{0}');return false", rowData.PBID);
                name.Text = rowData.PBSN.Equals(Local) ? CommonMethods.SetLocalRes(rowData.Name) : CommonMethods.GetFormatName(rowData.Name, rowData.IP);
                mac.Text = CommonMethods.ShowNullText(rowData.MAC);
                location.Text = CommonMethods.ShowNullText(rowData.Location);
                location.ToolTip = !string.IsNullOrEmpty(rowData.Location) ? rowData.Location : Resources.Messages.Global_NullText;
                softVersion.Text = CommonMethods.ShowNullText(rowData.CurrentVersion);
                // The local probe always shows the closed lock icon; remote probes show it only
                // when IsHttps is true.
                imgSSL.ImageUrl = rowData.IsHttps || rowData.PBSN.Equals(Local) ? "~/Images/lock.png" : "~/Images/openLock.png";
                imgSSL.ToolTip = rowData.PBSN.Equals(Local) ? Resources.Messages.ProbeSetting_LocalHttpsTip : rowData.IsHttps ? Resources.Messages.ProbeSetting_HttpsTip : Resources.Messages.ProbeSetting_HttpTip;

                List<DiscoverPara> paras = client.GetDiscoverConfigByPbsn(rowData.PBSN) ?? new List<DiscoverPara>();
                gridDiscParas.DataSource = paras;
                gridDiscParas.DataBind();
            }
        }
        #endregion

        #region event

        protected void view_PreRender(object sender, EventArgs e)
        {
            GridView gridView = sender as GridView;

            if (gridView.HeaderRow != null)
            {
                // Tell the GridView to use the <th> in the <thead> section of the table 
                // This will add the scope = 'col' attribute to the <th> elements
                gridView.UseAccessibleHeader = true;
                (sender as GridView).HeaderRow.TableSection = TableRowSection.TableHeader;
            }
        }

        protected void LbtnShowSetting_Click(object sender, EventArgs e)
        {
            // The probe id arrives as the postback event argument sent by the client script.
            string probeId = Request.Form[Constant.__EVENTARGUMENT];
            SettingDiscoverPara(false, probeId);
            string script = string.Format("registerOffClick();changeAddStatus(true);subWindowShow('DiscoverSetting','{0}');fixDiscParaGrid();",
                Resources.Messages.DiscoverAndProbeSetting_discoverSettingTitle);

            // Attached only on this request, so the accessible header is applied only when the
            // rule grid is shown for editing.
            GridDiscParas.PreRender += view_PreRender;

            ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), script, true);
        }

        /// <summary>
        /// Lists the probes the rules could be copied from: active, with a non-empty id, not the
        /// probe being edited (the event argument), and with at least one rule.
        /// </summary>
        protected void LbtnBindCopyProbe_Click(object sender, EventArgs e)
        {
            List<ProbeInfo> licenceProbes = client.GetProbeLicenseInfos();
            string scriptBlock = "setCopyStatus(true);setParaSettingStatus(false);";
            if (licenceProbes != null && licenceProbes.Any())
            {
                licenceProbes = licenceProbes.Where(p => p.Active).ToList();
                licenceProbes = licenceProbes.Where(p => !string.IsNullOrEmpty(p.PBID) && 
                    !p.PBID.Equals(Request.Form[Constant.__EVENTARGUMENT]) && p.DiscRuleNum > 0).ToList();
            }
            GridCopyProbe.DataSource = licenceProbes != null ? licenceProbes : new List<ProbeInfo>();
            GridCopyProbe.DataBind();
            ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), scriptBlock, true);
        }


        protected void LbtnCopy_Click(object sender, EventArgs e)
        {
            // The "probeRadio" form value is the id of the chosen source probe; its rules replace
            // the grid while the typed name, location and schedule stay as they were.
            SettingDiscoverPara(true, Request.Form["probeRadio"]);
            ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(),
                    string.Format("setShowMark(false);changeAddStatus(false);registerOffClick();changeParaSettingStatus();"), true);
        }


        /// <summary>
        /// used for adding new para
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void LbtnAdd_Click(object sender, EventArgs e)
        {
            List<DiscoverPara> originparas = ViewState["paras"] != null ? ViewState["paras"] as List<DiscoverPara> : 
                 new List<DiscoverPara>();

            DiscoverPara para = new DiscoverPara();
            List<string> v3Para = new List<string>();
            // A new GUID gives each rule the key that the "del" command removes by.
            para._id = Guid.NewGuid().ToString();
            para.CoverageType = DDlistIP.SelectedValue.Equals("Range") ? IPCoverageType.Range : IPCoverageType.Subnet;
            para.IPPara = DDlistIP.SelectedValue.Equals("Range") ? string.Format("{0}-{1}",
                 IP1.IP, IP2.IP) : TxtSubnet.Text.Trim();
            para.IPVersion = IPVersionType.V4;
            para.Name = TxtParaName.Text;
            

            // SNMPConfig always gets two entries: the community pair (empty for V3 only) and the
            // v3 string (empty when V3 is not checked).
            switch (GetSNMPVersion())
            {
                case SNMPVersion.V1:

                case SNMPVersion.V2:

                case SNMPVersion.V1V2:
                    v3Para.Add(string.Format("{0}{1}{2}", TxtROnly.Text.Trim(), Constant.SplitMark, TxtRWrite.Text.Trim()));
                    v3Para.Add(string.Empty);
                    break;

                case SNMPVersion.V1V3:

                case SNMPVersion.V2V3:

                case SNMPVersion.V1V2V3:
                    v3Para.Add(string.Format("{0}{1}{2}", TxtROnly.Text.Trim(), Constant.SplitMark, TxtRWrite.Text.Trim()));
                    v3Para.Add(GetV3Para());
                    break;
                case SNMPVersion.V3:
                    v3Para.Add(string.Empty);
                    v3Para.Add(GetV3Para());
                    break;

            }

            para.SnmpVersion = GetSNMPVersion();
            para.SNMPConfig = v3Para;
            // The list is stored back in ViewState so the next postback and save see the new rule.
            originparas.Add(para);
            ViewState["paras"] = originparas;

            GridDiscParas.DataSource = originparas;
            GridDiscParas.DataBind();

            ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(),
                     "changeAddStatus(true);registerOffClick();changeParaSettingStatus();fixGridHeader('discParas');", true);
        }

        /// <summary>
        /// The ranges of a file that DiscoverFileUploadHandler accepted join the rules, as LbtnAdd_Click's do.
        /// </summary>
        protected void LbtnImport_Click(object sender, EventArgs e)
        {
            // Imported items get new GUIDs but no Name, so their alias shows the placeholder text.
            List<DiscoverPara> originparas = ViewState["paras"] as List<DiscoverPara> ?? new List<DiscoverPara>();
            foreach (DiscoverListPara item in CommonMethods.GetSession("SESSION_DISCOVERPARAS") as List<DiscoverListPara> ?? new List<DiscoverListPara>())
            {
                originparas.Add(new DiscoverPara() { _id = Guid.NewGuid().ToString(), SnmpVersion = item.SnmpVersion, SNMPConfig = item.SNMPConfig,
                    IPVersion = item.IPVersion, CoverageType = item.CoverageType, IPPara = item.IPPara });
            }
            // The session list is removed after use, so a second click adds nothing more.
            CommonMethods.RemoveSession("SESSION_DISCOVERPARAS");
            ViewState["paras"] = originparas;
            GridDiscParas.DataSource = originparas;
            GridDiscParas.DataBind();
        }

        protected void LbtnInstantDisc_Click(object sender, EventArgs e)
        {
            // Starts discovery again for the single probe id sent as the event argument.
            client.DiscoverReset(new List<string>() { Request.Form[Constant.__EVENTARGUMENT] });
        }

        protected void LbtnSaveDiscSetting_Click(object sender, EventArgs e)
        {
            List<DiscoverPara> paras = ViewState["paras"] as List<DiscoverPara> != null ? 
                ViewState["paras"] as List<DiscoverPara> : new List<DiscoverPara>();
            ProbeInfo saveProbe = client.GetProbeInfoById(Request.Form[Constant.__EVENTARGUMENT]);
            if (saveProbe != null)
            {
                int interval = 0;
                // An unparsable interval value leaves it at 0.
                int.TryParse(DDlistTime.SelectedValue, out interval);

                // Probe details are saved before the rules, and the description is sent back
                // unchanged.
                client.UpdateProbeInfo(saveProbe.PBID, TxtPName.Text.Trim(), TxtLocation.Text.Trim(), saveProbe.Description,
                        RbtnListAutoDisc.SelectedValue.Equals("True"), interval * 60);

                // In copy mode the rules go through CopyDiscoverConfig, otherwise
                // SettingDiscoverConfig; the flag is cleared right after either call.
                if (IsCopy)
                {
                    client.CopyDiscoverConfig(paras, saveProbe.PBSN);
                }
                else
                {
                    client.SettingDiscoverConfig(paras, saveProbe.PBSN);
                }
                IsCopy = false;

                #region
                //Description: convert the settings format into JSON format which client can handle
                StringBuilder discSettings = new StringBuilder();
                discSettings.Append("{");

                // The local probe keeps its stored name, while a remote probe shows the typed name
                // with its IP in parentheses, matching the card format.
                discSettings.Append(string.Format("\"name\":\"{0}\"", saveProbe.PBSN.Equals(Local) ? CommonMethods.FormatMsgForJson(saveProbe.Name) : 
                      CommonMethods.FormatMsgForJson(string.Format("{0} ({1})", TxtPName.Text.Trim(), saveProbe.IP))));
                discSettings.Append(",");
                discSettings.Append(string.Format("\"location\":\"{0}\"", CommonMethods.FormatMsgForJson(!string.IsNullOrEmpty(TxtLocation.Text) ? 
                    TxtLocation.Text.Trim() : Resources.Messages.Global_NullText)));
                discSettings.Append(",");
                discSettings.Append(string.Format("\"probeId\":\"{0}\"", saveProbe.PBID));
                discSettings.Append(",");
                discSettings.Append("\"table\":[");
                
                // Each rule object is written with a trailing comma and the last one is removed
                // afterwards: two rules give "{..},{..}," and then "{..},{..}"; with no rules the
                // table stays "[]".
                if (paras.Any())
                {
                    foreach (DiscoverPara para in paras)
                    {
                        discSettings.Append("{");
                        discSettings.AppendFormat("\"snmp\":\"{0}\",", CommonMethods.GetSNMPString(para.SnmpVersion));
                        discSettings.AppendFormat("\"community\":\"{0}\",", CommonMethods.FormatMsgForJson(
                            CommonMethods.GetCommunityString(para.SNMPConfig.ToArray())));
                        discSettings.AppendFormat("\"username\":\"{0}\",", CommonMethods.FormatMsgForJson(
                            CommonMethods.GetV3Username(para.SNMPConfig.ToArray())));
                        string v3Para = CommonMethods.GetFormatV3Para(para.SNMPConfig.ToArray());
                        if (!v3Para.Equals(Constant.EmptyText))
                        {
                            // The "v3Para" key is written only for rules that have v3 details.
                            discSettings.AppendFormat("\"v3Para\":\"{0}\",", CommonMethods.FormatMsgForJson(v3Para));
                        }
                        discSettings.AppendFormat("\"para\":\"{0}\",", CommonMethods.FormatMsgForJson(para.IPPara));
                        discSettings.AppendFormat("\"alias\":\"{0}\"", CommonMethods.FormatMsgForJson(para.Name, true));
                        discSettings.Append("},");
                    }
                    discSettings.Remove(discSettings.Length - 1, 1);
                }

                discSettings.Append("]");
                discSettings.Append("}");
                // Clearing the list makes the next edit load the rules fresh from the client.
                ViewState["paras"] = null;

                // The JSON is passed unquoted to updateProbeInfo so the client receives it as an
                // object literal.
                ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(),
                    string.Format("subWindowHide();$('#setRule').hide();updateProbeInfo({1});ShowMsg('{0}','','notice');",
                     Resources.Messages.Global_SaveMsg, discSettings.ToString()), true);
                #endregion
            }
            else
            {
                // An unknown probe id saves nothing and shows a warning.
                ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','warn');",
                     Resources.Messages.DiscoverAndProbeSetting_activeFirst), true);
            }
        }
        #endregion

    }
}
