namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DashTopTenTfc
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel6;

        protected global::System.Web.UI.WebControls.DropDownList DDListTfcTimeSpan;

        protected global::System.Web.UI.WebControls.LinkButton LbtnCurrShowType;

        protected global::System.Web.UI.WebControls.Image ImgIcon;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divGrid;

        protected global::YYControls.SmartGridView GridTopTenTfc;

        protected DashBarCtrl DashBarCtrl1;

        protected global::System.Web.UI.WebControls.Label LblNoData;

        protected global::System.Web.UI.WebControls.Label LblNoDataS;

        protected Dashloading Dashloading1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl TfcShowTypeDiv;

        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;

        protected global::System.Web.UI.WebControls.LinkButton LbtnTfcBar;

        protected global::System.Web.UI.WebControls.Image Image2;

        protected global::System.Web.UI.WebControls.LinkButton LbtnTfcTable;

        protected global::System.Web.UI.WebControls.Image Image3;

        protected global::System.Web.UI.WebControls.LinkButton LbtnFreshRTData;
    }
}
