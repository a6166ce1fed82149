namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class SensorSettingDevicesSelectControl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Panel pnlGeneralInfo;

        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.DevSelector DevSelector1;
    }
}
