namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class VlanInfoView
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl selectDevDataWrap;

        protected global::YYControls.SmartGridView GridSingleDevs;

        protected global::System.Web.UI.WebControls.Image ImgLoading;
    }
}
