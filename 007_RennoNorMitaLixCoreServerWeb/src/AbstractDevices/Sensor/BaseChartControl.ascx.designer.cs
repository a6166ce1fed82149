namespace RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor
{
    public partial class BaseChartControl
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl placeholder;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl legendDiv;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl overviewLegend;
    }
}
