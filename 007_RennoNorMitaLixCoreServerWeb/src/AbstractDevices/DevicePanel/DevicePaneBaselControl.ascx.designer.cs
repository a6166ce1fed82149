namespace RennoNor.MitaLix.CoreServerWeb.AbstractDevices.DevicePanel {
    
    
    public partial class DevicePaneBaselControl {
        
        protected global::System.Web.UI.WebControls.Repeater RptPorts;
    }
}
