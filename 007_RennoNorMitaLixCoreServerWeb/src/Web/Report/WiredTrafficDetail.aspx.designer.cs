namespace RennoNor.MitaLix.CoreServerWeb.Web.Report
{
    public partial class WiredTrafficDetail
    {
        protected global::YYControls.SmartGridView GridTraffic;
    }
}
