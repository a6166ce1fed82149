/*
 * An ASP.NET user control that lists the event profiles of one sensor type in a paged, sortable,
 * searchable grid, and lets the user view, edit, create or delete them through a linked edit
 * control. On a device page the user picks one profile with a radio button, kept in a hidden
 * field, and for port-based sensor types also picks ports. Page_Load sets the search field list
 * for the sensor type and wires the pager, BindCommonPager rebinds it, and the row events shape
 * the columns and the client script of each row. SensorType, DeviceId and ProfileId live in
 * ViewState, so the host must set them, and call InitView on a device page, before the user
 * selects anything.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Common;
using System.Collections.Generic;
using RennoNor.MitaLix.Common.Tools;
using YYControls;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class SensorProfileListControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Taken from DataPool when the control is constructed; the row command and
        /// ShowSelectedSensor read profiles and ports through it.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// Search and sort state, passed by ref into the CommonMethods helpers; ClearSearchValue
        /// sets it to null and then has it rebuilt.
        /// </summary>
        public SearchHelper search;
        /// <summary>
        /// Handed to CommonPager1 on every load, since an auto property is not kept between
        /// requests.
        /// </summary>
        public CommonTools.CommonPager.RetrieveDelegate Retrieve { get; set; }
        /// <summary>
        /// Kept in ViewState so it survives postbacks; the enum is stored and read back by parsing
        /// its ToString, and Sensor_Ping is returned until a value has been set.
        /// </summary>
        public SensorType SensorType
        {
            get
            {
                if ((ViewState["SensorType"] != null))
                {
                    return (SensorType)Enum.Parse(typeof(SensorType), ViewState["SensorType"].ToString());
                }
                else
                {
                    return SensorType.Sensor_Ping;
                }
            }
            set
            {
                ViewState["SensorType"] = value;
            }
        }

        public string DeviceId
        {
            get { return ViewState["DeviceId"] as string; }
            set { ViewState["DeviceId"] = value; }
        }

        /// <summary>
        /// The profile last chosen by a row command; it seeds hfSelectedValue when that field is
        /// empty.
        /// </summary>
        public string ProfileId
        {
            get { return ViewState["ProfileId"] as string; }
            set { ViewState["ProfileId"] = value; }
        }

        /// <summary>
        /// Not kept in ViewState, so the host must assign it on every request before Page_Load and
        /// the row events read it.
        /// </summary>
        public bool IsDevicePage { get; set; }

        /// <summary>
        /// Must be assigned before a row command or a create click, because both use it without a
        /// null check.
        /// </summary>
        public SensorSettingEditControl EditControl { get; set; }

        protected void Page_Load(object sender, EventArgs e)
        {
            List<string> exceptSearchFields = null;

            // Picks, per sensor type, the field list passed to
            // SetNoExactSearchAndClearConditional; Trap, Syslog, HTTP and SNMP add their own
            // columns to the base Name, MonitorCycle and DevCount.
            switch (SensorType)
            {
                case SensorType.Sensor_Trap:
                    exceptSearchFields = new List<string> { "Name", "MonitorCycle", "SnmpVersion", "RuleCount", "DevCount" };
                    break;
                case SensorType.Sensor_Syslog:
                    exceptSearchFields = new List<string> { "Name", "MonitorCycle", "RuleCount", "DevCount" };
                    break;
                case SensorType.Sensor_HTTP:
                    exceptSearchFields = new List<string> { "Name", "MonitorCycle", "Protocol", "ValueType", "Unit", "DevCount" };
                    break;
                case SensorType.Sensor_SNMP:
                    exceptSearchFields = new List<string> { "Name", "MonitorCycle",  "ValueType", "Unit", "DevCount" };
                    break;
                default:
                    exceptSearchFields = new List<string> {"Name", "MonitorCycle", "DevCount" };
                    break;
            }

            if (!IsPostBack)
            {
                // Set only on first load, so a sort the user chose is not overwritten on later
                // postbacks.
                CommonMethods.SetGridSortDefaultValue(gvList, "Name", true);
            }
            // Runs on every request because the search field starts empty each time.
            CommonMethods.SetNoExactSearchAndClearConditional(ref search, this.SearchControl1, this.gvList, exceptSearchFields);
            CommonPager1.Retrieve = this.Retrieve;
            CommonPager1.Target = this.gvList;

            // The page size selector and the create button are hidden when the list is embedded in
            // a device page.
            PageSizeChangeDev.Visible = !IsDevicePage;
            btnCreateProfile.Visible = !IsDevicePage;
            if (!IsPostBack)
            {
                // On first load the search is cleared and the grid is bound once; later binds come
                // from the event handlers.
                BindCommonPager(false, true, null, null, ref search, null);
            }

            // Registered on every request, including async postbacks, so the client call gets the
            // grid's current client id each time.
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("setNodataColspan('{0}');", gvList.ClientID), true);
        }

        /// <summary>
        /// Builds the port checkbox list from the device's latest port state, with an "All" entry
        /// first that carries ifIndex -1.
        /// </summary>
        private void InitPortList()
        {
            List<PortInfo> portList = DataPool.DevClient.GetDeviceLatestPortState(DeviceId);
            PortInfo defaultPort = new PortInfo();
            defaultPort.ifIndex = -1;
            defaultPort.ifName = "All";
            // Inserted at index 0 because the select-all handler and ShowSelectedSensor both take
            // Items[0] to be "All".
            portList.Insert(0, defaultPort);
            cblPorts.DataSource = portList;
            cblPorts.DataTextField = "ifName";
            cblPorts.DataValueField = "ifIndex";
            cblPorts.DataBind();
            foreach (ListItem li in cblPorts.Items)
            {
                li.Attributes.Add("onclick", string.Format("selectPort('#{0}');", pnlPortList.ClientID));
            }
            // Replaces the per-port handler set in the loop above, so only the first item acts as
            // select-all.
            cblPorts.Items[0].Attributes.Add("onclick", string.Format("selectAllInPort(this,'{0}')", pnlPortList.ClientID));
            // Ports can be ticked only once a profile is chosen.
            cblPorts.Enabled = !string.IsNullOrEmpty(ProfileId);
        }

        /// <summary>
        /// Null arguments fall back to this control's own search box, pager, search state and grid.
        /// With flag false the pager binds only on first load; with bIsNeedClear the search and
        /// sort are reset first. For example, Page_Load passes (false, true) and binds once after
        /// clearing, while Sorting passes (true, false) and rebinds on the postback while keeping
        /// the search.
        /// </summary>
        public void BindCommonPager(bool flag, bool bIsNeedClear, SearchControl control, CommonTools.CommonPager pager, ref SearchHelper search, SmartGridView gvList, bool isCurrentPage = false)
        {
            control = (control == null) ? SearchControl1 : control;
            pager = (pager == null) ? CommonPager1 : pager;
            search = (search == null) ? this.search : search;
            gvList = (gvList == null) ? this.gvList : gvList;

            if (bIsNeedClear)
            {
                ClearSearchValue(control, ref search, gvList);
            }

            if (flag || !IsPostBack)
            {
                pager.DataBind(isCurrentPage);
            }
        }

        /// <summary>
        /// Sets up each data row: radio selection, severity icons, device count link, name tooltip
        /// and delete confirmation; any exception is swallowed, leaving the row as bound so far.
        /// </summary>
        protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    EventProfileView epv = e.Row.DataItem as EventProfileView;
                    RadioButton rbtnSelect = e.Row.FindControl("rbtnSelect") as RadioButton;
                    rbtnSelect.Attributes["value"] = epv._id;
                    rbtnSelect.Attributes.Add("onclick", string.Format("event.stopPropagation();selectSingleRadio(this,'#{0}','#{1}');", cblPorts.ClientID, hfSelectedValue.ClientID));
                    // Seeded from ProfileId only while empty, so a selection the client wrote into
                    // the hidden field takes precedence over it.
                    hfSelectedValue.Value = string.IsNullOrEmpty(hfSelectedValue.Value) ? ProfileId : hfSelectedValue.Value;
                    rbtnSelect.Checked = !string.IsNullOrEmpty(hfSelectedValue.Value) && hfSelectedValue.Value == epv._id;

                    // Clicking the checked radio on the client runs selectSingleRadio for it, just
                    // as if the user had picked it.
                    if (rbtnSelect.Checked)
                    {
                        ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("$('#{0}').click();", rbtnSelect.ClientID), true);
                    }

                    Image imgc = e.Row.FindControl("imgCritical") as Image;
                    Image imgw = e.Row.FindControl("imgWarning") as Image;
                    Image imgi = e.Row.FindControl("imgInfo") as Image;
                    imgc.Visible = epv.Critical;
                    imgw.Visible = epv.Warning;
                    imgi.Visible = epv.Info;
                    Label lblCount = e.Row.FindControl("lblDeviceCount") as Label;
                    // The count is clickable only outside the device page and when the bound text
                    // is not "0".
                    if (!IsDevicePage && lblCount.Text != "0")
                    {
                        var script = string.Format("stopPP(arguments[0]);bindAppliyDeviceData('{0}','{1}');", epv._id, lblCount.ClientID);
                        lblCount.Attributes.Add("onclick", script);
                        lblCount.CssClass = "tableCount1";
                    }
                    else
                    {
                        lblCount.CssClass = "";
                    }
                    Label lblName = e.Row.FindControl("lblName") as Label;

                    if (string.IsNullOrEmpty(epv.Description))
                    {
                        lblName.CssClass = "";
                    }
                    else
                    {
                        // Name and description go through FormatMsgForJson before being placed
                        // inside the quoted JavaScript arguments.
                        lblName.Attributes["onmouseover"] = string.Format("ShowDescription('{0}','{1}','{2}',this)", Resources.Messages.SensorSetting_SensorInfo,CommonMethods.ShowNullText(CommonMethods.FormatMsgForJson(epv.Name, false)), CommonMethods.ShowNullText(CommonMethods.FormatMsgForJson(epv.Description, false)));
                    }
                    // For default profiles the Constant.Default part of the name is replaced by
                    // the localized default word.
                    lblName.Text = epv.IsDefaultProfile ? epv.Name.Replace(Constant.Default, Resources.Messages.Global_Default) : CommonMethods.ShowNullText(epv.Name);

                    LinkButton lbtn = e.Row.FindControl("lbtnDel") as LinkButton;
                    // Default profiles cannot be deleted, and read-only users get no delete link.
                    lbtn.Visible = !epv.IsDefaultProfile && !CommonMethods.IsUserPrivRO;
                    // After the user confirms, DoPostBack targets lbtnDelete with the profile id
                    // as its argument, which lbtnDelete_Click reads from __EVENTARGUMENT.
                    lbtn.Attributes["onclick"] = string.Format("stopPP(arguments[0]);return ShowMsg(\"{0}\",'','specificSure',\"DoPostBack('{1}','{2}');\");", Resources.Messages.SensorSetting_stopMonitorMsg, lbtnDelete.ClientID, epv._id);

                    var imgView = e.Row.FindControl("imgView") as HtmlImage;
                    // Read-only users get the view icon and tooltip in place of the edit ones.
                    if (CommonMethods.IsUserPrivRO)
                    {
                        imgView.Src = "../../Images/settingView.png";
                        (e.Row.FindControl("lbtnView") as LinkButton).ToolTip = Resources.Messages.SensorSetting_View;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        protected void gvList_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            EventProfileInfo profile = null;
            // These three commands load the profile named by the command argument, remember it in
            // ProfileId and clear the edit control's selected devices; only ViewProfile is handled
            // further.
            if (e.CommandName == "Apply" || e.CommandName == "DeleteProfile" || e.CommandName == "ViewProfile")
            {
                ProfileId = e.CommandArgument.ToString();
                profile = client.GetEventProfileInfoById(ProfileId);
                EditControl.ClearSelectedDevices();
            }

            string scriptMsg;

            switch (e.CommandName)
            {
                case "ViewProfile":
                    EditControl.SensorType = SensorType;
                    EditControl.SensorProfileInfo = profile;
                    // Default profiles and read-only users get view mode; everyone else gets edit
                    // mode.
                    if (profile.IsDefaultProfile || CommonMethods.IsUserPrivRO)
                    {
                        EditControl.InitView(ModeType.View);
                    }
                    else
                    {
                        EditControl.InitView(ModeType.Edit);
                    }

                    if (EditControl.IsDevicePage)
                    {
                        // HTTP and SNMP use the second set of title formats; both are filled in
                        // with the sensor type name localized for the language in the cookie.
                        string title = string.Format(SensorType == SensorType.Sensor_HTTP || SensorType == SensorType.Sensor_SNMP ? Resources.Messages.SensorSetting_ViewProfile1 : Resources.Messages.SensorSetting_ViewProfile, client.GetSensorTypeName(SensorType, Preferences.LoadLanguageFromCookie()));
                        scriptMsg = string.Format("<script>$('#divSensorSettingEdit').width('1171px');subWindowShow('divSensorSettingEdit','{0}');currNameArr = [];</script>", title);

                        // The fixed "Apply" key means a second registration of this script in the
                        // same request is not emitted again.
                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Apply", scriptMsg, false);
                    }
                    else
                    {
                        string title = string.Format(SensorType == SensorType.Sensor_HTTP || SensorType == SensorType.Sensor_SNMP ? Resources.Messages.SensorSetting_EditProfile1 : Resources.Messages.SensorSetting_EditProfile, client.GetSensorTypeName(SensorType, Preferences.LoadLanguageFromCookie()));
                        scriptMsg = string.Format("<script>subWindowShow('divSensorSettingEdit','{0}');currNameArr = [];</script>", title);

                        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "Apply", scriptMsg, false);
                    }
                    break;
            }

            if (e.CommandName == "ViewProfile")
            {
                // Rebinds so the grid is filled again on this postback.
                BindCommonPager(true, false, null, null, ref search, null);
            }
        }

        /// <summary>
        /// Shows and hides columns by index per sensor type, so the indices must follow the column
        /// order in the markup. Rows with at most one cell, such as a single spanning row, are
        /// skipped. Cells 6 and 7 are hidden only for Trap and Syslog and otherwise keep their
        /// markup visibility.
        /// </summary>
        protected void gvList_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.Cells.Count <= 1)
            { return; }
            switch (SensorType)
            {
                case SensorType.Sensor_SNMP:
                    e.Row.Cells[3].Visible = false;
                    e.Row.Cells[4].Visible = true;
                    e.Row.Cells[5].Visible = true;
                    e.Row.Cells[8].Visible = false;
                    e.Row.Cells[9].Visible = false;
                    break;
                case SensorType.Sensor_HTTP:
                    e.Row.Cells[3].Visible = true;
                    e.Row.Cells[4].Visible = true;
                    e.Row.Cells[5].Visible = true;
                    e.Row.Cells[8].Visible = false;
                    e.Row.Cells[9].Visible = false;
                    break;
                case SensorType.Sensor_Trap:
                    e.Row.Cells[3].Visible = false;
                    e.Row.Cells[4].Visible = false;
                    e.Row.Cells[5].Visible = false;
                    e.Row.Cells[6].Visible = false;
                    e.Row.Cells[7].Visible = false;
                    e.Row.Cells[8].Visible = true;
                    e.Row.Cells[9].Visible = true;
                    break;
                case SensorType.Sensor_Syslog:
                    e.Row.Cells[3].Visible = false;
                    e.Row.Cells[4].Visible = false;
                    e.Row.Cells[5].Visible = false;
                    e.Row.Cells[6].Visible = false;
                    e.Row.Cells[7].Visible = false;
                    e.Row.Cells[8].Visible = false;
                    e.Row.Cells[9].Visible = true;
                    break;
                default:
                    e.Row.Cells[3].Visible = false;
                    e.Row.Cells[4].Visible = false;
                    e.Row.Cells[5].Visible = false;
                    e.Row.Cells[8].Visible = false;
                    e.Row.Cells[9].Visible = false;
                    break;
            }

            // The first column, holding the radio, shows only on a device page, and the last
            // column, holding the actions, shows only outside one.
            e.Row.Cells[0].Visible = IsDevicePage;
            e.Row.Cells[e.Row.Cells.Count - 1].Visible = !IsDevicePage;
        }

        protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
        {
            // The new sort is stored in search and the grid is rebound without clearing the
            // search.
            CommonMethods.SetGridSortingValue(gvList, ref search, e);
            BindCommonPager(true, false, null, null, ref search, null);
        }

        protected void btnCreateProfile_Click(object sender, EventArgs e)
        {
            // A null profile makes the edit control start empty in Add mode.
            EditControl.SensorProfileInfo = null;
            BindCommonPager(true, false, null, null, ref search, null);
            EditControl.InitView(ModeType.Add);
            string title = string.Format(SensorType == SensorType.Sensor_HTTP || SensorType == SensorType.Sensor_SNMP ? Resources.Messages.SensorSetting_CreateProfile1 : Resources.Messages.SensorSetting_CreateProfile, DataPool.DevClient.GetSensorTypeName(SensorType, Preferences.LoadLanguageFromCookie()));
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("<script>subWindowShow('divSensorSettingEdit','{0}');currNameArr = [];</script>",title), false);
        }

        protected void SearchControl1_Search(object sender, EventArgs e)
        {
            BindCommonPager(true, false, null, null, ref search, null);
        }

        protected void lbtnDelete_Click(object sender, EventArgs e)
        {
            // Reads the id that the delete confirmation posted; an empty id deletes nothing.
            string selectedId = Request.Form[Constant.__EVENTARGUMENT];
            if (!string.IsNullOrEmpty(selectedId))
            {
                DataPool.DevClient.DeleteEventProfileInfo(selectedId, CommonMethods.GetUserContext());

                // Rebinds with clearing, so search and sort go back to their defaults after a
                // delete.
                BindCommonPager(true, true, null, null, ref search, null);
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','notice');", Resources.Messages.Global_DeleteMsg), true);
            }
        }

        protected void lbtnReloadList_Click(object sender, EventArgs e)
        {
            BindCommonPager(true, true, null, null, ref search, null);
        }

        /// <summary>
        /// The profile chosen on the client, or the ProfileId seeded into the hidden field.
        /// </summary>
        public string GetSensorProfileID()
        {
            return hfSelectedValue.Value.Trim();
        }

        /// <summary>
        /// Order matters: the hidden field is set first so ShowSelectedSensor queries with it, and
        /// the port list is built before ports are marked. The port list is built for every sensor
        /// type even when its panel is hidden; a device page shows 10 rows per page.
        /// </summary>
        public void InitView()
        {
            hfSelectedValue.Value = ProfileId ?? string.Empty;
            pnlPortList.Visible = SensorType == SensorType.Sensor_PortTraffic || SensorType == SensorType.Sensor_ErrorPackets;
            InitPortList();
            ShowSelectedSensor();
            if (IsDevicePage)
            {
                CommonPager1.CustomSizeId = null;
                CommonPager1.Page_Size = 10;
            }
        }


        /// <summary>
        /// Only for port traffic and error packet sensors: it ticks every port whose ifIndex is a
        /// key of the device's opened ports for the chosen profile, and ticks "All" only when every
        /// real port is ticked. With items All, 1, 2, 3 and keys {1, 3}, port 2 stays unticked, so
        /// "All" is unticked. "All" is skipped by its text in the loop and is set afterwards; a
        /// null dictionary leaves the ticks as they were.
        /// </summary>
        private void ShowSelectedSensor()
        {
            if (SensorType == SensorType.Sensor_ErrorPackets || SensorType == SensorType.Sensor_PortTraffic)
            {
                Dictionary<int, string> ports = client.GetOpenedPortsOfDevice(CommonMethods.UserGroupID, this.DeviceId, GetSensorProfileID());
                if (ports != null)
                {
                    bool isSelectAll = true;
                    foreach (ListItem item in cblPorts.Items)
                    {
                        item.Selected = ports.ContainsKey(CommonUtils.ObjectToInt32(item.Value));

                        if (!item.Selected)
                        {
                            if (isSelectAll && item.Text != "All")
                            {
                                isSelectAll = false;
                            }
                        }
                    }

                    cblPorts.Items[0].Selected = isSelectAll;
                }
            }
        }

        /// <summary>
        /// Empties the search text, resets the sort to the default Name and rebuilds search with a
        /// null field list, unlike the per-type list that Page_Load passes.
        /// </summary>
        public void ClearSearchValue(SearchControl control, ref SearchHelper search, SmartGridView gvList)
        {
            control.SearchValue = string.Empty;
            search = null;
            control.SetSearchAndCloseVisibleStatus(false, false);

            CommonMethods.ClearGridSortValue(gvList);
            CommonMethods.SetGridSortDefaultValue(gvList, "Name", true);
            CommonMethods.SetNoExactSearchAndClearConditional(ref search, control, gvList, null);
        }
    }
}
