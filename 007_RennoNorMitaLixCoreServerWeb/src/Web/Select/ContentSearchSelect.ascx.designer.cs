namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ContentSearchSelect
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl SelItems;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.Label LabLoad;

        protected global::System.Web.UI.UpdatePanel UpdatePanel2;

        protected global::System.Web.UI.WebControls.LinkButton BtnReload;

        protected SearchControl SearchContent;

        protected global::System.Web.UI.WebControls.CheckBox cbAll;

        protected global::System.Web.UI.WebControls.CheckBoxList CkListContent;

        protected global::System.Web.UI.WebControls.Label lblNoData;

        protected global::System.Web.UI.WebControls.LinkButton lbtnManage;
    }
}
