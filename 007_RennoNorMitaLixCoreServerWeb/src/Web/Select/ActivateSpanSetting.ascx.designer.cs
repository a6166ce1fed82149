namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ActivateSpanSetting
    {
        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.DropDownList DDlistExpireTime;

        protected global::System.Web.UI.WebControls.Label lbTimes;
    }
}
