/*
 * Shows a device's management settings on the device detail page and lets the user switch them on
 * or off when the device is writable. The settings are Telnet, SSH, Web, HTTPS, trap, syslog, DHCP
 * and SNTP, plus PoE, LLDP, spanning tree, RMON and safeguard for switch-class devices, or the
 * working mode for APs. OnLoad takes the device from the parent DeviceDetail page and wires the
 * on/off buttons. Each click handler passes a TaskKind, the device id and the controls to update
 * to CommonMethods.QuicklyTask. InitView renders every section with TaskKind.None.
 * lbtnUpdate_Click parses the task kind from the posted event argument and redraws only the
 * sections whose switch lists that kind. SetSettingInfoList decides whether a status shows as a
 * label, a toggle or a detail link with a bound grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Monitor;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.Common.Tools;
using System.Web.UI.HtmlControls;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DevicePageSettingTab : System.Web.UI.UserControl
    {
        /// <summary>
        /// Service client taken from DataPool when the control is constructed; ShowSettingInfo uses
        /// it to fetch system info, PoE port status and the AP working mode.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// Refreshed from the parent page on every load, so InitView and every handler read it only
        /// after OnLoad has run.
        /// </summary>
        private PermDevice Device;
        protected override void OnLoad(EventArgs e)
        {
            // The cast uses 'as', so if the control is hosted on a page other than DeviceDetail,
            // this line throws NullReferenceException.
            Device = (this.Parent.Page as DeviceDetail).Device;

            // Handlers are attached on every request here because ASP.NET raises postback events
            // after Load; without this wiring, this request's toggle click would reach no handler.
            irbtnTelnetStatus.ClickOn += new OnAndOffButtonControl.ClickOnHandler(irbtnTelnetStatus_ClickOn);
            irbtnTelnetStatus.ClickOff += new OnAndOffButtonControl.ClickOffHandler(irbtnTelnetStatus_ClickOff);
            irbtnWebStatus.ClickOn += new OnAndOffButtonControl.ClickOnHandler(irbtnWebStatus_ClickOn);
            irbtnWebStatus.ClickOff += new OnAndOffButtonControl.ClickOffHandler(irbtnWebStatus_ClickOff);
            irbtnLLDPStatus.ClickOn += new OnAndOffButtonControl.ClickOnHandler(irbtnLLDPStatus_ClickOn);
            irbtnLLDPStatus.ClickOff += new OnAndOffButtonControl.ClickOffHandler(irbtnLLDPStatus_ClickOff);
            irbtnTrapStatus.ClickOn += new OnAndOffButtonControl.ClickOnHandler(irbtnTrapStatus_ClickOn);
            irbtnTrapStatus.ClickOff += new OnAndOffButtonControl.ClickOffHandler(irbtnTrapStatus_ClickOff);
            irbtnSyslogStatus.ClickOn += new OnAndOffButtonControl.ClickOnHandler(irbtnSyslogStatus_ClickOn);
            irbtnSyslogStatus.ClickOff += new OnAndOffButtonControl.ClickOffHandler(irbtnSyslogStatus_ClickOff);
            oaobtnSpanningTree.ClickOn += new OnAndOffButtonControl.ClickOnHandler(oaobtnSpanningTree_ClickOn);
            oaobtnSpanningTree.ClickOff += new OnAndOffButtonControl.ClickOffHandler(oaobtnSpanningTree_ClickOff);
            oaobtnRMON.ClickOn += new OnAndOffButtonControl.ClickOnHandler(oaobtnRMON_ClickOn);
            oaobtnRMON.ClickOff += new OnAndOffButtonControl.ClickOffHandler(oaobtnRMON_ClickOff);
            oaobtnSafeguardEngine.ClickOn += new OnAndOffButtonControl.ClickOnHandler(oaobtnSafeguardEngine_ClickOn);
            oaobtnSafeguardEngine.ClickOff += new OnAndOffButtonControl.ClickOffHandler(oaobtnSafeguardEngine_ClickOff);
            oaobtnHTTPSStatus.ClickOn += new OnAndOffButtonControl.ClickOnHandler(oaobtnHTTPSStatus_ClickOn);
            oaobtnHTTPSStatus.ClickOff += new OnAndOffButtonControl.ClickOffHandler(oaobtnHTTPSStatus_ClickOff);
        }

        /// <summary>
        /// HeaderRow is null until the grid has rows bound and a header; when present it is moved
        /// into a thead section.
        /// </summary>
        protected void gvLLDPList_PreRender(object sender, EventArgs e)
        {
            if (gvLLDPList.HeaderRow != null)
                gvLLDPList.HeaderRow.TableSection = TableRowSection.TableHeader;
        }
        protected void gvLLDPList_RowDataBound(object sender, GridViewRowEventArgs e)
        {

            // Header, footer and pager rows carry no PortStatus and are skipped.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                PortStatus portStatus = e.Row.DataItem as PortStatus;

                Label lblLldpStatus = e.Row.FindControl("lblLldpStatus") as Label;

                // Status is compared with true, so a null status shows OFF just like false: null
                // == true is false, giving Global_OFF.
                lblLldpStatus.Text = portStatus.Status == true ? Resources.Messages.Global_ON : Resources.Messages.Global_OFF;
            }
        }
        /// <summary>
        /// Same thead treatment as the LLDP grid, for the PoE port grid.
        /// </summary>
        protected void gvPortPOEStatusList_PreRender(object sender, EventArgs e)
        {
            if (gvPortPOEStatusList.HeaderRow != null)
                gvPortPOEStatusList.HeaderRow.TableSection = TableRowSection.TableHeader;
        }
              
        /// <summary>
        /// Toggle handlers share one pattern: the desired state (true for on, false for off), the
        /// toggle itself, no extra control list, the matching TaskKind, no value, the device id,
        /// the page and the status label. lbtnUpdate_Click later uses the same TaskKind to redraw
        /// only the Telnet block.
        /// </summary>
        protected void irbtnTelnetStatus_ClickOn(object sender, EventArgs e)
        {
            CommonMethods.QuicklyTask(true, irbtnTelnetStatus, null, TaskKind.TelnetOn, null, Device._id, this.Page, lblTelnetStatus);
        }

        protected void irbtnTelnetStatus_ClickOff(object sender, EventArgs e)
        {
            CommonMethods.QuicklyTask(false, irbtnTelnetStatus, null, TaskKind.TelnetOff, null, Device._id, this.Page, lblTelnetStatus);
        }

        protected void irbtnWebStatus_ClickOn(object sender, EventArgs e)
        {
            CommonMethods.QuicklyTask(true, irbtnWebStatus, null, TaskKind.WebOn, null, Device._id, this.Page, lblWebStatus);
        }

        protected void irbtnWebStatus_ClickOff(object sender, EventArgs e)
        {
            CommonMethods.QuicklyTask(false, irbtnWebStatus, null, TaskKind.WebOff, null, Device._id, this.Page, lblWebStatus);
        }

        protected void btnTelnetPort_Click(object sender, EventArgs e)
        {
            // Skips the task when the trimmed text equals the hidden previous value, e.g. hidden
            // "23" and text " 23 " both compare as "23". The same hidden field is also read by
            // btnWebPort_Click.
            if (hfPrevValue.Value == txtTelnetPort.Text.Trim())
            {
                return;
            }
            // Port edits send the port label and edit image as the controls to update, with no
            // toggle, and reuse TelnetOn with the new port as its value; the text is passed
            // untrimmed.
            List<Control> cList = new List<Control>();
            cList.Add(lblTelnetPort);
            cList.Add(imgTelnetPort);
            CommonMethods.QuicklyTask(null, null, cList, TaskKind.TelnetOn, txtTelnetPort.Text, Device._id, this.Page, lblTelnetPortStatus);
        }
        
        protected void btnWebPort_Click(object sender, EventArgs e)
        {
            // Same unchanged-value check as the Telnet port, against the same hidden field.
            if (hfPrevValue.Value == txtWebPort.Text.Trim())
            {
                return;
            }
            List<Control> cList = new List<Control>();
            cList.Add(lblWebPort);
            cList.Add(imgWebPort);
            CommonMethods.QuicklyTask(null, null, cList, TaskKind.WebOn, txtWebPort.Text, Device._id, this.Page, lblWebPortStatus);
        }
        protected void irbtnLLDPStatus_ClickOn(object sender, EventArgs e)
        {
            CommonMethods.QuicklyTask(true, irbtnLLDPStatus, null, TaskKind.LLDPOn, null, Device._id, this.Page, lblLLDPStatus);
        }

        protected void irbtnLLDPStatus_ClickOff(object sender, EventArgs e)
        {
            CommonMethods.QuicklyTask(false, irbtnLLDPStatus, null, TaskKind.LLDPOff, null, Device._id, this.Page, lblLLDPStatus);
        }

        /// <summary>
        /// Sends LLDPOn with btnPortDetail as the control to update, for the per-port LLDP case
        /// where no device-wide toggle is shown.
        /// </summary>
        protected void btnTurnOn_Click(object sender, EventArgs e)
        {
            List<Control> cList = new List<Control>();
            cList.Add(btnPortDetail);
            CommonMethods.QuicklyTask(null, null, cList, TaskKind.LLDPOn, null, Device._id, this.Page, lblLLDPStatus);
        }

        /// <summary>
        /// Counterpart of btnTurnOn_Click with LLDPOff; both report through lblLLDPStatus.
        /// </summary>
        protected void btnTurnOff_Click(object sender, EventArgs e)
        {
            List<Control> cList = new List<Control>();
            cList.Add(btnPortDetail);
            CommonMethods.QuicklyTask(null, null, cList, TaskKind.LLDPOff, null, Device._id, this.Page, lblLLDPStatus);
        }
        
        protected void irbtnTrapStatus_ClickOn(object sender, EventArgs e)
        {
            CommonMethods.QuicklyTask(true, irbtnTrapStatus, null, TaskKind.TrapOn, null, Device._id, this.Page, lblTrapStatus);
        }

        protected void irbtnTrapStatus_ClickOff(object sender, EventArgs e)
        {
            CommonMethods.QuicklyTask(false, irbtnTrapStatus, null, TaskKind.TrapOff, null, Device._id, this.Page, lblTrapStatus);
        }

        protected void irbtnSyslogStatus_ClickOn(object sender, EventArgs e)
        {
            CommonMethods.QuicklyTask(true, irbtnSyslogStatus, null, TaskKind.SyslogOn, null, Device._id, this.Page, lblSyslogStatus);
        }

        protected void irbtnSyslogStatus_ClickOff(object sender, EventArgs e)
        {
            CommonMethods.QuicklyTask(false, irbtnSyslogStatus, null, TaskKind.SyslogOff, null, Device._id, this.Page, lblSyslogStatus);
        }

        /// <summary>
        /// Re-sends TrapOn without a toggle. ShowSettingInfo makes this link visible only when the
        /// trap status is ComplexStatus.OnOther on a writable, trap-capable device.
        /// </summary>
        protected void lbtnTrapSet_Click(object sender, EventArgs e)
        {
            List<Control> cList = new List<Control>();
            cList.Add(lbtnTrapSet);
            CommonMethods.QuicklyTask(null, null, cList, TaskKind.TrapOn, null, Device._id, this.Page, lblTrapStatus);
        }

        /// <summary>
        /// Syslog counterpart of lbtnTrapSet_Click, shown under the same OnOther rule.
        /// </summary>
        protected void lbtnSyslogSet_Click(object sender, EventArgs e)
        {
            List<Control> cList = new List<Control>();
            cList.Add(lbtnSyslogSet);
            CommonMethods.QuicklyTask(null, null, cList, TaskKind.SyslogOn, null, Device._id, this.Page, lblSyslogStatus);
        }

        protected void oaobtnSpanningTree_ClickOn(object sender, EventArgs e)
        {
            CommonMethods.QuicklyTask(true, oaobtnSpanningTree, null, TaskKind.SpanningOn, null, Device._id, this.Page, lblSpanningTree);
        }

        protected void oaobtnSpanningTree_ClickOff(object sender, EventArgs e)
        {
            CommonMethods.QuicklyTask(false, oaobtnSpanningTree, null, TaskKind.SpanningOff, null, Device._id, this.Page, lblSpanningTree);
        }

        protected void oaobtnRMON_ClickOn(object sender, EventArgs e)
        {
            CommonMethods.QuicklyTask(true, oaobtnRMON, null, TaskKind.RmonOn, null, Device._id, this.Page, lblRMON);
        }

        protected void oaobtnRMON_ClickOff(object sender, EventArgs e)
        {
            CommonMethods.QuicklyTask(false, oaobtnRMON, null, TaskKind.RmonOff, null, Device._id, this.Page, lblRMON);
        }

        protected void oaobtnSafeguardEngine_ClickOn(object sender, EventArgs e)
        {
            CommonMethods.QuicklyTask(true, oaobtnSafeguardEngine, null, TaskKind.SafeguardOn, null, Device._id, this.Page, lblSafeguardEngine);
        }

        protected void oaobtnSafeguardEngine_ClickOff(object sender, EventArgs e)
        {
            CommonMethods.QuicklyTask(false, oaobtnSafeguardEngine, null, TaskKind.SafeguardOff, null, Device._id, this.Page, lblSafeguardEngine);
        }
        
        protected void oaobtnHTTPSStatus_ClickOn(object sender, EventArgs e)
        {
            CommonMethods.QuicklyTask(true, oaobtnHTTPSStatus, null, TaskKind.WebHttpsOn, null, Device._id, this.Page, lblHTTPSStatus);
        }

        protected void oaobtnHTTPSStatus_ClickOff(object sender, EventArgs e)
        {
            CommonMethods.QuicklyTask(false, oaobtnHTTPSStatus, null, TaskKind.WebHttpsOff, null, Device._id, this.Page, lblHTTPSStatus);
        }

        protected void lbtnUpdate_Click(object sender, EventArgs e)
        {
            // The argument is read from the raw form post under the name held in
            // Constant.__EVENTARGUMENT.
            string eArg = Request.Form[Constant.__EVENTARGUMENT];

            // None stays in effect when the argument is empty or has no comma, so the whole tab is
            // redrawn.
            TaskKind kind = TaskKind.None;

            //eArg should be = TaskKind+','+RequestId.
            if (!string.IsNullOrEmpty(eArg) && eArg.Contains(","))
            {
                string[] args = eArg.Split(',');
                // Only the part before the first comma is parsed, e.g. "TelnetOn,42" gives
                // TaskKind.TelnetOn. A first part that is not a TaskKind name or number makes
                // Enum.Parse throw ArgumentException.
                kind = (TaskKind)Enum.Parse(typeof(TaskKind), args[0]);
            }

            // Passing null makes ShowSettingInfo fetch fresh system info instead of reusing older
            // data.
            ShowSettingInfo(null, kind);

            // The unparsed argument, including the request id part, goes to the message display.
            CommonMethods.ShowTaskMessage(eArg, this.Page);
        }
        /// <summary>
        /// Full render: fetches the system info once and draws every section by passing
        /// TaskKind.None.
        /// </summary>
        public void InitView()
        {
            DevSystemInfo sysInfo = client.GetDeviceSystemInfo(Device._id, Device.DevL1Class);
            ShowSettingInfo(sysInfo, TaskKind.None);
        }
        /// <summary>
        /// Each block is a switch that lists None plus its own On/Off kinds, so None draws
        /// everything and a specific kind draws only its block. DHCP and SNTP are drawn only for
        /// None. The AP row, the device-class branch and the PoE grid run for every kind.
        /// </summary>
        private void ShowSettingInfo(DevSystemInfo devSysInfo, TaskKind kind)
        {
            // A caller-supplied object avoids a second service call; null triggers a fetch.
            devSysInfo = devSysInfo ?? client.GetDeviceSystemInfo(Device._id, Device.DevL1Class);
            
            #region Telnet

            switch (kind)
            {
                case TaskKind.None:
                case TaskKind.TelnetOn:
                case TaskKind.TelnetOff:
                    // The toggle is passed only when IsRO is explicitly false. A read-only device,
                    // or one whose IsRO is null, gets a plain label instead.
                    CommonMethods.ShowSettingStatusByCommonStatus(devSysInfo.TelnetStatus, lblTelnetStatus, (Device.IsRO != null && !(bool)Device.IsRO)?irbtnTelnetStatus:null, devSysInfo.SupportTelnet, true);

                    // The port is shown only when port reporting is supported, Telnet is on and
                    // the port is positive, e.g. true/true/23 gives "23", while a port of 0 gives
                    // Constant.EmptyText.
                    lblTelnetPort.Text = devSysInfo.SupportTelnetPort == true && devSysInfo.TelnetStatus == true && (int)devSysInfo.TelnetPort > 0 ? devSysInfo.TelnetPort.ToString() : Constant.EmptyText;
                    // The edit image appears only when a port is shown and the device is writable;
                    // the image's visibility also gates the client-side wiring below.
                    imgTelnetPort.Visible = lblTelnetPort.Text != Constant.EmptyText && Device.IsRO != null && !(bool)Device.IsRO;
                    if (imgTelnetPort.Visible)
                    {
                        imgTelnetPort.Attributes["title"] = Resources.Messages.Global_Edit;
                        lblTelnetPortStatus.Visible = false;
                        lblTelnetPort.Visible = true;
                        // Wires the client-side functions controlPort and Submit with the rendered
                        // client IDs. Doubled braces are string.Format escapes for literal
                        // JavaScript braces.
                        imgTelnetPort.Attributes["onclick"] = string.Format("controlPort('{0}','{1}',true,this);", lblTelnetPort.ClientID, txtTelnetPort.ClientID);
                        txtTelnetPort.Attributes["onblur"] = string.Format("if(Submit()){{controlPort('{0}','{1}',false,'{2}','{3}');}}else{{return false;}}", lblTelnetPort.ClientID, txtTelnetPort.ClientID, imgTelnetPort.ClientID, btnTelnetPort.ClientID);
                    }
                    break;

            }
            switch (kind)
            {

                case TaskKind.None:
                case TaskKind.SSHOn:
                case TaskKind.SSHOff:
                    // SSH is display-only: no toggle is passed and the last flag is false. This
                    // control has no SSH click handlers, so SSHOn and SSHOff arrive here only
                    // through the posted update argument.
                    CommonMethods.ShowSettingStatusByCommonStatus(devSysInfo.SSHStatus, lblSSHStatus, null, devSysInfo.SupportSSH, false);
                    // SSH port reporting depends on SupportSSH, not on a separate port-support
                    // flag as Telnet does.
                    LabSSHPort.Text = devSysInfo.SupportSSH == true && devSysInfo.SSHStatus == true && (int)devSysInfo.SSHPort > 0 ? devSysInfo.SSHPort.ToString() : Constant.EmptyText;
                    break;
            }

            #endregion

            #region Web

            switch (kind)
            {

                case TaskKind.None:
                case TaskKind.WebOn:
                case TaskKind.WebOff:
                    CommonMethods.ShowSettingStatusByCommonStatus(devSysInfo.WebStatus, lblWebStatus, (Device.IsRO != null && !(bool)Device.IsRO) ? irbtnWebStatus : null, devSysInfo.SupportWeb, true);

                    // Unlike Telnet, there is no positive-port check, so a port of 0 would be
                    // displayed.
                    lblWebPort.Text = devSysInfo.SupportWebPort == true && devSysInfo.WebStatus == true ? devSysInfo.WebPort.ToString() : Constant.EmptyText;
                    imgWebPort.Visible = lblWebPort.Text != Constant.EmptyText && Device.IsRO != null && !(bool)Device.IsRO;
                    if (imgWebPort.Visible)
                    {
                        imgWebPort.Attributes["title"] = Resources.Messages.Global_Edit;
                        lblWebPortStatus.Visible = false;
                        lblWebPort.Visible = true;
                        imgWebPort.Attributes["onclick"] = string.Format("controlPort('{0}','{1}',true,this);", lblWebPort.ClientID, txtWebPort.ClientID);
                        txtWebPort.Attributes["onblur"] = string.Format("if(Submit()){{controlPort('{0}','{1}',false,'{2}','{3}');}}else{{return false;}}", lblWebPort.ClientID, txtWebPort.ClientID, imgWebPort.ClientID, btnWebPort.ClientID);
                    }
                    break;
            }

            switch (kind)
            {

                case TaskKind.None:
                case TaskKind.WebHttpsOn:
                case TaskKind.WebHttpsOff:
                    CommonMethods.ShowSettingStatusByCommonStatus(devSysInfo.HTTPSStatus, lblHTTPSStatus, (Device.IsRO != null && !(bool)Device.IsRO) ? oaobtnHTTPSStatus : null, devSysInfo.SupportHTTPS, true);
                    // The HTTPS port is shown whenever it is non-null, regardless of support or
                    // status.
                    lblHTTPSPort.Text = devSysInfo.HTTPSPort != null ? devSysInfo.HTTPSPort.ToString() : Constant.EmptyText;
                    break;
            }
            #endregion

            #region TrapStatus

            switch (kind)
            {
                case TaskKind.None:
                case TaskKind.TrapOn:
                case TaskKind.TrapOff:
                    // Trap uses the ComplexStatus variant. The final message is passed only for
                    // non-writable devices and is null when the device is writable.
                    CommonMethods.ShowSettingStatusByComplexStatus(devSysInfo.TrapStatus, lblTrapStatus, (Device.IsRO != null && !(bool)Device.IsRO) ? irbtnTrapStatus : null, devSysInfo.SupportTrap, (Device.IsRO != null && !(bool)Device.IsRO) ? null : Resources.Messages.DevicePageSettingTab_OnTrapServerisnotDView);

                    // On a writable device that does not support traps, lbtnTrapSet's visibility
                    // is not touched here.
                    if (Device.IsRO != null && !(bool)Device.IsRO)
                    {
                        if (devSysInfo.SupportTrap)
                        {
                            lbtnTrapSet.Visible = devSysInfo.TrapStatus == ComplexStatus.OnOther;
                        }
                    }
                    else
                    {
                        lbtnTrapSet.Visible = false;
                    }
                    break;
            }

            #endregion

            #region SyslogStatus

            switch (kind)
            {
                case TaskKind.None:
                case TaskKind.SyslogOn:
                case TaskKind.SyslogOff:
                    // Same rules as the trap block, with the syslog status, toggle and message.
                    CommonMethods.ShowSettingStatusByComplexStatus(devSysInfo.SyslogStatus, lblSyslogStatus, (Device.IsRO != null && !(bool)Device.IsRO) ? irbtnSyslogStatus : null, devSysInfo.SupportSyslog,((Device.IsRO != null && !(bool)Device.IsRO) ? null : Resources.Messages.DevicePageSettingTab_OnSyslogServerisnotDView));

                    if (Device.IsRO != null && !(bool)Device.IsRO)
                    {
                        if (devSysInfo.SupportSyslog)
                        {
                            lbtnSyslogSet.Visible = devSysInfo.SyslogStatus == ComplexStatus.OnOther;
                        }
                    }
                    else
                    {
                        lbtnSyslogSet.Visible = false;
                    }
                    break;
            }

            #endregion

            // DHCP and SNTP have no toggles or task kinds, so they change only on a full render.
            switch (kind)
            {
                case TaskKind.None:
                    CommonMethods.ShowSettingStatusByCommonStatus(devSysInfo.DHCPStatus, lblDHCPServer, null, devSysInfo.SupportDHCP, false);
                    CommonMethods.ShowSettingStatusByCommonStatus(devSysInfo.SNTPStatus, lblSNTPNTPStatus, null, devSysInfo.SupportSNTP, false);
                    break;
            }

            divAPWorkingMode.Visible = Device.DevL1Class == Constant.DevL1Class_AP;
            // These three classes count as switches. sysInfo is dereferenced without a null check,
            // so GetDeviceSystemInfo must return a SwitchSystemInfo for them.
            if (Device.DevL1Class == Constant.DevL1Class_Switch||Device.DevL1Class==Constant.DevL1Class_UniSwt||Device.DevL1Class==Constant.DevL1Class_WilCtl)
            {
                divSwtich.Visible = true;
                SwitchSystemInfo sysInfo = devSysInfo as SwitchSystemInfo;
                // PoE has no task kind and is refetched and redrawn on every call.
                List<PortPOEStatusEntity> portPOEStatus = client.GetDevicePortPOEStatus(Device._id);
                // An empty list is turned into null so SetSettingInfoList shows Global_NullText.
                // For example, 0 entries gives the null text, while 3 entries binds the grid and
                // shows btnPortPOEStatus.
                SetSettingInfoList(sysInfo.SupportPOE, portPOEStatus != null && portPOEStatus.Count == 0 ? null : portPOEStatus, gvPortPOEStatusList, lblPortPOEStatus, btnPortPOEStatus, false, null, null);
                switch (kind)
                {
                    case TaskKind.None:
                    case TaskKind.LLDPOn:
                    case TaskKind.LLDPOff:
                        // A single entry with Index -1 is treated as one device-wide LLDP status.
                        // For example, [{Index -1, Status true}] gives hasSingleLld true and
                        // bSingleLldpStatus true, which shows the toggle as on for a writable
                        // device.
                        bool hasSingleLld = sysInfo.LLDPStatus != null && sysInfo.LLDPStatus.Count == 1 && sysInfo.LLDPStatus[0].Index == -1;
                        bool? bSingleLldpStatus = hasSingleLld ? sysInfo.LLDPStatus[0].Status : (bool?)null;
                        
                        // A null status on the first entry discards the whole list, so multi-port
                        // mode shows the null text. This runs after the single-status values were
                        // taken, so a single entry with a null status reaches the null-text branch
                        // through bSingleLldpStatus.
                        if (sysInfo.LLDPStatus != null && sysInfo.LLDPStatus.Count >= 1 && sysInfo.LLDPStatus[0].Status == null)
                        {
                            sysInfo.LLDPStatus = null;
                        }
                        SetSettingInfoList(sysInfo.SupportLLDP, sysInfo.LLDPStatus != null && sysInfo.LLDPStatus.Count==0 ? null : sysInfo.LLDPStatus, gvLLDPList, lblLLDPStatus, btnPortDetail, hasSingleLld, Device.IsRO != null && !(bool)Device.IsRO ? irbtnLLDPStatus : null, bSingleLldpStatus);
                        
                        break;
                    // For non-LLDP kinds the LLDP labels and buttons keep their current state and
                    // only the grid is rebound with the fresh list, which may be null.
                    default:
                        #region Set Detail By Default

                        gvLLDPList.DataSource = sysInfo.LLDPStatus;
                        gvLLDPList.DataBind();
                        #endregion
                        break;
                }
                // These buttons use CommonUtils.ObjectToBool instead of the explicit
                // null-and-false check used elsewhere, so a null IsRO is handled however that
                // helper maps it.
                btnTurnOn.Visible =! CommonUtils.ObjectToBool(Device.IsRO);
                btnTurnOff.Visible =! CommonUtils.ObjectToBool(Device.IsRO);
                switch (kind)
                {
                    case TaskKind.None:
                    case TaskKind.SpanningOn:
                    case TaskKind.SpanningOff:
                        // divSTP is shown only in this branch and hidden in the AP branch; for
                        // other device classes it is left as it is.
                        divSTP.Visible = true;
                        CommonMethods.ShowSettingStatusByCommonStatus(sysInfo.SpanningStatus, lblSpanningTree, (Device.IsRO != null && !(bool)Device.IsRO) ? oaobtnSpanningTree : null, sysInfo.SupportSpanning, true);
                        break;
                }
                switch (kind)
                {
                    case TaskKind.None:
                    case TaskKind.RmonOn:
                    case TaskKind.RmonOff:
                        CommonMethods.ShowSettingStatusByCommonStatus(sysInfo.RMONStatus, lblRMON, (Device.IsRO != null && !(bool)Device.IsRO) ? oaobtnRMON : null, sysInfo.SupportRMON, true);
                        break;
                }
                switch (kind)
                {
                    case TaskKind.None:
                    case TaskKind.SafeguardOn:
                    case TaskKind.SafeguardOff:
                        CommonMethods.ShowSettingStatusByCommonStatus(sysInfo.SafeguardStatus, lblSafeguardEngine, (Device.IsRO != null && !(bool)Device.IsRO) ? oaobtnSafeguardEngine : null, sysInfo.SupportSafeguard, true);
                        break;
                }
            }
            else if (Device.DevL1Class == Constant.DevL1Class_AP)
            {
                // APs hide the switch section and reuse the LACP title and status labels to show
                // the working mode; a null or empty mode shows Global_NoSupport.
                divSwtich.Visible = false;

                string apWorkMode = client.GetStandloneAPWorkMode(Device._id);
                lblLACPTitle.Text = Resources.Messages.Global_DHeader_workingMode;
                lblLACPStatus.Text = !string.IsNullOrEmpty(apWorkMode) ? apWorkMode : Resources.Messages.Global_NoSupport;
                divSTP.Visible = false;
            }
        }

        /// <summary>
        /// Single mode (bIsSingle) shows a label or the toggle and ignores the data source and
        /// grid. List mode hides the toggle and either shows the null text or binds the grid and
        /// reveals the detail link. If the feature is unsupported, it shows Global_NoSupport and
        /// hides both the link and the toggle.
        /// </summary>
        private void SetSettingInfoList(bool bIsSupport, object oDataSource, GridView gvList, Label lblStatus, LinkButton lbtnStatus, bool bIsSingle, OnAndOffButtonControl oaoBtn, bool? bStatus)
        {
            if (bIsSupport == true)
            {
                if (bIsSingle)
                {
                    if (bStatus == null)
                    {
                        lblStatus.Text = Resources.Messages.Global_NullText;
                        lbtnStatus.Visible = false;
                        lblStatus.Visible = true;
                        if (oaoBtn != null)
                        {
                            oaoBtn.Visible = false;
                        }
                    }
                    else if (oaoBtn == null)
                    {
                        lbtnStatus.Visible = false;
                        lblStatus.Visible = true;
                        lblStatus.Text = (bool)bStatus ? Resources.Messages.Global_ON : Resources.Messages.Global_OFF;
                    }
                    else
                    {
                        oaoBtn.Status = (bool)bStatus;
                        oaoBtn.Visible = true;
                        lbtnStatus.Visible = false;
                        lblStatus.Visible = false;
                    }
                }
                else
                {
                    if (oaoBtn != null)
                    {
                        oaoBtn.Visible = false;
                    }
                    if (oDataSource == null)
                    {
                        lblStatus.Text = Resources.Messages.Global_NullText;
                        lbtnStatus.Visible = false;
                        lblStatus.Visible = true;
                        
                    }
                    else
                    {
                        lbtnStatus.Visible = true;
                        lblStatus.Visible = false;
                        gvList.DataSource = oDataSource;
                        gvList.DataBind();
                    }
                }
            }
            else
            {
                lblStatus.Text = Resources.Messages.Global_NoSupport;
                lbtnStatus.Visible = false;
                lblStatus.Visible = true;
                if (oaoBtn != null)
                {
                    oaoBtn.Visible = false;
                }
            }
            // A toggle left visible is enabled and re-initialised so it renders the Status set
            // above; hidden toggles are not re-initialised.
            if (oaoBtn != null && oaoBtn.Visible)
            {
                oaoBtn.IsEnable = true;
                oaoBtn.InitView();
            }
        }
    }
}
