namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DashTopTenCritCount
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel6;
        protected global::System.Web.UI.WebControls.DropDownList DDListCritEvtTimeSpan;
        protected global::System.Web.UI.WebControls.LinkButton LbtnCurrShowType;
        protected global::System.Web.UI.WebControls.Image ImgIcon;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divGrid;
        protected global::YYControls.SmartGridView GridTopTenCritCount;
        protected DashBarCtrl DashBarCtrl1;
        protected global::System.Web.UI.WebControls.Label LblNoData;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected Dashloading Dashloading1;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        protected global::System.Web.UI.WebControls.LinkButton LbtnCritEvtBar;
        protected global::System.Web.UI.WebControls.Image Image2;
        protected global::System.Web.UI.WebControls.LinkButton LbtnCritEvtTable;
        protected global::System.Web.UI.WebControls.Image Image3;
        protected global::System.Web.UI.WebControls.LinkButton LbtnFreshRTData;
    }
}
