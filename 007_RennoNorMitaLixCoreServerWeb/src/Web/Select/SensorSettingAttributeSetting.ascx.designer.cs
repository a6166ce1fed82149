namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class SensorSettingAttributeSetting
    {
        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.TextBox txtPara;

        protected global::System.Web.UI.WebControls.Panel pnlSNMP;

        protected global::System.Web.UI.WebControls.Label Label4;

        protected global::System.Web.UI.WebControls.Image Image4;

        protected global::System.Web.UI.WebControls.TextBox txtOid;

        protected global::System.Web.UI.WebControls.Panel pnlHTTP;

        protected global::System.Web.UI.WebControls.Label Label8;

        protected global::System.Web.UI.WebControls.RadioButtonList rbtnProtocol;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.TextBox txtPort;

        protected global::System.Web.UI.WebControls.Label Label7;

        protected global::System.Web.UI.WebControls.Label Label3;

        protected global::System.Web.UI.WebControls.TextBox txtPath;

        protected global::System.Web.UI.WebControls.Label Label6;

        protected global::System.Web.UI.WebControls.RadioButtonList rbtnValueType;

        protected global::System.Web.UI.WebControls.Panel pnlUnit;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liDescription;

        protected global::System.Web.UI.WebControls.Label Label5;

        protected global::System.Web.UI.WebControls.DropDownList ddlUnit;
    }
}
