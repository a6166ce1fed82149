namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class EventSettingTrapControl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel pnlTrap;
        protected global::System.Web.UI.WebControls.Label Label11;
        protected global::System.Web.UI.WebControls.TextBox TextBox1;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.Image imgWarn;
        protected global::System.Web.UI.UpdatePanel UpdatePanel4;
        protected global::System.Web.UI.WebControls.RadioButtonList rblVersion;
        protected global::System.Web.UI.UpdatePanel UpdatePanel3;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label lblCurrentCount;
        protected global::System.Web.UI.WebControls.Label lblSum;
        protected global::System.Web.UI.WebControls.LinkButton btnReset;
        protected global::YYControls.SmartGridView gvRule;
        protected global::System.Web.UI.WebControls.LinkButton lbtnDelete;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divAddRule;
        protected global::System.Web.UI.WebControls.Label LabAdd;
        protected global::System.Web.UI.WebControls.Label lblAddTitle;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.WebControls.Panel pnlv1;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.DropDownList ddlGenericType;
        protected global::System.Web.UI.WebControls.Panel pnlv2;
        protected global::System.Web.UI.WebControls.Label Label17;
        protected global::System.Web.UI.WebControls.TextBox txtTrapOIDv2;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.RadioButtonList rblEventLevelv1;
        protected global::System.Web.UI.WebControls.Panel pnlLink;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::System.Web.UI.WebControls.RadioButtonList rblConditionType;
        protected global::System.Web.UI.WebControls.Panel pnlEnterpriseSpecific;
        protected global::System.Web.UI.WebControls.Label Label15;
        protected global::System.Web.UI.WebControls.TextBox txtTrapOIDv1;
        protected global::System.Web.UI.WebControls.Panel pnlMatchBindingKeyword;
        protected global::System.Web.UI.WebControls.Label Label19;
        protected global::System.Web.UI.WebControls.Label Label20;
        protected global::System.Web.UI.WebControls.RadioButton RadioButton1;
        protected global::System.Web.UI.WebControls.RadioButton RadioButton2;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.RadioButtonList rblMatchType;
        protected global::System.Web.UI.WebControls.HiddenField hfValue;
        protected global::System.Web.UI.WebControls.LinkButton lbtnBindingVariable;
        protected global::System.Web.UI.WebControls.LinkButton btnAdd;
    }
}
