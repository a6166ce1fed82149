/*
 * Drives the overview tab of a device detail page, reading everything from the device held by the
 * host page. On every load it resolves that page, wires the paging callbacks of the traffic grid,
 * event list and task list, and emits the startup scripts and cancel handlers of the editable info
 * panels. On the first request InitView fills each section and registers getTrafficData();
 * postbacks are redrawn through OnPreRender. The save handlers write device, SNMP, system and
 * additional properties through the shared DeviceManagerClient and answer with scripts that leave
 * edit mode. Shared state is parentPage, the traffic search helper, ViewState["visible"] and the
 * initialised flag; ControlView must run before anything reads parentPage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using CommonTools;
using RennoNor.MitaLix.CoreServerWeb.Monitor;
using RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor;
using RennoNor.MitaLix.Common.Tools;
using System.Text;
using System.Web.Script.Serialization;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DevicePageOverviewTab1 : System.Web.UI.UserControl
    {
        /// <summary>
        /// Taken from DataPool when the control is constructed; every read and every save in this
        /// control goes through this one client.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// Search and sort state of the traffic grid. It is passed by ref, so InitGridList, the
        /// sorting handler and ClearTrafficListSortValue replace it, and GetPortInfoList sends the
        /// current one with each page request.
        /// </summary>
        SearchHelper search = null;
        // Set when InitView has drawn the overview in this request.
        bool initialised = false;

        /// <summary>
        /// Set in ControlView by casting the host page; almost every member reads
        /// parentPage.Device, so it must be set before any of them runs.
        /// </summary>
        private DeviceDetail parentPage { get; set; }

        /// <summary>
        /// Package Traffic Monitor
        /// </summary>
        private bool ShowPortInfo {
            // True only for a managed, identified device whose class contains "Switch" (so
            // "Unified Switch" too) or is exactly "Wireless Controller", and only if it is
            // supported or custom. A managed, identified "AP" gives false.
            get {
                PermDevice deviceInfo = parentPage.Device;
                if (deviceInfo.Managed && deviceInfo.Identified && !string.IsNullOrEmpty(deviceInfo.DevL1Class)) {
                    if (deviceInfo.DevL1Class.Contains("Switch") || deviceInfo.DevL1Class == "Wireless Controller") {
                        return deviceInfo.IsSupport || deviceInfo.IsCustom;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Order matters: ControlView sets parentPage and the paging callbacks, then
        /// LoadJSMethod(false) rebuilds the client edit scripts on every request, including
        /// postbacks. Only the first request runs InitView.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            ControlView();
            LoadJSMethod(false);

            if (!IsPostBack)
                InitView(true);
        }

        // Partial rendering is off, so every postback redraws the whole page: unless InitView drew the overview
        // in this request, the availability pie is drawn again, and the port list, while it still shows
        // "Loading", asks for its data again (the event list's load-time postback replaces the first request).
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (IsPostBack && !initialised)
            {
                ShowLatestAvailability();
                // lbtnGetTrafficData_Click hides divTrafficLoading, so once the grid has been
                // bound the request for traffic data is not registered again.
                if (divTrafficLoading.Visible)
                    ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), "getTrafficData();", true);
            }
        }

        /// <summary>
        /// Fills every section of the tab from the host page's device, in the numbered order below.
        /// With isInit false it also runs LoadJSMethod(true) at the end, so the client scripts pick
        /// up the values bound in this call.
        /// </summary>
        public void InitView(bool isInit)
        {
            // Marks that the tab was drawn in this request, so OnPreRender does not draw the pie
            // and register getTrafficData a second time.
            initialised = true;
            // Switches on real-time collection for the sensors this device's OID supports before
            // InitRealTimeDataChartList builds charts for them.
            this.SettingRealTimeSensor(true, this.parentPage.Device);

            //0.Init Device Detail Information
            InitDeviceDetailInfo();

            //1.Init Device Panel Control
            InitDevicePanel();

            //2.Show Latest Availability pie graph
            ShowLatestAvailability();

            //3.Init Real Time Sensor Chart
            InitRealTimeDataChartList();

            //4.To
            hlGoToTasksList.NavigateUrl = CommonMethods.GetNavigateUrl(Constant.Maintenance, Constant.Maintenance_TaskManagement, "DeviceID", parentPage.Device._id, true);
            // Only the URLs are set here; GetTaskList and GetEventList decide whether each link
            // shows, by whether any row came back.
            hlGoToEventList.NavigateUrl = CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_EventView, "did", parentPage.Device._id, true);

            //5.Interface Traffic List
            BindInterfaceTrafficList();

            //6. MAC IP
            BindGroupListByDeviceID();

            //7.BindData(Task List and Event List)
            TaskView1.InitDevicePageView();
            EventView1.InitDevicePageView();

            //8.Bind Sub Data List
            if (IsPostBack) {
                // On a postback the event and task lists are rebound here through the callbacks
                // wired in InitGridList.
                BindEventList();
                BindTaskList();
            }

            // The true argument makes each generated setCommentsValueOnload call pass 'True' as
            // its last argument.
            if (!isInit)
                LoadJSMethod(true);

            // Registered on every InitView, whatever isInit is.
            ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(),string.Format("getTrafficData();"), true);          
        }

        /// <summary>
        /// Called first in every OnLoad. It finds the host page through Parent.Page and then wires
        /// the grid search and pagers, which binds and event handlers later in the request depend
        /// on.
        /// </summary>
        public void ControlView() {
            parentPage = (this.Parent.Page as DeviceDetail);
            InitGridList();
        }

        protected void DataListIP_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item
                || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                var ip = e.Item.DataItem as string;
                HyperLink hlIP = e.Item.FindControl("HLinkIP") as HyperLink;
                hlIP.NavigateUrl = string.Format("http://{0}", ip);
                hlIP.Text = ip;
            }
        }

        /// <summary>
        /// A name of 10 or more characters gets the full name as its tooltip, e.g. a 12-character
        /// name; shorter names get none.
        /// </summary>
        protected void dlGroupList_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            var g = e.Item.DataItem as DeviceGroupBase;
            Label lblGroupName = e.Item.FindControl("lblGroupName") as Label;
            if (g.Name.Length >= 10)
                lblGroupName.ToolTip = g.Name;            
        }

        #region MAC Group
        /// <summary>
        /// Each entry is split on '*': the first piece goes to the type label and the second, if
        /// any, to the value label. "Type*Value" gives "Type" and "Value". Empty pieces are
        /// dropped, so "*Value" puts "Value" in the type label and leaves the value empty.
        /// </summary>
        protected void DataListMac_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item
                || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                var ip = e.Item.DataItem as string;
                if (!string.IsNullOrEmpty(ip))
                {
                    var macDetail = ip.Split(new char[] { '*' }, StringSplitOptions.RemoveEmptyEntries);
                    Label LMACType = e.Item.FindControl("LMACType") as Label;
                    Label LMACVal = e.Item.FindControl("LMACVal") as Label;
                    LMACType.Text = macDetail[0];
                    LMACVal.Text = macDetail.Length > 1 ? macDetail[1] : string.Empty;
                }

            }
        }
        #endregion
      
        #region Interface Traffic List
        /// <summary>
        /// Stores the clicked column and direction in search, then rebinds through the pager so the
        /// new order is fetched from the service.
        /// </summary>
        protected void gvTrafficList_Sorting(object sender, GridViewSortEventArgs e)
        {
            CommonMethods.SetGridSortingValue(gvTrafficList, ref search, e);
            PortInfoCommonPager.DataBind(true);
        }

        /// <summary>
        /// Only data rows are touched. The status image shows up when ifOperStatus equals 1 and
        /// down for any other value. Cells 4 to 13 are overwritten with formatted counters, in
        /// order: in and out octets, unicast, multicast and broadcast packets (each in then out),
        /// then in and out discards. These indexes follow the grid's column order, so a column
        /// added or moved in the markup needs them changed.
        /// </summary>
        protected void gvTrafficList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                PortTrafficInfo ptInfo = e.Row.DataItem as PortTrafficInfo;
                Image imgOperStatus = e.Row.FindControl("imgOperStatus") as Image;
                if ((e.Row.DataItem as PortTrafficInfo).ifOperStatus == 1)
                {
                    imgOperStatus.ImageUrl = Constant.Up_Img;
                    imgOperStatus.ToolTip = Resources.Messages.Global_Interface_Up;
                }
                else
                {
                    imgOperStatus.ImageUrl = Constant.Down_Img;
                    imgOperStatus.ToolTip = Resources.Messages.Global_Interface_Down;
                }
                e.Row.Cells[4].Text = CommonMethods.GetDynamicTfcValueString(ptInfo.ifInOctets, true);
                e.Row.Cells[5].Text = CommonMethods.GetDynamicTfcValueString(ptInfo.ifOutOctets, true);
                e.Row.Cells[6].Text = CommonMethods.GetDynamicTfcValueString(ptInfo.ifHCInUcastPkts, true);
                e.Row.Cells[7].Text = CommonMethods.GetDynamicTfcValueString(ptInfo.ifHCIOutUcastPkts, true);
                e.Row.Cells[8].Text = CommonMethods.GetDynamicTfcValueString(ptInfo.ifHCInMulticastPkts, true);
                e.Row.Cells[9].Text = CommonMethods.GetDynamicTfcValueString(ptInfo.ifHCOutMulticastPkts, true);
                e.Row.Cells[10].Text = CommonMethods.GetDynamicTfcValueString(ptInfo.ifHCInBroadcastPkts, true);
                e.Row.Cells[11].Text = CommonMethods.GetDynamicTfcValueString(ptInfo.ifHCOutBroadcastPkts, true);
                e.Row.Cells[12].Text = CommonMethods.GetDynamicTfcValueString(ptInfo.ifInDiscards, true);
                e.Row.Cells[13].Text = CommonMethods.GetDynamicTfcValueString(ptInfo.ifOutDiscards, true);
            }
        }

        /// <summary>
        /// HeaderRow is null when the grid has no header to render. Setting TableSection makes the
        /// GridView write the header row inside a thead element, apart from the body rows.
        /// </summary>
        protected void gvTrafficList_PreRender(object sender, EventArgs e)
        {
            if (this.gvTrafficList.HeaderRow != null)
            {
                this.gvTrafficList.HeaderRow.TableSection = TableRowSection.TableHeader;
            }
        }
        #endregion

        #region Events
        //Basic Information update by Manager
        protected void lbtnDevSave_Click(object sender, EventArgs e)
        {
            // The device is marked identified and custom before the update. On the next InitView
            // it therefore takes the custom branches: the SNMP and additional panels are hidden
            // and the chart list is built the custom way.
            parentPage.Device.Identified = true;
            parentPage.Device.IsCustom = true;
            
            client.UpdateCustomDevice(parentPage.Device);

            // Keyed by OID: an existing custom model gets the device's type, hardware, module and
            // vendor copied over; if none exists, a new one is created with the same fields plus
            // the OID.
            CustomDeviceIndentify model = client.GetCustomModelByOid(parentPage.Device.OID);
            if (model != null)
            {
                model.DeviceType = parentPage.Device.ProductName;
                model.HWVersion = parentPage.Device.Hardware;
                model.Module = parentPage.Device.Module;
                model.Vendor = parentPage.Device.Vendor;
                client.UpdateCustomModel(model);
            }
            else {
                model = new CustomDeviceIndentify();
                model.DeviceType = parentPage.Device.ProductName;
                model.HWVersion = parentPage.Device.Hardware;
                model.Module = parentPage.Device.Module;
                model.Vendor = parentPage.Device.Vendor;
                model.OID = parentPage.Device.OID;
                client.SaveCustomModel(model);
            }

            // Shows the saved message, writes False into hfDevInfo and calls editDeviceComments
            // for divDevInfo. The other save handlers use the same pattern for their own panels.
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), CommonMethods.GetUniqueScriptName(),
                    string.Format("ShowMsg('{0}!', '', 'notice');$('#{1}').val('False');editDeviceComments('{1}','divDevInfo');", Resources.Messages.Global_SaveMsg, hfDevInfo.ClientID), true);
        }
        //SNMP Information Update by Manager
        protected void btnSNMPSave_Click(object sender, EventArgs e)
        {
            // One call sends the selected auth protocol and the trimmed user name, password, RO
            // and RW strings for this device id.
            client.UpdateSNMPInfo(parentPage.Device._id, ddlAuthProtocol.SelectedItem.Value, txtAuthUsername.Text.Trim(), txtAuthPassword.Text.Trim(), txtRO.Text.Trim(), txtRW.Text.Trim());

            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), CommonMethods.GetUniqueScriptName(),
                    string.Format("ShowMsg('{0}!', '', 'notice');$('#{1}').val('False');editDeviceComments('{1}','divSNMP');", Resources.Messages.Global_SaveMsg, hfSNMP.ClientID), true);
        }
        //System Information Update By Protocl and Task
        protected void btnSystemSave_Click(object sender, EventArgs e)
        {
            // Shows the loading placeholder and hides the system form while the configuration task
            // runs. The client callback below swaps them back, and InitDeviceDetailInfo resets
            // them on the next draw.
            phSystemLoading.Style["display"] = "block";
            phSystem.Style["display"] = "none";
            var systemInfo = new StringBuilder();
            // Builds name, location and contact joined by Constant.SplitMark. There are always
            // exactly two marks, even when a field is empty.
            systemInfo.Append(txtSysNmae.Text.Trim());                                                              systemInfo.Append(Constant.SplitMark);
            systemInfo.Append(txtSysLocation.Text.Trim());                                                          systemInfo.Append(Constant.SplitMark);
            systemInfo.Append(txtSysContact.Text.Trim());
            var taskId = string.Empty;
            // The change is not written directly: QuicklyTask queues a SystemConfig task for the
            // device and returns its id through taskId.
            client.QuicklyTask(out taskId, parentPage.Device._id, systemInfo.ToString(),
                                CommonMethods.UserGroupID, TaskKind.SystemConfig, CommonMethods.GetUserContext());

            // commonValue is the client code to run once the task result arrives: it refreshes the
            // three fields, resets hfSystem, leaves edit mode, hides the loading placeholder and
            // shows the form.
            var commonValue = string.Format("setCommentsValue('{0}','{1}','{2}','System');$('#{3}').val('Flase');editDeviceComments('{3}','divSystem');$('#{4}').hide();$('#{5}').show();",
                new JavaScriptSerializer().Serialize(new string[] { txtSysNmae.ClientID, txtSysLocation.ClientID, txtSysContact.ClientID }), parentPage.Device._id,
                parentPage.Device.DevL1Class, hfSystem.ClientID, phSystemLoading.ClientID, phSystem.ClientID);            
            // The doubled braces in the format string come out as single braces, so commonValue
            // becomes the body of the anonymous function passed to getTaskResult.
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), CommonMethods.GetUniqueScriptName(),
                string.Format("getTaskResult('{0}','{1}',null,function(){{{2}}});",
                taskId, TaskKind.SystemConfig, commonValue), true);
        }

        /// <summary>
        /// A fresh model is filled from every text box, so each save sends all fields, blank ones
        /// included. The two dates are converted by CommonUtils.ObjectToDateTime.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            DevAppendProp model = new DevAppendProp();
            model.DeviceID = parentPage.Device._id;
            model.BuyDate = CommonUtils.ObjectToDateTime(TxtBoughtTime.Text);
            model.Storeman = TxtMgr.Text;
            model.ServiceVendor = TxtAfterVendor.Text;
            model.MaintainTerm = CommonUtils.ObjectToDateTime(TxtWarranty.Text);
            model.Linkman = TxtAfterContact.Text;
            model.Memo = txtDescription.Text;

            client.UpdateAppendProp(model);
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), CommonMethods.GetUniqueScriptName(),
                 string.Format("ShowMsg('{0}!', '', 'notice');$('#{1}').val('False');editDeviceComments('{1}','divCommentsInfo');", Resources.Messages.Global_SaveMsg, hfEdit.ClientID), true);
        }
        #endregion

        /// <summary>
        /// Raised when the browser asks for the traffic data. Hiding divTrafficLoading also stops
        /// OnPreRender from asking again on later postbacks.
        /// </summary>
        protected void lbtnGetTrafficData_Click(object sender, EventArgs e) {
            divTrafficLoading.Visible = false;
            gvTrafficList.Enabled = true;
            gvTrafficList.Visible = true;
            BindInterfaceTrafficList();
        }
        /// <summary>
        /// Such As Device Information
        /// </summary>
        private void InitDeviceDetailInfo()
        {
            //Two Style Information,Can Edit Or Not Edit. 
            divDevInfoDetail.Visible = parentPage.Device.IsSupport && parentPage.Device.Identified;
            // The read-only layout is used when the device is supported and identified; every
            // other device gets the edit layout.
            divDevInfoEdit.Visible = !divDevInfoDetail.Visible;

            // Falls back to an empty DevSystemInfo, so later reads such as SysUpTime and
            // TotalFlash do not meet a null object.
            var devSysInfo = client.GetDeviceSystemInfo(parentPage.Device._id, parentPage.Device.DevL1Class) ?? new DevSystemInfo();

            if (divDevInfoDetail.Visible)
            {
                InitCommonDevDetailInfo(devSysInfo, lblStatus, linkToDevWeb, lblIP, LMac, imgStatus);
                divROManaged.Visible = parentPage.Device.IsSupport;
                if (divROManaged.Visible)
                {
                    // Default state: the AP count link is hidden and the label is shown. Only the
                    // controller branch below can swap them.
                    hlManagedApCount.Visible = false;
                    lblStackStatus.Visible = true;
                    // Sets the captions of Label43 and Label58 and the two values by device class.
                    // A class not listed here keeps the captions and texts from the markup.
                    switch (parentPage.Device.DevL1Class)
                    {
                        case "Switch":
                        case "Router":
                            Label43.Text = Resources.Messages.ProfileTask_StackStatus;
                            Label58.Text = Resources.Messages.DevicePageOverviewTab1_stackUnit;
                            // The stack state is queried only when the system info is a
                            // SwitchSystemInfo that reports SupportStack. GetDeviceStackStatus
                            // returns yes or no and gives the unit count through unit.
                            if (devSysInfo is SwitchSystemInfo && (devSysInfo as SwitchSystemInfo).SupportStack)
                            {
                                var unit = 0;
                                lblStackStatus.Text = CommonMethods.GetDeviceStackStatus(parentPage.Device._id, out unit) ? Resources.Messages.Global_Yes : Resources.Messages.Global_No;
                                lblStackUnit.Text = unit.ToString();
                            }
                            else
                            {
                                lblStackStatus.Text = Resources.Messages.Global_NoSupport;
                                lblStackUnit.Text = Resources.Messages.Global_NullText;
                            }
                            break;
                        case "AP":                            
                            Label43.Text = Resources.Messages.DevicePageOverviewTab1_ManagedMode;
                            Label58.Text = Resources.Messages.DevicePageOverviewTab1_ManagedBy;
                            // An AP counts as managed only when IsManagedAP holds, meaning the
                            // device has its Dependency flag set. A managed AP with no manage
                            // info, and any unmanaged AP, is shown as standalone.
                            if (IsManagedAP())
                            {
                                APMngInfo APMngInfo = client.GetAPManageInfo(null, parentPage.Device._id);
                                if (APMngInfo != null)
                                {
                                    lblStackStatus.Text = CommonMethods.ShowNullText(APMngInfo.MngStatus,null,null);
                                    // The manager name and IP are formatted together only when
                                    // both are non-null; otherwise the null text is shown.
                                    lblStackUnit.Text = ( null != APMngInfo.MngName && null != APMngInfo.MngIP ) ? CommonMethods.ShowNullText(CommonMethods.GetFormatName(APMngInfo.MngName, APMngInfo.MngIP, false),lblStackUnit, 22) : Resources.Messages.Global_NullText;
                                }
                                else
                                {
                                    lblStackStatus.Text = Resources.Messages.Global_Standalone;
                                    lblStackUnit.Text = Resources.Messages.Global_NullText;
                                }
                            }
                            else
                            {
                                lblStackStatus.Text = Resources.Messages.Global_Standalone;
                                lblStackUnit.Text = Resources.Messages.Global_NullText;
                            }
                            break;
                        case "Unified Switch":
                        case "Controller":
                        case "Wireless Controller":

                            // wlDevSysInfo is null when the system info is not a
                            // WLSwitchSystemInfo; the licence value is then shown as null text.
                            var wlDevSysInfo = devSysInfo as WLSwitchSystemInfo;
                            Label43.Text = Resources.Messages.Global_DevL1Class_ManagedAP;
                            Label58.Text = Resources.Messages.DevicePageOverviewTab1_APLicense;
                            lblStackUnit.Text = CommonMethods.ShowNullText(wlDevSysInfo != null ? wlDevSysInfo.MaxMngAPCount.ToString() : null, null);

                            // The count from the call with true is shown over the count from the
                            // call with false, e.g. "3/8". A non-zero first count becomes a link
                            // to the device view; "0/8" stays a plain label with the same tooltip.
                            var managedAPCount = client.GetManagedAPCount(parentPage.Device._id, CommonMethods.UserGroupID, true);
                            var managedAPText = string.Format("{0}/{1}", managedAPCount, client.GetManagedAPCount(parentPage.Device._id, CommonMethods.UserGroupID, false));
                            
                            if (managedAPCount != 0)
                            {
                                lblStackStatus.Visible = false;
                                hlManagedApCount.Visible = true;
                                hlManagedApCount.Text = managedAPText;
                                hlManagedApCount.ToolTip = Resources.Messages.DeviceView_managedTip;
                                hlManagedApCount.NavigateUrl = CommonMethods.GetNavigateUrl(Constant.Monitor,Constant.Monitor_DevView,"did",parentPage.Device._id,true);
                                
                            }
                            else
                            {
                                lblStackStatus.Visible = true;
                                hlManagedApCount.Visible = false;
                                lblStackStatus.Text = managedAPText;
                                lblStackStatus.ToolTip = Resources.Messages.DeviceView_managedTip;
                            }
                            break;
                    }
                }
                LModuleName.Text = CommonMethods.ShowNullText(parentPage.Device.Module, LModuleName, 22);
                LDevType.Text = CommonMethods.ShowNullText(parentPage.Device.ProductName, LDevType, 22);
                LVendor.Text = CommonMethods.ShowNullText(parentPage.Device.Vendor, LVendor, 22);
                //Managed AP HW ReadOnly.
                LHWVersion.Text = IsManagedAP() ? Resources.Messages.Global_NullText : CommonMethods.ShowNullText(parentPage.Device.Hardware, LHWVersion, 22);
                // A supported device shows its firmware in this row. For any other device the row
                // is reused: Label17 becomes the SNMP privilege caption and LFWVersion holds the
                // privilege.
                if (parentPage.Device.IsSupport)
                {
                    LFWVersion.Text = CommonMethods.ShowNullText(parentPage.Device.Firmware, LFWVersion, 22);
                }
                else
                {
                    Label17.Text = Resources.Messages.Global_DHeader_SNMPPrivilege;
                    LFWVersion.Text = CommonMethods.GetSNMPPriv(parentPage.Device.IsRO);
                }
                // Shown for supported devices that are not APs. "MB" is appended unless the value
                // came back as the null text, so "64" becomes "64MB".
                divTotalFlash.Visible = parentPage.Device.DevL1Class != Constant.DevL1Class_AP && parentPage.Device.IsSupport;
                if (divTotalFlash.Visible)
                {
                    lblTotalFlash.Text = CommonMethods.ShowNullText(devSysInfo.TotalFlash, lblTotalFlash, 22);
                    lblTotalFlash.Text = lblTotalFlash.Text == Resources.Messages.Global_NullText? lblTotalFlash.Text : string.Format("{0}{1}", lblTotalFlash.Text, "MB");                                       
                    lblSNMPPrivilege1.Visible = true;
                    lblSNMPPrivilege1.Text = CommonMethods.GetSNMPPriv(parentPage.Device.IsRO);
                }
                else
                {
                    lblSNMPPrivilege1.Visible = false;
                }                
            }           
            else
            {
                // The edit layout fills its own set of controls through the same shared helper.
                InitCommonDevDetailInfo(devSysInfo, lblDevStatus, linkDevIP, spanDevIP, lblDevMAC, imgDevStatus);
                lblDevSNMP.Text = CommonMethods.GetSNMPPriv(parentPage.Device.IsRO);

                //if isProp true or Not is Identified, It can edit, on Off
                var visible = parentPage.Device.IsSupport || !parentPage.Device.Identified || parentPage.Device.IsCustom;
                this.ViewState["visible"] = visible;
                if (visible)
                {
                    divDevInfoEdit.Attributes["class"] = "infoPart";
                }
                else
                {
                    divDevInfoEdit.Attributes["class"] = "infoPart divDevInfoUnEdit";
                }

                lblDevModel.Text = CommonMethods.ShowNullText(parentPage.Device.Module, null);
                lblDevHW.Text = IsManagedAP() ? Resources.Messages.Global_NullText : CommonMethods.ShowNullText(parentPage.Device.Hardware, null);
                lblDevVendor.Text = CommonMethods.ShowNullText(parentPage.Device.Vendor, null);
                lblDevType.Text = CommonMethods.ShowNullText(parentPage.Device.ProductName, null, null, false);
            }
            // The SNMP and additional panels appear only for a supported, identified, non-custom
            // device.
            divSNMPInfo.Visible = parentPage.Device.IsSupport && parentPage.Device.Identified && !parentPage.Device.IsCustom;
            divAddInfo.Visible = parentPage.Device.IsSupport && parentPage.Device.Identified && !parentPage.Device.IsCustom;
            // The system fields are editable only for a supported device that is not a dependency
            // and whose IsRO is known and false. A null IsRO leaves them read-only, and each label
            // shows exactly when its text box does not.
            txtSysNmae.Visible = !parentPage.Device.Dependency && parentPage.Device.IsRO.HasValue && !parentPage.Device.IsRO.Value && parentPage.Device.IsSupport;
            txtSysLocation.Visible = !parentPage.Device.Dependency && parentPage.Device.IsRO.HasValue && !parentPage.Device.IsRO.Value && parentPage.Device.IsSupport;
            txtSysContact.Visible = !parentPage.Device.Dependency && parentPage.Device.IsRO.HasValue && !parentPage.Device.IsRO.Value && parentPage.Device.IsSupport;
            LSysName.Visible = !txtSysNmae.Visible;
            LSysLoc.Visible = !txtSysLocation.Visible;
            lblContact.Visible = !txtSysContact.Visible;
            // Undoes the loading state that btnSystemSave_Click sets.
            phSystemLoading.Style["display"] = "none";
            phSystem.Style["display"] = "block";
            LSysDesc.Text = CommonMethods.ShowNullText(parentPage.Device.Description,null);
            LSysName.Text = CommonMethods.ShowNullText(parentPage.Device.DeviceName,null);
            LSysLoc.Text = CommonMethods.ShowNullText(parentPage.Device.Location,null);
            LSysUpTime.Text = devSysInfo.SysUpTime;
            lblContact.Text = CommonMethods.ShowNullText(parentPage.Device.Contact,null);
            LSysOid.Text = parentPage.Device.OID;
            // The read-only style is tied to txtSysNmae alone, which shares its visibility rule
            // with the other two text boxes.
            if (!txtSysNmae.Visible)
            {
                phSystem.CssClass = "systemInfo_RO";
            }
            // Needs the same devSysInfo, because LACP support is read from it.
            InitLACPWorkingStatus(devSysInfo);
        }

        /// <summary>
        /// Shared by both layouts; the caller passes the status, link, IP, MAC and image controls
        /// of its own layout. The reboot button is looked up in the grandparent control, hidden
        /// first, and shown again only for an online device. A status outside the three cases
        /// leaves the label text unchanged.
        /// </summary>
        private void InitCommonDevDetailInfo(DevSystemInfo devSysInfo, Label lblStatus, HtmlAnchor linkToDevWeb, HtmlGenericControl lblIP, Label LMac, Image imgStatus)
        {
            var devRunStatus = parentPage.Device.RunStatus;
            CommonMethods.SetDevRunImgStatus(imgStatus, devRunStatus);
            LinkButton lbtnSetReboot = this.Parent.Parent.FindControl("lbtnSetReboot") as LinkButton;
            lbtnSetReboot.Visible = false;
            switch (devRunStatus)
            {
                case DeviceRunStatus.Online:
                    lblStatus.Text = Resources.Messages.Global_Status_Online;
                    lbtnSetReboot.Visible = true;
                    break;
                case DeviceRunStatus.Offline:
                    lblStatus.Text = Resources.Messages.Global_Status_Offline;
                    break;
                case DeviceRunStatus.Unknown:
                    lblStatus.Text = Resources.Messages.Global_Status_Unknown;
                    break;
            }

            if (parentPage.Device.Dependency)
            {
                linkToDevWeb.Visible = false;
                lblIP.Visible = true;
                lblIP.InnerText = parentPage.Device.IP;
            }
            else
            {
                linkToDevWeb.Visible = true;
                lblIP.Visible = false;
                linkToDevWeb.InnerText = parentPage.Device.IP;
                linkToDevWeb.HRef = string.Format("http://{0}", parentPage.Device.IP);
                var ips = parentPage.Device.IPS;
                if (ips != null && ips.Any())
                {
                    ips.Remove("127.0.0.1");
                    if (ips != null && ips.Count > 1)
                    {
                        linkToDevWeb.InnerText += "...";
                        linkToDevWeb.Attributes["onmouseover"] = "showMacList(this,true);";
                        DataListIP.DataSource = ips;
                        DataListIP.DataBind();
                    }
                }
            }
            
            if (devSysInfo == null)
                devSysInfo = new DevSystemInfo();

            // The bridge MAC is always the first entry, using null text when it is missing. The
            // private MAC is added if present, then one entry per comma-separated interface MAC.
            // IFMAC "x,y" gives three entries.
            var macList = new List<string>();
            macList.Add(string.Format(Resources.Messages.DevicePageOverviewTab1_BMAC, CommonMethods.ShowNullText(devSysInfo.BridgeMAC)));

            var pmac = devSysInfo.PrivateMAC;
            if (!string.IsNullOrEmpty(pmac))
                macList.Add(string.Format(Resources.Messages.DevicePageOverviewTab1_PMAC, CommonMethods.ShowNullText(pmac)));

            var ifmac = devSysInfo.IFMAC;
            if (!string.IsNullOrEmpty(ifmac))
            {
                var ifmacSp = ifmac.Split(',');
                foreach(var i in ifmacSp)
                    macList.Add(string.Format(Resources.Messages.DevicePageOverviewTab1_IMAC, CommonMethods.ShowNullText(i)));
            }

            DataListMac.DataSource = macList;
            DataListMac.DataBind();
            LMac.Text = CommonMethods.ShowNullText(parentPage.Device.MAC, LMac, 22);
            // The hover list is offered only when there is more than the bridge entry.
            if (macList.Count > 1)
            {
                LMac.Text += "...";
                LMac.Attributes["onmouseover"] = "showMacList(this);";
            }
        }

        #region Package Module Control
        /// <summary>
        /// Uses the CSS display style rather than Visible, so the panel's markup is still rendered
        /// when hidden. The device panel is told the port info control's id before its InitView
        /// runs.
        /// </summary>
        private void InitDevicePanel() {            
            if (ShowPortInfo) {
                pnlDevicePanelView.Attributes.CssStyle.Add("display","block");
                stcDevicePaneBaselControl.DeviceID = parentPage.Device._id;
                stcDevicePaneBaselControl.DeviceObjectID = parentPage.Device.OID;
                stcDevicePaneBaselControl.PortInfoControlId = PortInfoControl1.PortInfoControlId;
                stcDevicePaneBaselControl.InitView();
                PortInfoControl1.Visible = true;
            }
            else {
                pnlDevicePanelView.Attributes.CssStyle.Add("display", "none");
                PortInfoControl1.Visible = false;
            }
        }
        /*
        RealTimeChartListControl ShowParameter
        */
        private void InitRealTimeDataChartList()
        {
            // Only identified devices get charts. For a custom device the list holds at most port
            // traffic, and only when ShowPortInfo is true. A supported device gets CPU, traffic
            // and memory, or only traffic when it is a dependency. A device that is neither keeps
            // the control visible, but its InitView is not called.
            RealTimeChartListControl1.Visible = parentPage.Device.Identified;
            if (RealTimeChartListControl1.Visible)
            {
                List<SensorBaseInfo> sensortypeList = new List<SensorBaseInfo>();
                var deviceInfo = parentPage.Device;
                if (deviceInfo.IsCustom)
                {
                    if (ShowPortInfo)
                    {
                        SensorBaseInfo stuInfo = new SensorBaseInfo();
                        stuInfo.SensorType = SensorType.Sensor_PortTraffic;
                        sensortypeList.Add(stuInfo);
                    }
                    RealTimeChartListControl1.TitleList = new List<string>() 
                    { 
                        Resources.Messages.DevicePageMonitorViewTab1_Top3PortTraffic,
                    };
                    RealTimeChartListControl1.InitView(sensortypeList);
                }
                else if (deviceInfo.IsSupport)
                {
                    SensorBaseInfo sensortype = new SensorBaseInfo();
                    if (!deviceInfo.Dependency)
                    {
                        sensortype.SensorType = SensorType.Sensor_CPULoadPercent;
                        sensortypeList.Add(sensortype);
                        // A new object is created after each Add, so each list entry is its own
                        // SensorBaseInfo. Reusing the same one would let the traffic assignment
                        // overwrite the CPU entry.
                        sensortype = new SensorBaseInfo();
                    }
                    sensortype.SensorType = SensorType.Sensor_PortTraffic;
                    sensortypeList.Add(sensortype);
                    if (!deviceInfo.Dependency)
                    {
                        sensortype = new SensorBaseInfo();
                        sensortype.SensorType = SensorType.Sensor_MemoryFreeReal;
                        sensortypeList.Add(sensortype);
                    }
                    RealTimeChartListControl1.TitleList = new List<string>() 
                    { 
                        Resources.Messages.DashTopTenCPU_CPUUtilization, 
                        Resources.Messages.DevicePageMonitorViewTab1_Top3PortTraffic, 
                        Resources.Messages.DashTopTenRam_MemoryUtilization 
                    };
                    RealTimeChartListControl1.InitView(sensortypeList);
                }
            }            
        }
        #endregion
        #region Grid List Phase
        private void BindGroupListByDeviceID()
        {
        }

        /// <summary>
        /// Runs on every load before any bind. It registers the traffic grid's column names with
        /// the search helper, wires the pager to GetPortInfoList and the event list to
        /// GetEventList. For a managed AP the task panel is hidden and the method returns early, so
        /// TaskView1 gets no device id and no retrieve callback.
        /// </summary>
        private void InitGridList()
        {
            CommonMethods.SetNoExactSearchAndClearConditional(ref search, null, gvTrafficList,
                new List<string>
                {
                    "ifIndex",
                    "ifName",
                    "ifOperStatus",
                    "ifSpeed",
                    "ifLastChange",
                    "ifConnectorPresent",
                    "ifInOctets",
                    "ifOutOctets",
                    "ifHCInUcastPkts",
                    "ifHCIOutUcastPkts",
                    "ifHCInMulticastPkts",
                    "ifHCOutMulticastPkts",
                    "ifHCInBroadcastPkts",
                    "ifHCOutBroadcastPkts",
                    "ifInDiscards",
                    "ifOutDiscards"
                 });

            PortInfoCommonPager.Retrieve = this.GetPortInfoList;
            PortInfoCommonPager.Target = gvTrafficList;

            EventView1.DevEvtRetrieve = this.GetEventList;
            //Task
            if (IsManagedAP())
            {
                pnlTaskList.Visible = false;
                return;
            }
            else
            {
                pnlTaskList.Visible = true;
            }
            TaskView1.DevID = parentPage.Device._id;
            TaskView1.PeriodRetrieve = this.GetTaskList;
        }

        /// <summary>
        /// Asks for page pageIndex of this device's events, 5 per page, filtered by
        /// EventView1.DevEvtSearch and the language from the cookie. A null result becomes an empty
        /// list. The link to the full event list shows only when the page has rows.
        /// </summary>
        private object GetEventList(int pageSize, int pageIndex, out int pageCount) {
            var totalCount = 0;
            var results = client.GetEventDetail2(out pageCount, out totalCount, pageIndex,5, 0, parentPage.Device._id,
                            CommonMethods.UserGroupID, EventView1.DevEvtSearch, Preferences.LoadLanguageFromCookie()) ?? new List<SensorEventView>();

            if (results == null || results.Count == 0)
                hlGoToEventList.Visible = false;
            else
                hlGoToEventList.Visible = true;
            
            return results;
        }

        /// <summary>
        /// TaskCount is the number of rows on this page, not the total returned through totalCount.
        /// The link to the task list shows only when the page has rows.
        /// </summary>
        private object GetTaskList(int pageSize, int pageIndex, out int pageCount) {
            var totalCount = 0;
            var results = client.GetTaskViewByDeviceId(out pageCount, out totalCount, pageIndex, pageSize, parentPage.Device._id,
                            CommonMethods.UserGroupID, TaskView1.SearchPeriod) ?? new List<DeviceManager.TaskView>();
            TaskView1.TaskCount = results == null ? 0 : results.Count;

            if (results == null || results.Count == 0)
                hlGoToTasksList.Visible = false;
            else
                hlGoToTasksList.Visible = true;
            return results;
        }

        /// <summary>
        /// A page with no rows hides the traffic panel, overriding the visibility that
        /// BindInterfaceTrafficList set from ShowPortInfo.
        /// </summary>
        private object GetPortInfoList(int pageSize, int pageIndex, out int pageCount) {
            var results = client.GetTrafficsByDevId(out pageCount, pageIndex, pageSize, parentPage.Device._id, CommonMethods.UserGroupID, search) ?? new List<PortTrafficInfo>();
            pnlInterfaceTrafficList.Visible = results != null && results.Any();
            return results;
        }

        /// <summary>
        /// The panel follows ShowPortInfo. The grid is bound only when it is visible, after its
        /// sort is reset to the default on ifName, so each fresh bind starts from the first,
        /// default-sorted page.
        /// </summary>
        private void BindInterfaceTrafficList()
        {
            pnlInterfaceTrafficList.Visible = ShowPortInfo;
            if (gvTrafficList.Visible) {
                ClearTrafficListSortValue();
                PortInfoCommonPager.DataBind(false);
            }
        }
        

        private void BindEventList() {
            EventView1.DevComSel.BindData(false);
        }

        private void BindTaskList() {

            TaskView1.PeriodPager.DataBind(false);
        }
        #endregion

        /// <summary>
        /// The Dependency flag alone decides managed-AP treatment: the task list is hidden,
        /// hardware shows null text and the AP branch reads manage info.
        /// </summary>
        private bool IsManagedAP()
        {
            return parentPage.Device.Dependency;
        }

        /// <summary>
        /// Load Js Method, 
        /// </summary>
        private void LoadJSMethod(bool isOnLoad)
        {
            bool visible = false;
            if (this.ViewState["visible"] != null)
            {
                if ((bool)this.ViewState["visible"])
                    visible = true;
            }
            else
            {
                visible = true;
            }

            //First Request, OnLoad Common Value
            //Save Common Value
            GetSetDevInfoValueScript(isOnLoad);
            var saveDevInfo = GetSetDevInfoValueScript(true);

            //SNMP
            var devSNMPInfo = GetSetSNMPValueScript(isOnLoad);
            var saveSNMP = GetSetSNMPValueScript(true);

            //SystemInfo
            var devSystemInfoValue = GetSetSystemValueScript(isOnLoad);
            var saveSystem = GetSetSystemValueScript(true);

            //AdditionalInfo
            var devCommentsValue = GetSetCommentsValueScript(isOnLoad);
            var saveComments = GetSetCommentsValueScript(true);

            var hideSysImg = string.Format("$('#divSystem').children('img').hide();");

            var hideDevImg = string.Format("$('#divDevInfo').children('img').hide();");

            lbtnDevCancel.Attributes["onclick"] = string.Format("{0}$('#{1}').val('False');editDeviceComments('{1}','divDevInfo');return false;", saveDevInfo, hfDevInfo.ClientID);
            btnSNMPCancel.Attributes["onclick"] = string.Format("{0}$('#{1}').val('False');editDeviceComments('{1}','divSNMP');return false;", saveSNMP, hfSNMP.ClientID);
            lbtnSystemCancel.Attributes["onclick"] = string.Format("{0}$('#{1}').val('False');editDeviceComments('{1}','divSystem');return false;", saveSystem, hfSystem.ClientID);
            btnCancel.Attributes["onclick"] = string.Format("{0}$('#{1}').val('False');editDeviceComments('{1}','divCommentsInfo');return false;", saveComments, hfEdit.ClientID);

            // Placeholders: {0} hfEdit with {1} and {2} the date boxes; {3} the device id; {4} the
            // comments values unless hfEdit is "True"; {5} and {6} the SNMP and system flags; {7}
            // the SNMP values unless hfSNMP is "True"; {8} the system values for an editable,
            // identified, non-custom device not being edited, or a script hiding the system image
            // when that device is not editable; {9} hfDevInfo; {10} hides the device info image
            // when visible is false.
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), CommonMethods.GetUniqueScriptName(),
                       string.Format("editDeviceComments('{9}','divDevInfo');{10}{7}{4}editDeviceComments('{5}','divSNMP');editDeviceComments('{6}','divSystem');{8}editDeviceComments('{0}','divCommentsInfo','{1}','{2}');initLabels('{3}');fixGridHeader('divTrafficList');",
                       hfEdit.ClientID, TxtBoughtTime.ClientID, TxtWarranty.ClientID, parentPage.Device._id, hfEdit.Value != "True" ? devCommentsValue : "",
                       hfSNMP.ClientID, hfSystem.ClientID, hfSNMP.Value != "True" ? devSNMPInfo : "", (!parentPage.Device.Dependency && parentPage.Device.IsRO.HasValue && !CommonUtils.ObjectToBool(parentPage.Device.IsRO) && parentPage.Device.IsSupport && parentPage.Device.Identified && !parentPage.Device.IsCustom) ? hfSystem.Value != "True" ? devSystemInfoValue: "" : hideSysImg, hfDevInfo.ClientID, visible ? "" : hideDevImg), true);
        }

        /// <summary>
        /// Each builder serializes its panel's client ids to a JSON array and passes it with the
        /// device id and class; the last argument is 'True' for true and empty for false. The other
        /// three builders differ only in the control list and the section name.
        /// </summary>
        private string GetSetDevInfoValueScript(bool isNotOnload)
        {
            return string.Format("setCommentsValueOnload('{0}','{1}','{2}','DevInfo','{3}');",
                new JavaScriptSerializer().Serialize(new string[] { lblDevType.ClientID, lblDevModel.ClientID, lblDevHW.ClientID, lblDevVendor.ClientID }),
                parentPage.Device._id, parentPage.Device.DevL1Class, isNotOnload ? "True" : string.Empty);
        }

        private string GetSetSNMPValueScript(bool isNotOnload)
        {
            return string.Format("setCommentsValueOnload('{0}','{1}','{2}','SNMP','{3}');",
                new JavaScriptSerializer().Serialize(new string[] { ddlAuthProtocol.ClientID, txtAuthUsername.ClientID, txtAuthPassword.ClientID,txtClearTextAuthPassword.ClientID, txtRO.ClientID, txtRW.ClientID }),
                parentPage.Device._id, parentPage.Device.DevL1Class, isNotOnload ? "True" : string.Empty);
        }

        private string GetSetSystemValueScript(bool isNotOnload)
        {
            return string.Format("setCommentsValueOnload('{0}','{1}','{2}','System','{3}');",
                new JavaScriptSerializer().Serialize(new string[] { txtSysNmae.ClientID, txtSysLocation.ClientID, txtSysContact.ClientID }),
                parentPage.Device._id, parentPage.Device.DevL1Class, isNotOnload ? "True" : string.Empty);
        }

        private string GetSetCommentsValueScript(bool isNotOnload)
        {
            return string.Format("setCommentsValueOnload('{0}','{1}','{2}','Additional','{3}');",
                new JavaScriptSerializer().Serialize(new string[] { TxtBoughtTime.ClientID, TxtMgr.ClientID, TxtAfterVendor.ClientID, TxtAfterContact.ClientID, TxtWarranty.ClientID, txtDescription.ClientID }),
                parentPage.Device._id, parentPage.Device.DevL1Class, isNotOnload ? "True" : string.Empty);
        }
        #region Availability
        /// <summary>
        /// Shows a no-data label when the ping statistics call returns false or the total is zero;
        /// otherwise it draws a pie of down against up pings.
        /// </summary>
        private void ShowLatestAvailability() {            
            var totalCount = 0;
            var downNum = 0;
            var result = client.GetPingStatiticsInfoOfDevice(out totalCount, out downNum, parentPage.Device._id,
                         CommonMethods.UserGroupID);
            lblNoData.Visible = !result || totalCount == 0;
            this.BaseChartControl1.Visible = !lblNoData.Visible;
            if (this.BaseChartControl1.Visible) {
                var color = string.Empty;
                // Division is safe here: the chart is only visible when totalCount is non-zero.
                // The ratio is the up share, so 1 down out of 4 pings gives 0.75.
                var result2 = (double)(totalCount - downNum) / (double)totalCount;
                // Colour bands by up ratio: exactly 0, above 0 up to 0.4, above 0.4 up to 0.7,
                // above 0.7 up to 1. With 3 down out of 10 the ratio is 0.7, so it falls in the
                // third band.
                if (result2 == 0d)
                    color = "#92ACBB";
                else if (result2 > 0 && result2 <= 0.4)
                    color = "#F12B2B";
                else if (result2 > 0.4 && result2 <= 0.7)
                    color = "#FFC000";
                else if (result2 > 0.7 && result2 <= 1)
                    color = "#709E2F";
                this.BaseChartControl1.DataSource = ChartDataSourceManager.GetPieOneChartData(downNum, totalCount - downNum, Resources.Messages.DevicePageOverviewTab1_Availability, "#92ACB8", color);
                this.BaseChartControl1.ChartOptions.Width = "98%";
                this.BaseChartControl1.ChartOptions.Height = 200;
                var cale = string.Empty;
                // Cuts the percentage to one decimal without rounding: 2 up out of 3 gives
                // 66.666…, shown as "66.6%". A whole value such as 75 has no dot and is used as
                // is.
                if ((result2 * 100).ToString().IndexOf('.') > 0)
                    cale = (result2 * 100).ToString().Substring(0, (result2 * 100).ToString().IndexOf('.') + 2);
                else
                    cale = (result2 * 100).ToString();

                this.BaseChartControl1.ChartOptions.PieOneValue = string.Format("{0}%", cale);
                this.BaseChartControl1.ChartOptions.IsHideToolTip = true;
                this.BaseChartControl1.InitView();
            }           
        }

        #endregion

        #region LACP Working Status
        /// <summary>
        /// Only the Switch and Unified Switch classes are checked for LACP support. The panel also
        /// needs a supported, identified, non-custom device, and LACP data is fetched only when it
        /// shows.
        /// </summary>
        private void InitLACPWorkingStatus(DevSystemInfo devSysInfo)
        {
            SwitchSystemInfo switchSysInfo = null;
            var visible = false;
            if (parentPage.Device.DevL1Class == Constant.DevL1Class_Switch || parentPage.Device.DevL1Class == Constant.DevL1Class_UniSwt)
                switchSysInfo = devSysInfo as SwitchSystemInfo;
            visible = switchSysInfo != null && switchSysInfo.SupportLACP;
            pnlLACP.Visible = visible && parentPage.Device.IsSupport && parentPage.Device.Identified && !parentPage.Device.IsCustom;
            if (pnlLACP.Visible)
            {
                var lacpList = client.GetLacpInfoOfDevice(parentPage.Device._id);
                LACPWorkingStatusControl1.InitView(true,lacpList);
            }
        }        
        #endregion

        /// <summary>
        /// Clears the grid's sort, sets the default sort on ifName and resets the search
        /// conditions. The null column list leaves the registration done in InitGridList in place.
        /// </summary>
        private void ClearTrafficListSortValue()
        {
            CommonMethods.ClearGridSortValue(gvTrafficList);
            CommonMethods.SetGridSortDefaultValue(gvTrafficList, "ifName", true);
            CommonMethods.SetNoExactSearchAndClearConditional(ref search, null, gvTrafficList, null);
        }
        /// <summary>
        /// Only Support CPULoad,PortTraffic,MemoryUtility
        /// </summary>
        /// <param name="isOpen">true:going to open false:going to stop</param>
        /// <param name="dev">Device</param>
        private void SettingRealTimeSensor(bool isOpen,PermDevice dev)
        {
            // Returns early without a device or OID. Sensors are the OID's own list intersected
            // with CPU, port traffic and memory, in that order; a dependency device gets only port
            // traffic. The request is sent even when the list ends up empty.
            if (dev == null || dev.OID == null) return;
            var dedsSensorReult = client.GetSensorsByOID(dev.OID);
            var sensors = new List<SensorType>();
            //If is dependency not support CPULoad Sensor
            if (!dev.Dependency && dedsSensorReult.Contains(SensorType.Sensor_CPULoadPercent))
                {
                    sensors.Add(SensorType.Sensor_CPULoadPercent);
            }
            if (dedsSensorReult.Contains(SensorType.Sensor_PortTraffic))
            {
                sensors.Add(SensorType.Sensor_PortTraffic);
            }
            if (!dev.Dependency && dedsSensorReult.Contains(SensorType.Sensor_MemoryFreeReal))
            {
                sensors.Add(SensorType.Sensor_MemoryFreeReal);
            }
            if (sensors!=null)
            client.SettingRealTimeSensor(isOpen, dev._id,sensors);
        }
    }
}
