namespace RennoNor.MitaLix.CoreServerWeb
{
    public partial class UserLogin
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label LabTitle;
        protected global::System.Web.UI.WebControls.Label LabUserName;
        protected global::System.Web.UI.WebControls.TextBox TxtUserName;
        protected global::System.Web.UI.WebControls.Label LabPassword;
        protected global::System.Web.UI.WebControls.TextBox TxtPassword;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl CaptchaRow;
        protected global::System.Web.UI.WebControls.Label LabCaptcha;
        protected global::System.Web.UI.WebControls.TextBox TxtCaptcha;
        protected global::System.Web.UI.WebControls.Image ImgCaptcha;
        protected global::System.Web.UI.WebControls.CheckBox CkbRemember;
        protected global::System.Web.UI.WebControls.Label LabMsg;
        protected global::System.Web.UI.WebControls.Button BtnLogin;
    }
}
