namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DeviceIndentify
    {
        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.TextBox TxtSOID;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.DropDownList DDlistCustomDevType;

        protected global::System.Web.UI.WebControls.Image Image1;

        protected global::System.Web.UI.WebControls.Panel divPortIndex;

        protected global::System.Web.UI.WebControls.Label Label6;

        protected global::System.Web.UI.WebControls.TextBox TxtPortIndex;

        protected global::System.Web.UI.WebControls.Image Image2;

        protected global::System.Web.UI.WebControls.Panel divPortCount;

        protected global::System.Web.UI.WebControls.Label Label7;

        protected global::System.Web.UI.WebControls.TextBox TxtPortCount;

        protected global::System.Web.UI.WebControls.Image Image3;

        protected global::System.Web.UI.WebControls.Label Label3;

        protected global::System.Web.UI.WebControls.TextBox TxtModel;

        protected global::System.Web.UI.WebControls.Label Label4;

        protected global::System.Web.UI.WebControls.TextBox TxtHW;

        protected global::System.Web.UI.WebControls.Label Label5;

        protected global::System.Web.UI.WebControls.TextBox TxtVendor;

        protected global::System.Web.UI.WebControls.LinkButton LbtnSaveIdentify;

        protected global::System.Web.UI.WebControls.LinkButton LinkButton2;

        protected global::System.Web.UI.WebControls.LinkButton LbtnShowModelInfo;
    }
}
