namespace RennoNor.MitaLix.CoreServerWeb.Web.Report
{
    public partial class WiredTrafficDetail
    {
        protected global::System.Web.UI.WebControls.Label lbTitle;

        protected global::System.Web.UI.WebControls.Label lbSpan;

        protected global::System.Web.UI.WebControls.LinkButton btnDownload;

        protected global::System.Web.UI.WebControls.LinkButton btnDownloadCsv;

        protected global::YYControls.SmartGridView GridTraffic;
    }
}
