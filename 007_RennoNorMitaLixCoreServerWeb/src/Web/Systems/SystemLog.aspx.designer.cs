namespace RennoNor.MitaLix.CoreServerWeb.Web.Systems
{
    public partial class SystemLog
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.ExportToCsv ExportToCsv1;

        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.SearchControl SearchCtrlSlog;

        protected global::System.Web.UI.WebControls.LinkButton lBtnFilter;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.TextBox TxtFTime;

        protected global::System.Web.UI.WebControls.TextBox TxtTTime;

        protected global::System.Web.UI.WebControls.Label Label4;

        protected global::System.Web.UI.WebControls.DropDownList DDlistCategory;

        protected global::System.Web.UI.WebControls.Label Label9;

        protected global::System.Web.UI.WebControls.TextBox TxtUser;

        protected global::System.Web.UI.WebControls.Label Label3;

        protected global::System.Web.UI.WebControls.DropDownList DDListAction;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.TextBox TxtTarget;

        protected global::System.Web.UI.WebControls.LinkButton LbtnClose;

        protected global::System.Web.UI.WebControls.LinkButton LbtnSearch;

        protected global::YYControls.SmartGridView GridSlog;

        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.LargeDataMsg LargeDataMsg1;

        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.PageSizeChange PageSizeChangeSlog;

        protected global::CommonTools.CommonPager CommonPagerSlog;

        protected global::CommonTools.GridViewSortExtender GridViewSortExtender2;
    }
}
