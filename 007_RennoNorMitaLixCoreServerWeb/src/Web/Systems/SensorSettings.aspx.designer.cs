namespace RennoNor.MitaLix.CoreServerWeb.Web.Systems
{
    public partial class SensorSettings
    {
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.DataList dlSensorType;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton3;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.WebControls.Label lblSensorType;
        protected global::System.Web.UI.WebControls.Label lblDescription;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.Label lblParamter;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.Image imgHelp;
        protected global::System.Web.UI.WebControls.HyperLink hlSupportedDevices;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.SensorProfileListControl SensorProfileListControl1;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.SensorSettingEditControl SensorSettingEdit1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel3;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.SearchControl SearchControl1;
        protected global::YYControls.SmartGridView gvApplyDevicesList;
        protected global::CommonTools.CommonPager CommonPager1;
        protected global::System.Web.UI.WebControls.LinkButton btnShowApplyDevicesList;
        protected global::System.Web.UI.WebControls.HiddenField hfSelectProfileId;
        protected global::System.Web.UI.WebControls.HiddenField hfScrollPosition;

        public new global::RennoNor.MitaLix.CoreServerWeb.Master.DviewCoreWeb Master
        {
            get
            {
                return ((global::RennoNor.MitaLix.CoreServerWeb.Master.DviewCoreWeb)(base.Master));
            }
        }
    }
}
