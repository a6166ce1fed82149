namespace RennoNor.MitaLix.CoreServerWeb
{
    public partial class LkTest
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel3;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.TextBox TxtLK;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.TextBox TxtExpireDate;
        protected global::System.Web.UI.WebControls.Calendar CalExpire;
        protected global::System.Web.UI.WebControls.LinkButton LbtnSubmit;
    }
}
