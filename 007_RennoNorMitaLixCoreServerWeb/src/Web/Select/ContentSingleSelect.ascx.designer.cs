namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ContentSingleSelect
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl SingleSel;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.HiddenField HID;

        protected global::System.Web.UI.WebControls.LinkButton LbtnContent;

        protected global::System.Web.UI.WebControls.Image ImgLoading;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl SingleContentSel;

        protected global::System.Web.UI.UpdatePanel UpdatePanel2;

        protected SearchControl SearchContent;

        protected global::System.Web.UI.WebControls.DataList DlistItems;

        protected global::System.Web.UI.WebControls.LinkButton BtnReload;
    }
}
