namespace RennoNor.MitaLix.CoreServerWeb.Web.Report
{
    public partial class TopnDetail
    {
        protected global::System.Web.UI.WebControls.Image Image9;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.Label lbTitle;

        protected global::System.Web.UI.WebControls.LinkButton btnDownload;

        protected global::System.Web.UI.WebControls.LinkButton btnDownloadCsv;

        protected global::System.Web.UI.UpdatePanel UpdatePanel7;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl wireCpuPanel;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::YYControls.SmartGridView GridCpu;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl wireMemoryPanel;

        protected global::System.Web.UI.WebControls.Label Label3;

        protected global::YYControls.SmartGridView GridMemory;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl wireReponseTimePanel;

        protected global::System.Web.UI.WebControls.Label Label4;

        protected global::YYControls.SmartGridView GridPing;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl wireErrorPacketPanel;

        protected global::System.Web.UI.WebControls.Label Label5;

        protected global::YYControls.SmartGridView GridErrorPacket;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl wireThroughputTxPanel;

        protected global::System.Web.UI.WebControls.Label Label6;

        protected global::YYControls.SmartGridView GridTX;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl wireThroughputRxPanel;

        protected global::System.Web.UI.WebControls.Label Label7;

        protected global::YYControls.SmartGridView GridRX;
    }
}
