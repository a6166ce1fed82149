namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ScriptTask
    {
        protected global::System.Web.UI.WebControls.Label Label2;
        protected DevSelector2 DevScript;
        protected global::System.Web.UI.WebControls.LinkButton LbtnSelDevNext;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::System.Web.UI.WebControls.LinkButton LbtnSetDefault;
        protected global::System.Web.UI.WebControls.Label Label9;
        protected global::System.Web.UI.WebControls.Label Label12;
        protected global::System.Web.UI.WebControls.LinkButton LbtnDReset;
        protected global::System.Web.UI.WebControls.LinkButton LbtnSetAttrNext;
        protected global::System.Web.UI.WebControls.LinkButton LbtnAttrBack;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.Label lbTaskName;
        protected global::System.Web.UI.WebControls.TextBox TxtTaskName;
        protected global::System.Web.UI.WebControls.Label lbDesp;
        protected global::System.Web.UI.WebControls.TextBox TxtTaskDesp;
        protected TimeSchedule TimeSet;
        protected global::System.Web.UI.UpdatePanel UpdatePanel4;
        protected global::System.Web.UI.WebControls.LinkButton LbtnShowConfirm;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected TaskConfirm TaskConfirm;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
        protected global::System.Web.UI.WebControls.LinkButton LbtnSubmit;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton16;
        protected global::System.Web.UI.WebControls.HiddenField HidArgsVal;
    }
}
