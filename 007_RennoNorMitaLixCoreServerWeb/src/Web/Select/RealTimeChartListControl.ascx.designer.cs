namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class RealTimeChartListControl
    {
        protected global::System.Web.UI.WebControls.Repeater DataListChart;
    }
}
