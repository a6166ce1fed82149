namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DashEvtSmy
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel6;
        protected global::System.Web.UI.WebControls.DropDownList DDListEvtTimeSpan;
        protected global::System.Web.UI.WebControls.LinkButton LbtnCurrShowType;
        protected global::System.Web.UI.WebControls.Image ImgIcon;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSmyGrid;
        protected global::YYControls.SmartGridView GridDashEvtSmy;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divHistoryGrid;
        protected global::YYControls.SmartGridView GridEvtSmyHistory;
        protected global::RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor.BaseChartControl EvtSmyStackAreaLine;
        protected global::System.Web.UI.WebControls.Label LblNoData;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.CommonDashboard1 ComDashEvt;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.Dashloading Dashloading1;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        protected global::System.Web.UI.WebControls.LinkButton LbtnEvtChart;
        protected global::System.Web.UI.WebControls.Image ImgEvtChart;
        protected global::System.Web.UI.WebControls.LinkButton LbtnEvtTable;
        protected global::System.Web.UI.WebControls.Image Image3;
        protected global::System.Web.UI.WebControls.LinkButton LbtnFreshRTData;
    }
}
