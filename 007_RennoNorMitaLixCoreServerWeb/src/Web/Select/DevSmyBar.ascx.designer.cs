namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DevSmyBar
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl devSmyBar;
        protected global::System.Web.UI.WebControls.Label LabName;
        protected global::System.Web.UI.WebControls.Label labTotal;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl imgInfo;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.Image ImgON;
        protected global::System.Web.UI.WebControls.Label LabOn;
        protected global::System.Web.UI.WebControls.Image ImgOff;
        protected global::System.Web.UI.WebControls.Label LabOff;
        protected global::System.Web.UI.WebControls.Image ImgOther;
        protected global::System.Web.UI.WebControls.Label LabOther;
        protected global::System.Web.UI.WebControls.Image ImgDisable;
        protected global::System.Web.UI.WebControls.Label LabDisable;
        protected global::System.Web.UI.WebControls.Label Label3;
    }
}
