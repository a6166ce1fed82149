namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class IPControl
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ipValidateBorder;
        protected global::System.Web.UI.HtmlControls.HtmlInputText TxtIP1;
        protected global::System.Web.UI.HtmlControls.HtmlInputText TxtIP2;
        protected global::System.Web.UI.HtmlControls.HtmlInputText TxtIP3;
        protected global::System.Web.UI.HtmlControls.HtmlInputText TxtIP4;
    }
}
