namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class SingleDevSensorDataAnalysis
    {
        protected System.Web.UI.WebControls.Label LabSensorName;

        protected System.Web.UI.WebControls.Label Label4;

        protected RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor.BaseChartControl ReportChartControl1;

        protected DevEventAnalysisGrid DevEventAnalysisGrid1;

        protected System.Web.UI.WebControls.Label Label1;

        protected RennoNor.MitaLix.CoreServerWeb.Select.DevTopTenAnalysisGrid AverageTopTen;

        protected System.Web.UI.WebControls.Label Label2;

        protected RennoNor.MitaLix.CoreServerWeb.Select.DevTopTenAnalysisGrid MaxTopTen;

        protected System.Web.UI.WebControls.Label Label3;

        protected RennoNor.MitaLix.CoreServerWeb.Select.DevTopTenAnalysisGrid MinTopTen;
    }
}
