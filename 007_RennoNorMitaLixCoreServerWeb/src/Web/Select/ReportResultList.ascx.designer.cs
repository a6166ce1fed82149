namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ReportResultList
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanelPeriod;

        protected global::System.Web.UI.WebControls.Label Label7;

        protected global::System.Web.UI.WebControls.Label lblCount;

        protected SearchControl SearchCtrlPeriod;

        protected global::YYControls.SmartGridView grvList;

        protected PageSizeChange PageSizeChangePeriod;

        protected global::CommonTools.CommonPager CommonPagerPeriod;

        protected global::System.Web.UI.WebControls.LinkButton lbtnReloadList;

        protected global::System.Web.UI.WebControls.HiddenField HFPdfUrl;

        protected global::System.Web.UI.WebControls.HiddenField HFPdfId;

        protected global::System.Web.UI.WebControls.LinkButton lbtnDoadloadPdf;

        protected global::CommonTools.GridViewSortExtender GridViewSortExtender2;
    }
}
