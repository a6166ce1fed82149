namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class TrapLog
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.ExportToCsv ExportToCsv1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSearch;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.SearchControl SearchCtrlTrapLog;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::System.Web.UI.WebControls.TextBox TxtFTime;
        protected global::System.Web.UI.WebControls.TextBox TxtTTime;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.DropDownList DDlistVersion;
        protected global::System.Web.UI.WebControls.LinkButton LbtnClose;
        protected global::System.Web.UI.WebControls.LinkButton LbtnSearch;
        protected global::YYControls.SmartGridView GridTrapLog;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.LargeDataMsg LargeDataMsg1;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.PageSizeChange PageSizeChangeTraplog;
        protected global::CommonTools.CommonPager CommonPagerTrapLog;
        protected global::System.Web.UI.WebControls.LinkButton LbtnBindData;
        protected global::CommonTools.GridViewSortExtender GridViewSortExtender2;
    }
}
