namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class SensorSettingEditControl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel pnlSetting;
        protected global::System.Web.UI.WebControls.Panel pnlStep;
        protected global::System.Web.UI.WebControls.Panel pnlSystemSensorStep;
        protected global::System.Web.UI.WebControls.Panel pnlSys1;
        protected global::System.Web.UI.WebControls.Panel pnlSys2;
        protected global::System.Web.UI.WebControls.Panel pnlSys3;
        protected global::System.Web.UI.WebControls.Panel pnlCustomizedStep;
        protected global::System.Web.UI.WebControls.Panel pnlCus1;
        protected global::System.Web.UI.WebControls.Panel pnlCus2;
        protected global::System.Web.UI.WebControls.Panel pnlCus3;
        protected global::System.Web.UI.WebControls.Panel pnlCus4;
        protected global::System.Web.UI.WebControls.Panel pnlCus5;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Panel pnlTab;
        protected global::System.Web.UI.WebControls.LinkButton lbtnSensorInfo;
        protected global::System.Web.UI.WebControls.LinkButton lbtnAttrSetting;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.LinkButton lbtnRules;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divBorder;
        protected global::System.Web.UI.WebControls.Panel pnlGeneralInfo;
        protected SensorSettingGeneralInfoControl GeneralInfo1;
        protected global::System.Web.UI.WebControls.Panel pnlAtrribute;
        protected SensorSettingAttributeSetting AttributeSetting1;
        protected global::System.Web.UI.WebControls.Panel pnlEventSetting;
        protected EventSettingControl1 EventSetting1;
        protected global::System.Web.UI.WebControls.Panel pnlEventSettingTrap;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected EventSettingTrapControl EventSettingTrap;
        protected global::System.Web.UI.WebControls.Panel pnlEventSettingSyslog;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected EventSettingSyslogControl EventSettingSyslog;
        protected SensorSettingDevicesSelectControl DevicesSelect1;
        protected SensorSettingTesting Testing1;
        protected global::System.Web.UI.WebControls.LinkButton lbtnGoToNext;
        protected global::System.Web.UI.WebControls.LinkButton lbtnNext;
        protected global::System.Web.UI.WebControls.LinkButton lbtnNextDis;
        protected global::System.Web.UI.WebControls.LinkButton lbtnBack;
    }
}
