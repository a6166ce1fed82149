namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class TimeSchedule
    {
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.RadioButton RbtnOnce;
        protected global::System.Web.UI.WebControls.RadioButton RbtnRepeat;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.SingleTimeSetting SingleTimeSetting1;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.MultiTimeSetting MultiTimeSetting1;
    }
}
