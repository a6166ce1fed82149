namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DashBarCtrl
    {
        protected global::RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor.BaseChartControl BarChart;
    }
}
