namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class SensorSettingTesting
    {
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::YYControls.SmartGridView gvList;
    }
}
