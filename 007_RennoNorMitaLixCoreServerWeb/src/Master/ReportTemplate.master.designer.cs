namespace RennoNor.MitaLix.CoreServerWeb.Master
{
    public partial class ReportTemplate
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.Label LabName;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.Label LabTimeCovge;

        protected global::System.Web.UI.WebControls.Label Label3;

        protected global::System.Web.UI.WebControls.Label LabDesc;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder NavigateContent;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ReportDataContent;
    }
}
