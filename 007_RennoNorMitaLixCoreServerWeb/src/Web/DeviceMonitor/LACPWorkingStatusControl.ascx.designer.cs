namespace RennoNor.MitaLix.CoreServerWeb.Web.DeviceMonitor
{
    public partial class LACPWorkingStatusControl
    {
        protected YYControls.SmartGridView gvLACPWorkingStauts;
    }
}
