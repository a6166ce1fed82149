namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ContentMultiSelect
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.WebControls.LinkButton BtnReload;
        protected SearchControl SearchContent;
        protected global::System.Web.UI.WebControls.CheckBox cbAll;
        protected global::System.Web.UI.WebControls.CheckBoxList CkListContent;
        protected global::System.Web.UI.WebControls.LinkButton LbtnAddContent;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl SelItems;
        protected global::System.Web.UI.UpdatePanel UpdatePanel3;
        protected global::System.Web.UI.WebControls.DataList DListContent;
    }
}
