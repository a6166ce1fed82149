namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class EmailAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl emailAdd;

        protected global::System.Web.UI.WebControls.Label LabTitle;

        protected global::System.Web.UI.WebControls.TextBox TxtContent;

        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tableWrap;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.Label LabMsg;

        protected global::System.Web.UI.WebControls.HiddenField HidUserIds;

        protected global::System.Web.UI.WebControls.HiddenField HidEmails;
    }
}
