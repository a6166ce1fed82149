namespace RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Template
{
    public partial class ModuleProfileTemplateControl
    {
        protected global::System.Web.UI.WebControls.Label lblModuleName;

        protected global::System.Web.UI.WebControls.LinkButton btnClear;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divProfile;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divDeviceType;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.CheckBoxList cblDeviceType;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divHtml;

        protected global::System.Web.UI.UpdatePanel UpdatePanel2;

        protected global::System.Web.UI.WebControls.LinkButton btnReload;

        protected global::System.Web.UI.WebControls.HiddenField hfOids;

        protected global::System.Web.UI.WebControls.Image Image1;

        protected global::System.Web.UI.WebControls.Label lblIPStatus;
    }
}
