namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DevicePageSensorDataTab
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel4;
        protected global::System.Web.UI.WebControls.Panel pnlNoSensor;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.LinkButton lbtnGotoSensorSetting;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::System.Web.UI.WebControls.Panel pnlHaveSensor;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected SearchControl SearchSensorProfile;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.DataList dlSensorType;
        protected global::System.Web.UI.WebControls.Label Label12;
        protected global::System.Web.UI.WebControls.TreeView tvSensorType;
        protected global::System.Web.UI.WebControls.LinkButton lbtnSensorHisData;
        protected global::System.Web.UI.UpdatePanel UpdatePanel5;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.LinkButton lbtnView;
        protected global::System.Web.UI.WebControls.DataList dlProfile;
        protected global::System.Web.UI.WebControls.Label lblProfile;
        protected global::System.Web.UI.WebControls.Image imgHelp;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSensorDataLoading;
        protected global::System.Web.UI.WebControls.Image Image5;
        protected global::System.Web.UI.WebControls.Label Label13;
        protected global::System.Web.UI.WebControls.Panel pnlNoHisData;
        protected global::System.Web.UI.WebControls.Label Label11;
        protected global::System.Web.UI.WebControls.Panel pnlHisData;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.DropDownList ddlTimeRange;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::System.Web.UI.WebControls.TextBox txtStartDate;
        protected global::System.Web.UI.WebControls.Label Label8;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::System.Web.UI.WebControls.Panel pnlTimeInterval;
        protected global::System.Web.UI.WebControls.Label Label9;
        protected global::System.Web.UI.WebControls.DropDownList ddlTimeInterval;
        protected global::System.Web.UI.WebControls.Panel pnlPortList;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::System.Web.UI.WebControls.DropDownList ddlPort;
        protected global::System.Web.UI.UpdatePanel UpdatePanel6;
        protected global::System.Web.UI.WebControls.LinkButton btnShow;
        protected global::System.Web.UI.UpdatePanel UpdatePanel7;
        protected global::System.Web.UI.WebControls.Panel pnlChartView;
        protected global::RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor.BaseChartControl BaseChartControl1;
        protected global::System.Web.UI.WebControls.Label lblNoData;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected ExportToCsv ExportToCsv2;
        protected global::System.Web.UI.WebControls.Panel pnlTrapLog;
        protected TrapLog TrapLogListControl1;
        protected global::System.Web.UI.WebControls.Panel pnlSysLog;
        protected Syslog SysLogListControl1;
        protected global::System.Web.UI.WebControls.Panel pnlString;
        protected global::YYControls.SmartGridView gvString;
        protected CommonTools.CommonPager CommonPagerString;
        protected CommonTools.GridViewSortExtender GridViewSortExtender1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel8;
        protected ExportToCsv ExportToCsv1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSensorData;
        protected global::YYControls.SmartGridView gvSensorData;
        protected global::System.Web.UI.WebControls.HiddenField hfSelectNodeValue;
        protected global::System.Web.UI.UpdatePanel UpdatePanel3;
        protected SensorSettingEditControl SensorSettingEdit1;
    }
}
