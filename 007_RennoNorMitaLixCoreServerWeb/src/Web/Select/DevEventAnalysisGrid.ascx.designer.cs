namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DevEventAnalysisGrid
    {
        protected global::YYControls.SmartGridView GridEvent;
    }
}
