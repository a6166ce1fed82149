namespace RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor
{
    public partial class SensorRealTimeChartControl
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl chartControl;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl devicePagePlaceholder;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl devicePageLegendDiv;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl devicePageOverviewLegend;
    }
}
