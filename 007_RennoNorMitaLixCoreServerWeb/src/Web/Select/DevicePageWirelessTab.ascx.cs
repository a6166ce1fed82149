/*
 * Fills the wireless tab of a device detail page for the device exposed by the hosting
 * DeviceDetail page. OnLoad caches that device and hides the edit-info button through a startup
 * script unless the device is explicitly writable. InitView, which relies on that cached device,
 * decides which child panels to show and loads only the visible ones. Managed AP summary,
 * discovery settings and cluster info appear only for the two device classes compared against, and
 * the radio panel only when the device's Dependency flag is set; client and SSID lists are rebound
 * on every call.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Monitor;
using CommonTools;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DevicePageWirelessTab : System.Web.UI.UserControl
    {
        DeviceManagerClient client = DataPool.DevClient;
        PermDevice Device;
        protected override void OnLoad(EventArgs e)
        {
            // The cast yields null if the host page is not a DeviceDetail, and the next line would
            // then throw; Device must be set here before InitView runs.
            DeviceDetail deviceDetail = this.Parent.Page as DeviceDetail;
            Device = deviceDetail.Device;
            // A null IsRO counts as read-only, so the button stays only when IsRO is explicitly
            // false.
            if (!Device.IsRO.HasValue || Device.IsRO.Value)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("hideEditDeviceInfoButton();"), true); 
            }
        }
        public void InitView(bool isInit)
        {
            pnlManagedAPSummary.Visible = Device.DevL1Class == Constant.DevL1Class_UniSwt || Device.DevL1Class == Constant.DevL1Class_WilCtl;
            pnlDiscoverSetting.Visible = Device.DevL1Class == Constant.DevL1Class_UniSwt || Device.DevL1Class == Constant.DevL1Class_WilCtl;
            pnlClusterInfo.Visible = Device.DevL1Class == Constant.DevL1Class_UniSwt || Device.DevL1Class == Constant.DevL1Class_WilCtl;
            if (pnlManagedAPSummary.Visible)
            {
                ShowManagedAPInfo(isInit);
            }

            if (pnlDiscoverSetting.Visible)
            {
                ShowDiscoverSetting();
            }

            if (pnlClusterInfo.Visible)
            {
                InitClusterInfo();
            }

            InitClientInfoList();
            InitSSIDInfoList();
            
            pnlRadioInfo.Visible = Device.Dependency; 
            if (pnlRadioInfo.Visible)
            {
                // The radio control needs the device id before its own InitView call.
                ManagedAPRadioInfoControl1.APDeviceId = Device._id;
                ManagedAPRadioInfoControl1.InitView(null);
            }
        }

        private void ShowManagedAPInfo(bool isInit)
        {
            int noused = 0;
            // Both paging arguments are -1 and the count from the out parameter is discarded; a
            // null result becomes an empty list, so the summary control always receives a list.
            ManagedAPSummary1.ManagedAPInfoList = client.GetManagedAPInfos(out noused, -1, -1, Device._id, CommonMethods.UserGroupID) ??
                                                  new List<ManagedAPInfo>();
            ManagedAPSummary1.InitView(isInit);
        }

        private void ShowDiscoverSetting()
        {
            DevicePageDiscoverSettingTab1.InitView();
        }

        private void InitClientInfoList()
        {
            ClientInfo1.ClearGridSortInfo();
            ClientInfo1.BindData();
        }

        private void InitSSIDInfoList()
        {
            SSIDInfo1.ClearGridSortInfo();
            SSIDInfo1.BindData();
        }

        private void InitClusterInfo()
        {
            ClusterInfoControl1.Visible = true;
            ClusterInfoControl1.InitClusterInfoList();
        }
    }
}
