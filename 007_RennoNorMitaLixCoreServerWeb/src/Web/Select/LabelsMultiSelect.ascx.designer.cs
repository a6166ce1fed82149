namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class LabelsMultiSelect
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.WebControls.LinkButton BtnReloadLabels;
        protected SearchControl SearchContent1;
        protected global::System.Web.UI.WebControls.CheckBox cbAllLabel;
        protected global::System.Web.UI.WebControls.CheckBoxList CkListLabel;
        protected global::System.Web.UI.WebControls.LinkButton LbtnAddLabel;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl LabelSelItems;
        protected global::System.Web.UI.UpdatePanel UpdatePanel3;
        protected global::System.Web.UI.WebControls.DataList DListLabel;
    }
}
