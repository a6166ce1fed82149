namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class CommonDashboard1
    {
        protected RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor.BaseChartControl BaseChartControl1;

        protected System.Web.UI.WebControls.Label LblNoData;

        protected System.Web.UI.WebControls.Label lblNoDataS;
    }
}
