namespace RennoNor.MitaLix.CoreServerWeb.Web.Maintenance
{
    public partial class FirmwareManagement
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel3;

        protected global::System.Web.UI.WebControls.LinkButton LbtnFWUpgrade;

        protected UCFirmware firmwareUpgrade;

        protected global::System.Web.UI.UpdatePanel UpdatePanel4;

        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.ExportToCsv ExportToCsv1;

        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.SearchControl SearchControl1;

        protected global::System.Web.UI.WebControls.Label Label10;

        protected global::System.Web.UI.WebControls.LinkButton LbtnAdvanceClose;

        protected global::System.Web.UI.WebControls.Label Label3;

        protected global::System.Web.UI.WebControls.TextBox TxtDevName;

        protected global::System.Web.UI.WebControls.Label Label5;

        protected global::System.Web.UI.WebControls.TextBox TxtModel;

        protected global::System.Web.UI.WebControls.Label lblResult;

        protected global::System.Web.UI.WebControls.DropDownList ddlResult;

        protected global::System.Web.UI.WebControls.Label Label7;

        protected global::System.Web.UI.WebControls.TextBox TxtFTime;

        protected global::System.Web.UI.WebControls.TextBox TxtTTime;

        protected global::System.Web.UI.WebControls.DropDownList DDlistIP;

        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.IPControl IP1;

        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.IPControl IP2;

        protected global::System.Web.UI.WebControls.LinkButton LbtnClose;

        protected global::System.Web.UI.WebControls.LinkButton LbtnSearch;

        protected global::System.Web.UI.WebControls.LinkButton LbtnClear;

        protected global::YYControls.SmartGridView dvGrid;

        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.PageSizeChange PageSizeChangeCfgMgr;

        protected global::CommonTools.CommonPager CommonPagerCfgMgr;

        protected global::CommonTools.GridViewSortExtender GridViewSortExtender1;
    }
}
