namespace RennoNor.MitaLix.CoreServerWeb.AbstractDevices.DevicePanel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using RennoNor.MitaLix.CoreServerWeb.Common;
    using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

    /// <summary>
    /// Front panel of a device: one box per port in the state the CoreServer last read (up,
    /// down or disabled); pointing at a port fills the port info pop-up.
    /// </summary>
    public partial class DevicePaneBaselControl : UserControl
    {
        /// <summary>
        /// ifOperStatus/ifAdminStatus value of an up port (SNMP IF-MIB).
        /// </summary>
        private const int PortUp = 1;

        private DeviceManagerClient client = DataPool.DevClient;

        public string DeviceID
        {
            get { return ViewState["DeviceID"] as string; }
            set { ViewState["DeviceID"] = value; }
        }

        public string DeviceObjectID
        {
            get { return ViewState["DeviceObjectID"] as string; }
            set { ViewState["DeviceObjectID"] = value; }
        }

        /// <summary>
        /// Client ID of the page's PortInfoControl.
        /// </summary>
        public string PortInfoControlId
        {
            get { return ViewState["PortInfoControlId"] as string; }
            set { ViewState["PortInfoControlId"] = value; }
        }

        public void InitView()
        {
            List<PortInfo> ports = client.GetDeviceLatestPortState(DeviceID) ?? new List<PortInfo>();
            RptPorts.DataSource = ports.OrderBy(p => p.ifIndex).ToList();
            RptPorts.DataBind();
        }

        protected void RptPorts_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            PortInfo port = e.Item.DataItem as PortInfo;
            Panel box = e.Item.FindControl("PPort") as Panel;
            if (port == null || box == null)
            {
                return;
            }
            box.CssClass = port.ifAdminStatus != PortUp ? "portDisabled" : (port.ifOperStatus == PortUp ? "portUp" : "portDown");
            box.ToolTip = port.ifName ?? port.ifDescr;
            box.Attributes["onmouseover"] = string.Format("setPanelInfo('{0}','{1}','{2}',{3});", PortInfoControlId, DeviceID,
                HttpUtility.JavaScriptStringEncode(box.ToolTip), port.ifIndex);
        }
    }
}
