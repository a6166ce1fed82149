namespace RennoNor.MitaLix.CoreServerWeb.Web.Master
{
    public partial class ReportTemp
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;
        protected global::System.Web.UI.HtmlControls.HtmlForm formID;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder CoreWebContent;
    }
}
