namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class TrapMapControl
    {
        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.TextBox TxtSOID;

        protected global::System.Web.UI.WebControls.CheckBox CKHook;

        protected global::System.Web.UI.WebControls.Label Label3;

        protected global::System.Web.UI.WebControls.TextBox TxtDesc;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.DropDownList DDListType;

        protected global::System.Web.UI.WebControls.Panel PBValue;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Label Label7;

        protected global::System.Web.UI.WebControls.Label lblCurrentCount;

        protected global::System.Web.UI.WebControls.Label lblSum;

        protected global::YYControls.SmartGridView GridBindingVariable;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl PRule;

        protected global::System.Web.UI.WebControls.Label LabAdd;

        protected global::System.Web.UI.WebControls.Label lblAddTitle;

        protected global::System.Web.UI.WebControls.Label Label4;

        protected global::System.Web.UI.WebControls.TextBox TxtBindingVaribaleValue;

        protected global::System.Web.UI.WebControls.Label bindingVariableMsg452;

        protected global::System.Web.UI.WebControls.Label Label5;

        protected global::System.Web.UI.WebControls.TextBox TxtBindingVaribaleValueDesc;

        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;

        protected global::System.Web.UI.WebControls.LinkButton LbtnSaveTrapMap;

        protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
    }
}
