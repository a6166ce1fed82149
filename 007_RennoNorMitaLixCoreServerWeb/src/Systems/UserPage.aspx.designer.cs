namespace RennoNor.MitaLix.CoreServerWeb.Systems
{
    public partial class UserPage
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.DevSmyBar DevSmyBarUser;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.ExportToCsv ExportUserToCsv;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.SearchControl SearchCtrlAcct;
        protected global::YYControls.SmartGridView GridAccount;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.PageSizeChange PageSizeChangeAcct;
        protected global::CommonTools.CommonPager CommonPagerAcct;
        protected global::CommonTools.GridViewSortExtender GridViewSortExtender1;
    }
}
