namespace RennoNor.MitaLix.CoreServerWeb.Web.Systems
{
    public partial class TrapTools
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel4;

        protected global::System.Web.UI.WebControls.LinkButton LbtnAddCustom;

        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.ExportToCsv ExportToCsv1;

        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.SearchControl SearchCtrl;

        protected global::System.Web.UI.WebControls.Label Label10;

        protected global::System.Web.UI.WebControls.LinkButton LbtnAdvanceClose;

        protected global::System.Web.UI.WebControls.Label Label5;

        protected global::System.Web.UI.WebControls.TextBox TxtSearchOID;

        protected global::System.Web.UI.WebControls.Label Label111;

        protected global::System.Web.UI.WebControls.DropDownList DDlistOIDType;

        protected global::System.Web.UI.WebControls.LinkButton LbtnClose;

        protected global::System.Web.UI.WebControls.LinkButton LbtnSearch;

        protected global::System.Web.UI.WebControls.LinkButton LbtnClear;

        protected global::System.Web.UI.UpdatePanel UpdatePanel2;

        protected global::YYControls.SmartGridView GridTrapMaps;

        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.PageSizeChange PageSizeChange;

        protected global::CommonTools.CommonPager CommonPager;

        protected global::System.Web.UI.WebControls.LinkButton LbtnDel;

        protected global::System.Web.UI.WebControls.LinkButton LbtnReloadGrid;

        protected global::System.Web.UI.UpdatePanel UpdatePanel3;

        protected global::System.Web.UI.WebControls.LinkButton lbtnEditTrapMap;

        protected global::RennoNor.MitaLix.CoreServerWeb.Common.ViewPanel vpControl;

        protected global::CommonTools.GridViewSortExtender GridViewSortExtender1;
    }
}
