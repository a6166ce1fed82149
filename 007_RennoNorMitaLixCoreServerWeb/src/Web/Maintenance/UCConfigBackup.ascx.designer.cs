namespace RennoNor.MitaLix.CoreServerWeb.Web.Maintenance
{
    public partial class UCConfigBackup
    {
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.DevSelector2 DevSelector1;
        protected global::System.Web.UI.WebControls.LinkButton LbtnSelDevNext;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label lbTaskName;
        protected global::System.Web.UI.WebControls.TextBox TxtTaskName;
        protected global::System.Web.UI.WebControls.Label lbDesp;
        protected global::System.Web.UI.WebControls.TextBox TxtTaskDesp;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.TimeSchedule TimeSchedule1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.LinkButton btnShowConfrim;
        protected global::System.Web.UI.WebControls.LinkButton btnCancel;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.TaskConfirm TaskConfirm;
        protected global::System.Web.UI.UpdatePanel UpdatePanel3;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
        protected global::System.Web.UI.WebControls.LinkButton LbtnSubmit;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton16;
    }
}
